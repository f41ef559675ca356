using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp;
using MelbeLix.Sdk.Client;
using System.Net.Http;
using System.Net.Http.Headers;
using Polly;
using MelbeLix.Sdk.Models.Resources;
using Newtonsoft.Json.Linq;

namespace MelbeLix.Sdk.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public partial class StudentSpecialEducationProgramAssociationsApi : IStudentSpecialEducationProgramAssociationsApi
    {
        /// <summary>
        /// Initial hook that returns null for every response, so nothing is turned into an
        /// exception. Both constructors overwrite it with Configuration.DefaultExceptionFactory, so
        /// this value is only in place between field initialization and the end of the constructor
        /// body.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="StudentSpecialEducationProgramAssociationsApi"/> class.
        /// </summary>
        /// <returns></returns>
        public StudentSpecialEducationProgramAssociationsApi(String basePath)
        {
            // Creates a new Configuration for this instance with only BasePath set from the
            // argument. Every other setting on it keeps whatever value the Configuration object
            // initializer leaves in place, and later changes to it affect only code that holds
            // this same object.
            this.Configuration = new Configuration { BasePath = basePath };

            // Installed once Configuration has been assigned. If DefaultExceptionFactory is null,
            // the workers skip the error check and return every status as a normal result. For
            // example, a 404 would come back as an ApiResponse with StatusCode 404 instead of
            // being thrown.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StudentSpecialEducationProgramAssociationsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        /// <returns></returns>
        public StudentSpecialEducationProgramAssociationsApi(Configuration configuration = null)
        {
            // A null argument, including the default when the constructor is called with no
            // arguments, selects Configuration.Default instead of a new object. Calls made through
            // this instance then use whatever DefaultHeader, AccessToken and ApiClient that object
            // carries.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = Configuration.Default;
            else
                this.Configuration = configuration;

            // Same hook assignment as the base-path constructor, so both construction paths start
            // with the same error mapping. A caller can still replace it afterwards through the
            // ExceptionFactory setter.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // Reads the URL from the RestClient inside ApiClient, not from Configuration.BasePath,
            // so it reports the address the client will really use. A null anywhere along
            // Configuration, ApiClient, RestClient or BaseUrl surfaces here as a
            // NullReferenceException.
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
            // The check runs on every read, not once at assignment. Each worker reads the property
            // twice, once for the null test and once to invoke it, so the check repeats on both
            // reads of every call.
            get
            {
                // GetInvocationList has one entry for a single delegate, and a delegate built with
                // += has more. For example, two combined handlers give Length 2 and reach the
                // throw. A null field skips the test and is returned as is.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    // Invoking a multicast delegate yields only the last handler's return value,
                    // which is why it is refused here. The workers read this property only after
                    // the HTTP call returns, so this InvalidOperationException appears after the
                    // request has already been sent.
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                // Returns the single delegate, or null; the workers read null as having no error
                // mapping.
                return _exceptionFactory;
            }
            // Stores any value, including null or a multicast delegate. A multicast value is only
            // rejected on the next read of the getter.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// DeleteStudentSpecialEducationProgramAssociationById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void DeleteStudentSpecialEducationProgramAssociationById (string id, string ifMatch = null)
        {
             // Calls the synchronous worker and discards its ApiResponse, so a successful delete
             // gives the caller neither status nor headers. Failures reach the caller only as
             // exceptions from the id check, the transport or the exception factory.
             DeleteStudentSpecialEducationProgramAssociationByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// DeleteStudentSpecialEducationProgramAssociationById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> DeleteStudentSpecialEducationProgramAssociationByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSpecialEducationProgramAssociationsApi->DeleteStudentSpecialEducationProgramAssociationById");

            // The {id} token corresponds to the "id" key that is put into pathParams_ below. The
            // template and the values are passed to CallApi separately.
            var path_ = "/ralvobex/studentSpecialEducationProgramAssociations/{id}";
            // Holds only the id for this route; no other path value is added.
            var pathParams_ = new Dictionary<String, String>();
            // Stays empty on this route, because the delete carries its inputs only in the path
            // and the headers.
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Copies Configuration.DefaultHeader into a new dictionary, so the Accept, If-Match
            // and Authorization entries added for this call never change the shared defaults. The
            // copy compares keys with default case-sensitive ordinal comparison. Dictionary.Add
            // below therefore throws ArgumentException if the defaults already hold "Accept" or
            // "If-Match" with exactly that casing.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            // Form and file maps stay empty here, but CallApi takes them by position, so they are
            // still passed.
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // A delete sends no body, so this stays null through the call.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // The Content-Type picked from the one JSON entry is passed to CallApi even though no
            // body goes out. How the choice is made is up to ApiClient.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // ApiClient chooses the Accept value from the list above, and only a non-null result
            // becomes a header.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            // A null choice leaves Accept out of the request rather than sending an empty value.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // ParameterToString turns the id into the text sent in place of {id}. On this route
            // the id travels only in the path, never in the query string.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is HTTP's precondition header, usually carrying an ETag from an earlier
            // read; with a null ifMatch no precondition is sent. Authorization is written next
            // with the indexer, so it replaces any Authorization entry copied from DefaultHeader.
            // For example, an AccessToken of "t1" produces "Bearer t1".
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.DELETE, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // CallApi's result is cast to IRestResponse, and HttpStatusCode is an enum over the
            // numeric code, so the cast gives the number itself. For example, NoContent becomes
            // 204. The value is captured before the error check so that a successful ApiResponse
            // can carry it.
            int statusCode = (int) response.StatusCode;

            // A factory cleared through the setter makes this test false. In that case every
            // status, 4xx and 5xx included, is returned as an ordinary ApiResponse.
            if (ExceptionFactory != null)
            {
                // The sync and async delete pass the same operation name, so a factory that
                // branches on the name handles both alike.
                Exception exception = ExceptionFactory("DeleteStudentSpecialEducationProgramAssociationById", response);
                // A null result means the response is accepted. Any other exception is thrown
                // exactly as the factory built it, so its type and message are set by the factory.
                if (exception != null) throw exception;
            }

            // Delete has no response model, so Data is null and callers see only the status and
            // headers. Headers are keyed by Name with each Value turned into text by ToString.
            // LINQ's ToDictionary raises ArgumentException if the same name appears twice.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// DeleteStudentSpecialEducationProgramAssociationById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task DeleteStudentSpecialEducationProgramAssociationByIdAsync (string id, string ifMatch = null)
        {
             // Awaits the async worker and drops its ApiResponse. The returned Task completes once
             // the request and the error check finish, and is faulted by any exception the worker
             // throws.
             await DeleteStudentSpecialEducationProgramAssociationByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// DeleteStudentSpecialEducationProgramAssociationById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentSpecialEducationProgramAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSpecialEducationProgramAssociationsApi->DeleteStudentSpecialEducationProgramAssociationById");

            // Because this method is async, the ApiException from the id check above is stored in
            // the returned Task rather than thrown at the call site. It surfaces when the Task is
            // awaited.
            var path_ = "/ralvobex/studentSpecialEducationProgramAssociations/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Each call builds its own copy of the defaults, so overlapping async deletes on one
            // instance never write to the same header dictionary.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // Kept null, because the async delete sends no body either.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Everything before the first await runs synchronously on the caller's thread,
            // including this selection and the header building below.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            // Uses Add rather than the indexer, so an "Accept" key already present in
            // DefaultHeader with the same casing throws ArgumentException here.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Supplies the text for {id}; the conversion is done by ApiClient before the request
            // is built.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Sent as a header and only when the caller supplies it; a null ifMatch leaves the
            // delete without a precondition.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.DELETE, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Read from the awaited response. For example, a 412 Precondition Failed caused by a
            // stale If-Match becomes 412 here and is then offered to the exception factory.
            int statusCode = (int) response.StatusCode;

            // Runs after the await, so an exception from the factory is thrown inside the
            // continuation and reaches the caller when the Task is awaited.
            if (ExceptionFactory != null)
            {
                // Uses the same operation name as the synchronous worker.
                Exception exception = ExceptionFactory("DeleteStudentSpecialEducationProgramAssociationById", response);
                if (exception != null) throw exception;
            }

            // Data is null as in the synchronous delete, and headers are converted the same way,
            // with the same rule against duplicate names.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// DeletesStudentSpecialEducationProgramAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationDelete> DeletesStudentSpecialEducationProgramAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Keeps only Data from the worker, so status and headers are lost. If Deserialize
             // produced null, null is returned here.
             ApiResponse<List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationDelete>> localVarResponse = DeletesStudentSpecialEducationProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// DeletesStudentSpecialEducationProgramAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationDelete>> DeletesStudentSpecialEducationProgramAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // Fixed sub-route with no placeholder. Every argument is optional, so a call with no
            // arguments sends a GET carrying only the Accept, Authorization and default headers.
            var path_ = "/ralvobex/studentSpecialEducationProgramAssociations/deletes";
            var pathParams_ = new Dictionary<String, String>();
            // Filled in the fixed order offset, limit, minChangeVersion, maxChangeVersion,
            // totalCount, with one AddRange for each argument that is non-null.
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // A GET carries no body, so this stays null.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Passed to CallApi even though there is no body, the same as on every other GET in
            // this class.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // This is a null check, not a zero check. Offset 0 is non-null and is sent, so
            // offset=0 with limit=25 adds both, while a null offset leaves it out of the query
            // string entirely.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // ParameterToKeyValuePairs is called with an empty first argument and returns the
            // pairs for one name; AddRange appends them in call order.
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The two change-version bounds are independent. For example, passing only
            // minChangeVersion=100 sends just that lower bound and no upper bound.
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount is a bool?, so false is non-null and is still sent; only null omits the
            // parameter.
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // useSnapshot is sent as a Use-Snapshot header, not a query pair. It is added with
            // Add, so a default header with exactly that name would throw ArgumentException.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Captured before the error check so the status is available in the success result.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name matches the async deletes worker, so the factory treats both
                // the same way.
                Exception exception = ExceptionFactory("DeletesStudentSpecialEducationProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // Deserialize is asked for a list of the delete change type and the result is cast
            // directly. A null result becomes null Data, and an object of another runtime type
            // throws InvalidCastException.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationDelete>)));
        }

        /// <summary>
        /// DeletesStudentSpecialEducationProgramAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationDelete>> DeletesStudentSpecialEducationProgramAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Awaits the async worker and returns only Data, like the synchronous wrapper.
             ApiResponse<List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationDelete>> localVarResponse = await DeletesStudentSpecialEducationProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// DeletesStudentSpecialEducationProgramAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationDelete>>> DeletesStudentSpecialEducationProgramAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // Async twin of the deletes worker, with the same route and the same order of
            // parameters.
            var path_ = "/ralvobex/studentSpecialEducationProgramAssociations/deletes";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // A fresh copy of DefaultHeader for this call, so Use-Snapshot and Authorization stay
            // local to it.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Chosen before the first await, so this part runs synchronously.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            // Same guard as the synchronous version: Accept is added only when ApiClient returns a
            // value.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Same null-only filtering as the synchronous version. For example, limit=0 is still
            // sent because zero is not null.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount=false is sent as a value; only null leaves it out.
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Header rather than query parameter, added only when useSnapshot has a value.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Status of the awaited response, captured before the factory sees it.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same operation name as the synchronous deletes worker.
                Exception exception = ExceptionFactory("DeletesStudentSpecialEducationProgramAssociations", response);
                // Thrown inside the async method, so it faults the returned Task.
                if (exception != null) throw exception;
            }

            // Same direct cast as the synchronous version: null passes through, and another type
            // throws InvalidCastException.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationDelete>)));
        }

        /// <summary>
        /// GetStudentSpecialEducationProgramAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public List<RalvoBexStudentSpecialEducationProgramAssociation> GetStudentSpecialEducationProgramAssociations (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string specialEducationExitReasonDescriptor = null, string specialEducationSettingDescriptor = null, bool? ideaEligibility = null, DateTime? iepBeginDate = null, DateTime? iepEndDate = null, DateTime? iepReviewDate = null, DateTime? lastEvaluationDate = null, bool? medicallyFragile = null, bool? multiplyDisabled = null, double? reductionInHoursPerWeekComparedToPeers = null, double? schoolHoursPerWeek = null, bool? shortenedSchoolDayIndicator = null, DateTime? specialEducationExitDate = null, string specialEducationExitExplained = null, double? specialEducationHoursPerWeek = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null)
        {
             // Forwards all thirty-three arguments by position, so their order here has to match
             // the worker's signature. Neighbours often share a type, such as iepBeginDate,
             // iepEndDate and iepReviewDate, which are all DateTime?, so a swap would still
             // compile.
             ApiResponse<List<RalvoBexStudentSpecialEducationProgramAssociation>> localVarResponse = GetStudentSpecialEducationProgramAssociationsWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, beginDate, educationOrganizationId, programEducationOrganizationId, programName, programTypeDescriptor, studentUniqueId, specialEducationExitReasonDescriptor, specialEducationSettingDescriptor, ideaEligibility, iepBeginDate, iepEndDate, iepReviewDate, lastEvaluationDate, medicallyFragile, multiplyDisabled, reductionInHoursPerWeekComparedToPeers, schoolHoursPerWeek, shortenedSchoolDayIndicator, specialEducationExitDate, specialEducationExitExplained, specialEducationHoursPerWeek, reasonExitedDescriptor, endDate, id, servedOutsideOfRegularSession, useSnapshot);
             // Returns the deserialized list; status and headers stay inside the discarded
             // ApiResponse.
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetStudentSpecialEducationProgramAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<List<RalvoBexStudentSpecialEducationProgramAssociation>> GetStudentSpecialEducationProgramAssociationsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string specialEducationExitReasonDescriptor = null, string specialEducationSettingDescriptor = null, bool? ideaEligibility = null, DateTime? iepBeginDate = null, DateTime? iepEndDate = null, DateTime? iepReviewDate = null, DateTime? lastEvaluationDate = null, bool? medicallyFragile = null, bool? multiplyDisabled = null, double? reductionInHoursPerWeekComparedToPeers = null, double? schoolHoursPerWeek = null, bool? shortenedSchoolDayIndicator = null, DateTime? specialEducationExitDate = null, string specialEducationExitExplained = null, double? specialEducationHoursPerWeek = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null)
        {
            // Collection route with no placeholder. The id argument is therefore sent below as a
            // query filter, unlike the {id} path segment used by the by-id methods.
            var path_ = "/ralvobex/studentSpecialEducationProgramAssociations";
            var pathParams_ = new Dictionary<String, String>();
            // Gets one AddRange per non-null argument, in signature order, so the order of the
            // query string is fixed no matter how the caller names its arguments.
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // The list query sends no body.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Passed along even though the GET carries no body.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            // Accept is included only when ApiClient returns a value for it.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Both paging styles are accepted side by side. offset/limit and pageToken/pageSize
            // are added independently, so passing all four sends all four.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // pageToken is a string and is skipped only when null; any other string value is sent
            // as given.
            if (pageToken != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            if (pageSize != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            // Change-version bounds are separate optional pairs. For example, minChangeVersion=10
            // with maxChangeVersion null sends only the lower bound.
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // A bool?, so an explicit false is still sent.
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // DateTime? filters are formatted by ApiClient's parameter conversion, so the date
            // format on the wire is decided there, not here.
            if (beginDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            // long? identifiers are sent as given; 0 is non-null and therefore still becomes a
            // filter.
            if (educationOrganizationId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (programEducationOrganizationId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programEducationOrganizationId", programEducationOrganizationId)); // query parameter
            // String filters are skipped only when null.
            if (programName != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programName", programName)); // query parameter
            if (programTypeDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programTypeDescriptor", programTypeDescriptor)); // query parameter
            if (studentUniqueId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (specialEducationExitReasonDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "specialEducationExitReasonDescriptor", specialEducationExitReasonDescriptor)); // query parameter
            if (specialEducationSettingDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "specialEducationSettingDescriptor", specialEducationSettingDescriptor)); // query parameter
            // bool? filters have three states: true and false are both sent as values, and null
            // leaves the filter out.
            if (ideaEligibility != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "ideaEligibility", ideaEligibility)); // query parameter
            // The three IEP dates are separate optional filters, each added only when it has a
            // value.
            if (iepBeginDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "iepBeginDate", iepBeginDate)); // query parameter
            if (iepEndDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "iepEndDate", iepEndDate)); // query parameter
            if (iepReviewDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "iepReviewDate", iepReviewDate)); // query parameter
            if (lastEvaluationDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "lastEvaluationDate", lastEvaluationDate)); // query parameter
            if (medicallyFragile != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "medicallyFragile", medicallyFragile)); // query parameter
            if (multiplyDisabled != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "multiplyDisabled", multiplyDisabled)); // query parameter
            // double? filters are also converted by ApiClient. For example, 2.5 is added as a pair
            // whose text form depends on that conversion.
            if (reductionInHoursPerWeekComparedToPeers != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "reductionInHoursPerWeekComparedToPeers", reductionInHoursPerWeekComparedToPeers)); // query parameter
            if (schoolHoursPerWeek != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolHoursPerWeek", schoolHoursPerWeek)); // query parameter
            if (shortenedSchoolDayIndicator != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "shortenedSchoolDayIndicator", shortenedSchoolDayIndicator)); // query parameter
            if (specialEducationExitDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "specialEducationExitDate", specialEducationExitDate)); // query parameter
            if (specialEducationExitExplained != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "specialEducationExitExplained", specialEducationExitExplained)); // query parameter
            // Added only when it has a value, like the other double? filters.
            if (specialEducationHoursPerWeek != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "specialEducationHoursPerWeek", specialEducationHoursPerWeek)); // query parameter
            if (reasonExitedDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "reasonExitedDescriptor", reasonExitedDescriptor)); // query parameter
            if (endDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "endDate", endDate)); // query parameter
            // Here id is an ordinary optional query filter and nothing throws when it is null,
            // unlike the by-id route, where id is required and goes into the path.
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (servedOutsideOfRegularSession != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "servedOutsideOfRegularSession", servedOutsideOfRegularSession)); // query parameter
            // The last addition, and a header rather than a query pair; the Authorization header
            // is set after it.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Captured from the cast response before the factory check.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The same name is passed by the async list worker.
                Exception exception = ExceptionFactory("GetStudentSpecialEducationProgramAssociations", response);
                // Any non-null exception from the factory ends the call before deserialization.
                if (exception != null) throw exception;
            }

            // The body is deserialized as a list of the model type and cast directly. A null
            // result becomes null Data, and another runtime type throws InvalidCastException.
            return new ApiResponse<List<RalvoBexStudentSpecialEducationProgramAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentSpecialEducationProgramAssociation>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentSpecialEducationProgramAssociation>)));
        }

        /// <summary>
        /// GetStudentSpecialEducationProgramAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<List<RalvoBexStudentSpecialEducationProgramAssociation>> GetStudentSpecialEducationProgramAssociationsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string specialEducationExitReasonDescriptor = null, string specialEducationSettingDescriptor = null, bool? ideaEligibility = null, DateTime? iepBeginDate = null, DateTime? iepEndDate = null, DateTime? iepReviewDate = null, DateTime? lastEvaluationDate = null, bool? medicallyFragile = null, bool? multiplyDisabled = null, double? reductionInHoursPerWeekComparedToPeers = null, double? schoolHoursPerWeek = null, bool? shortenedSchoolDayIndicator = null, DateTime? specialEducationExitDate = null, string specialEducationExitExplained = null, double? specialEducationHoursPerWeek = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null)
        {
             // Awaits the async worker with the same thirty-three arguments in the same order and
             // returns only Data.
             ApiResponse<List<RalvoBexStudentSpecialEducationProgramAssociation>> localVarResponse = await GetStudentSpecialEducationProgramAssociationsAsyncWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, beginDate, educationOrganizationId, programEducationOrganizationId, programName, programTypeDescriptor, studentUniqueId, specialEducationExitReasonDescriptor, specialEducationSettingDescriptor, ideaEligibility, iepBeginDate, iepEndDate, iepReviewDate, lastEvaluationDate, medicallyFragile, multiplyDisabled, reductionInHoursPerWeekComparedToPeers, schoolHoursPerWeek, shortenedSchoolDayIndicator, specialEducationExitDate, specialEducationExitExplained, specialEducationHoursPerWeek, reasonExitedDescriptor, endDate, id, servedOutsideOfRegularSession, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetStudentSpecialEducationProgramAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentSpecialEducationProgramAssociation>>> GetStudentSpecialEducationProgramAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string specialEducationExitReasonDescriptor = null, string specialEducationSettingDescriptor = null, bool? ideaEligibility = null, DateTime? iepBeginDate = null, DateTime? iepEndDate = null, DateTime? iepReviewDate = null, DateTime? lastEvaluationDate = null, bool? medicallyFragile = null, bool? multiplyDisabled = null, double? reductionInHoursPerWeekComparedToPeers = null, double? schoolHoursPerWeek = null, bool? shortenedSchoolDayIndicator = null, DateTime? specialEducationExitDate = null, string specialEducationExitExplained = null, double? specialEducationHoursPerWeek = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null)
        {
            // Async twin of the list worker, with an identical route and filter set.
            var path_ = "/ralvobex/studentSpecialEducationProgramAssociations";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // A per-call copy of DefaultHeader, so concurrent list calls do not share header
            // state.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Runs synchronously, before the first await.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Same ordered, null-only filtering as the synchronous list. For example, offset=50
            // with limit null sends offset alone.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // Skipped only when null, as in the synchronous version.
            if (pageToken != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            if (pageSize != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // Explicit false is sent; null is omitted.
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Dates are formatted by ApiClient, exactly as in the synchronous list.
            if (beginDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (educationOrganizationId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (programEducationOrganizationId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programEducationOrganizationId", programEducationOrganizationId)); // query parameter
            if (programName != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programName", programName)); // query parameter
            if (programTypeDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programTypeDescriptor", programTypeDescriptor)); // query parameter
            if (studentUniqueId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (specialEducationExitReasonDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "specialEducationExitReasonDescriptor", specialEducationExitReasonDescriptor)); // query parameter
            if (specialEducationSettingDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "specialEducationSettingDescriptor", specialEducationSettingDescriptor)); // query parameter
            if (ideaEligibility != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "ideaEligibility", ideaEligibility)); // query parameter
            if (iepBeginDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "iepBeginDate", iepBeginDate)); // query parameter
            if (iepEndDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "iepEndDate", iepEndDate)); // query parameter
            if (iepReviewDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "iepReviewDate", iepReviewDate)); // query parameter
            if (lastEvaluationDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "lastEvaluationDate", lastEvaluationDate)); // query parameter
            if (medicallyFragile != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "medicallyFragile", medicallyFragile)); // query parameter
            if (multiplyDisabled != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "multiplyDisabled", multiplyDisabled)); // query parameter
            if (reductionInHoursPerWeekComparedToPeers != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "reductionInHoursPerWeekComparedToPeers", reductionInHoursPerWeekComparedToPeers)); // query parameter
            if (schoolHoursPerWeek != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolHoursPerWeek", schoolHoursPerWeek)); // query parameter
            if (shortenedSchoolDayIndicator != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "shortenedSchoolDayIndicator", shortenedSchoolDayIndicator)); // query parameter
            if (specialEducationExitDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "specialEducationExitDate", specialEducationExitDate)); // query parameter
            if (specialEducationExitExplained != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "specialEducationExitExplained", specialEducationExitExplained)); // query parameter
            if (specialEducationHoursPerWeek != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "specialEducationHoursPerWeek", specialEducationHoursPerWeek)); // query parameter
            if (reasonExitedDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "reasonExitedDescriptor", reasonExitedDescriptor)); // query parameter
            if (endDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "endDate", endDate)); // query parameter
            // An optional query filter here; nothing throws when it is null.
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (servedOutsideOfRegularSession != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "servedOutsideOfRegularSession", servedOutsideOfRegularSession)); // query parameter
            // Sent as the Use-Snapshot header only when it has a value.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Status of the awaited response.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same operation name as the synchronous list worker.
                Exception exception = ExceptionFactory("GetStudentSpecialEducationProgramAssociations", response);
                // Faults the returned Task with the factory's exception.
                if (exception != null) throw exception;
            }

            // Direct cast of the deserialized list; null passes through as Data.
            return new ApiResponse<List<RalvoBexStudentSpecialEducationProgramAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentSpecialEducationProgramAssociation>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentSpecialEducationProgramAssociation>)));
        }

        /// <summary>
        /// GetStudentSpecialEducationProgramAssociationsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public RalvoBexStudentSpecialEducationProgramAssociation GetStudentSpecialEducationProgramAssociationsById (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             // Returns Data, the single record that Deserialize produced, or null if it produced
             // none.
             ApiResponse<RalvoBexStudentSpecialEducationProgramAssociation> localVarResponse = GetStudentSpecialEducationProgramAssociationsByIdWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetStudentSpecialEducationProgramAssociationsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<RalvoBexStudentSpecialEducationProgramAssociation> GetStudentSpecialEducationProgramAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSpecialEducationProgramAssociationsApi->GetStudentSpecialEducationProgramAssociationsById");

            // Single-record route; {id} comes from the required id argument checked above.
            var path_ = "/ralvobex/studentSpecialEducationProgramAssociations/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // A copy of the defaults, so If-None-Match and Use-Snapshot stay local to this call.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // Reads send no body.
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
            // Accept is added only when ApiClient picked a value.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // On this route the id is carried in the path, not in the query string.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match is HTTP's conditional-read header. Given an ETag seen earlier, a
            // server may reply 304 Not Modified, and that status is then offered to the exception
            // factory like any other.
            if (ifNoneMatch != null) headerParams_.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Use-Snapshot is added with Add after If-None-Match; a default header with exactly
            // that name would throw ArgumentException.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // For example, a 304 produced by If-None-Match becomes 304 here.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Shares its name with the async by-id worker.
                Exception exception = ExceptionFactory("GetStudentSpecialEducationProgramAssociationsById", response);
                if (exception != null) throw exception;
            }

            // Cast directly to the single model type. A null result from Deserialize becomes null
            // Data rather than an error.
            return new ApiResponse<RalvoBexStudentSpecialEducationProgramAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentSpecialEducationProgramAssociation) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentSpecialEducationProgramAssociation)));
        }

        /// <summary>
        /// GetStudentSpecialEducationProgramAssociationsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<RalvoBexStudentSpecialEducationProgramAssociation> GetStudentSpecialEducationProgramAssociationsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             // Awaits the async by-id worker and returns only Data.
             ApiResponse<RalvoBexStudentSpecialEducationProgramAssociation> localVarResponse = await GetStudentSpecialEducationProgramAssociationsByIdAsyncWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetStudentSpecialEducationProgramAssociationsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentSpecialEducationProgramAssociation>> GetStudentSpecialEducationProgramAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSpecialEducationProgramAssociationsApi->GetStudentSpecialEducationProgramAssociationsById");

            // Async twin of the by-id worker, with the same route and headers. A null id faults
            // the Task instead of throwing at the call site.
            var path_ = "/ralvobex/studentSpecialEducationProgramAssociations/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // No body is sent.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Computed synchronously, before the first await.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Path text for {id}, as in the synchronous version.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Sent only when it has a value; with it, a matching record may come back as 304.
            if (ifNoneMatch != null) headerParams_.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Header, not query; added only when it has a value.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Status of the awaited response.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same operation name as the synchronous by-id worker.
                Exception exception = ExceptionFactory("GetStudentSpecialEducationProgramAssociationsById", response);
                if (exception != null) throw exception;
            }

            // Same direct cast; null passes through.
            return new ApiResponse<RalvoBexStudentSpecialEducationProgramAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentSpecialEducationProgramAssociation) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentSpecialEducationProgramAssociation)));
        }

        /// <summary>
        /// GetStudentSpecialEducationProgramAssociationsPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public InlineResponse200 GetStudentSpecialEducationProgramAssociationsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string specialEducationExitReasonDescriptor = null, string specialEducationSettingDescriptor = null, bool? ideaEligibility = null, DateTime? iepBeginDate = null, DateTime? iepEndDate = null, DateTime? iepReviewDate = null, DateTime? lastEvaluationDate = null, bool? medicallyFragile = null, bool? multiplyDisabled = null, double? reductionInHoursPerWeekComparedToPeers = null, double? schoolHoursPerWeek = null, bool? shortenedSchoolDayIndicator = null, DateTime? specialEducationExitDate = null, string specialEducationExitExplained = null, double? specialEducationHoursPerWeek = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null)
        {
             // Forwards twenty-nine arguments by position. Compared with the list query, there is
             // no offset, limit, pageToken, pageSize or totalCount, and number is added.
             ApiResponse<InlineResponse200> localVarResponse = GetStudentSpecialEducationProgramAssociationsPartitionsWithHttpInfo(number, minChangeVersion, maxChangeVersion, beginDate, educationOrganizationId, programEducationOrganizationId, programName, programTypeDescriptor, studentUniqueId, specialEducationExitReasonDescriptor, specialEducationSettingDescriptor, ideaEligibility, iepBeginDate, iepEndDate, iepReviewDate, lastEvaluationDate, medicallyFragile, multiplyDisabled, reductionInHoursPerWeekComparedToPeers, schoolHoursPerWeek, shortenedSchoolDayIndicator, specialEducationExitDate, specialEducationExitExplained, specialEducationHoursPerWeek, reasonExitedDescriptor, endDate, id, servedOutsideOfRegularSession, useSnapshot);
             // Returns only the deserialized InlineResponse200.
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetStudentSpecialEducationProgramAssociationsPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<InlineResponse200> GetStudentSpecialEducationProgramAssociationsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string specialEducationExitReasonDescriptor = null, string specialEducationSettingDescriptor = null, bool? ideaEligibility = null, DateTime? iepBeginDate = null, DateTime? iepEndDate = null, DateTime? iepReviewDate = null, DateTime? lastEvaluationDate = null, bool? medicallyFragile = null, bool? multiplyDisabled = null, double? reductionInHoursPerWeekComparedToPeers = null, double? schoolHoursPerWeek = null, bool? shortenedSchoolDayIndicator = null, DateTime? specialEducationExitDate = null, string specialEducationExitExplained = null, double? specialEducationHoursPerWeek = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null)
        {
            // Partitions sub-route. It takes the same record filters as the list query but no
            // paging arguments and no totalCount; number is its only extra input.
            var path_ = "/ralvobex/studentSpecialEducationProgramAssociations/partitions";
            var pathParams_ = new Dictionary<String, String>();
            // Filled in signature order: number, the change-version bounds, then the record
            // filters.
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // No body is sent.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Passed along even though the request has no body.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            // Accept is added only when ApiClient chose one.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Sent only when non-null. For example, number=4 is added before any filter; number=0
            // is also sent, because it is not null.
            if (number != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            // The version bounds work the same way as on the list query, each one optional.
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // Dates are converted by ApiClient, as elsewhere.
            if (beginDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (educationOrganizationId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (programEducationOrganizationId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programEducationOrganizationId", programEducationOrganizationId)); // query parameter
            if (programName != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programName", programName)); // query parameter
            if (programTypeDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programTypeDescriptor", programTypeDescriptor)); // query parameter
            if (studentUniqueId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (specialEducationExitReasonDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "specialEducationExitReasonDescriptor", specialEducationExitReasonDescriptor)); // query parameter
            if (specialEducationSettingDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "specialEducationSettingDescriptor", specialEducationSettingDescriptor)); // query parameter
            // Three-state bool? filter: explicit false is sent.
            if (ideaEligibility != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "ideaEligibility", ideaEligibility)); // query parameter
            if (iepBeginDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "iepBeginDate", iepBeginDate)); // query parameter
            if (iepEndDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "iepEndDate", iepEndDate)); // query parameter
            if (iepReviewDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "iepReviewDate", iepReviewDate)); // query parameter
            if (lastEvaluationDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "lastEvaluationDate", lastEvaluationDate)); // query parameter
            if (medicallyFragile != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "medicallyFragile", medicallyFragile)); // query parameter
            if (multiplyDisabled != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "multiplyDisabled", multiplyDisabled)); // query parameter
            // Formatting of double? values is left to ApiClient.
            if (reductionInHoursPerWeekComparedToPeers != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "reductionInHoursPerWeekComparedToPeers", reductionInHoursPerWeekComparedToPeers)); // query parameter
            if (schoolHoursPerWeek != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolHoursPerWeek", schoolHoursPerWeek)); // query parameter
            if (shortenedSchoolDayIndicator != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "shortenedSchoolDayIndicator", shortenedSchoolDayIndicator)); // query parameter
            if (specialEducationExitDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "specialEducationExitDate", specialEducationExitDate)); // query parameter
            if (specialEducationExitExplained != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "specialEducationExitExplained", specialEducationExitExplained)); // query parameter
            if (specialEducationHoursPerWeek != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "specialEducationHoursPerWeek", specialEducationHoursPerWeek)); // query parameter
            if (reasonExitedDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "reasonExitedDescriptor", reasonExitedDescriptor)); // query parameter
            if (endDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "endDate", endDate)); // query parameter
            // Optional query filter here, not a path segment.
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (servedOutsideOfRegularSession != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "servedOutsideOfRegularSession", servedOutsideOfRegularSession)); // query parameter
            // Header, added last among the parameters.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Captured before the factory check.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same name as the async partitions worker.
                Exception exception = ExceptionFactory("GetStudentSpecialEducationProgramAssociationsPartitions", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized into InlineResponse200 and cast directly; a null result
            // passes through as null Data.
            return new ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) this.Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
        }

        /// <summary>
        /// GetStudentSpecialEducationProgramAssociationsPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<InlineResponse200> GetStudentSpecialEducationProgramAssociationsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string specialEducationExitReasonDescriptor = null, string specialEducationSettingDescriptor = null, bool? ideaEligibility = null, DateTime? iepBeginDate = null, DateTime? iepEndDate = null, DateTime? iepReviewDate = null, DateTime? lastEvaluationDate = null, bool? medicallyFragile = null, bool? multiplyDisabled = null, double? reductionInHoursPerWeekComparedToPeers = null, double? schoolHoursPerWeek = null, bool? shortenedSchoolDayIndicator = null, DateTime? specialEducationExitDate = null, string specialEducationExitExplained = null, double? specialEducationHoursPerWeek = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null)
        {
             // Awaits the async worker with the same twenty-nine arguments and returns Data.
             ApiResponse<InlineResponse200> localVarResponse = await GetStudentSpecialEducationProgramAssociationsPartitionsAsyncWithHttpInfo(number, minChangeVersion, maxChangeVersion, beginDate, educationOrganizationId, programEducationOrganizationId, programName, programTypeDescriptor, studentUniqueId, specialEducationExitReasonDescriptor, specialEducationSettingDescriptor, ideaEligibility, iepBeginDate, iepEndDate, iepReviewDate, lastEvaluationDate, medicallyFragile, multiplyDisabled, reductionInHoursPerWeekComparedToPeers, schoolHoursPerWeek, shortenedSchoolDayIndicator, specialEducationExitDate, specialEducationExitExplained, specialEducationHoursPerWeek, reasonExitedDescriptor, endDate, id, servedOutsideOfRegularSession, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetStudentSpecialEducationProgramAssociationsPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetStudentSpecialEducationProgramAssociationsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string specialEducationExitReasonDescriptor = null, string specialEducationSettingDescriptor = null, bool? ideaEligibility = null, DateTime? iepBeginDate = null, DateTime? iepEndDate = null, DateTime? iepReviewDate = null, DateTime? lastEvaluationDate = null, bool? medicallyFragile = null, bool? multiplyDisabled = null, double? reductionInHoursPerWeekComparedToPeers = null, double? schoolHoursPerWeek = null, bool? shortenedSchoolDayIndicator = null, DateTime? specialEducationExitDate = null, string specialEducationExitExplained = null, double? specialEducationHoursPerWeek = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null)
        {
            // Async twin of the partitions worker.
            var path_ = "/ralvobex/studentSpecialEducationProgramAssociations/partitions";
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
            // Runs synchronously, before the first await.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Same null-only rule: number=0 is still sent.
            if (number != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (beginDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (educationOrganizationId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (programEducationOrganizationId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programEducationOrganizationId", programEducationOrganizationId)); // query parameter
            if (programName != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programName", programName)); // query parameter
            if (programTypeDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programTypeDescriptor", programTypeDescriptor)); // query parameter
            if (studentUniqueId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (specialEducationExitReasonDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "specialEducationExitReasonDescriptor", specialEducationExitReasonDescriptor)); // query parameter
            if (specialEducationSettingDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "specialEducationSettingDescriptor", specialEducationSettingDescriptor)); // query parameter
            // Explicit false is sent; null is omitted.
            if (ideaEligibility != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "ideaEligibility", ideaEligibility)); // query parameter
            if (iepBeginDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "iepBeginDate", iepBeginDate)); // query parameter
            if (iepEndDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "iepEndDate", iepEndDate)); // query parameter
            if (iepReviewDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "iepReviewDate", iepReviewDate)); // query parameter
            if (lastEvaluationDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "lastEvaluationDate", lastEvaluationDate)); // query parameter
            if (medicallyFragile != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "medicallyFragile", medicallyFragile)); // query parameter
            if (multiplyDisabled != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "multiplyDisabled", multiplyDisabled)); // query parameter
            if (reductionInHoursPerWeekComparedToPeers != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "reductionInHoursPerWeekComparedToPeers", reductionInHoursPerWeekComparedToPeers)); // query parameter
            if (schoolHoursPerWeek != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolHoursPerWeek", schoolHoursPerWeek)); // query parameter
            if (shortenedSchoolDayIndicator != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "shortenedSchoolDayIndicator", shortenedSchoolDayIndicator)); // query parameter
            if (specialEducationExitDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "specialEducationExitDate", specialEducationExitDate)); // query parameter
            if (specialEducationExitExplained != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "specialEducationExitExplained", specialEducationExitExplained)); // query parameter
            if (specialEducationHoursPerWeek != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "specialEducationHoursPerWeek", specialEducationHoursPerWeek)); // query parameter
            if (reasonExitedDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "reasonExitedDescriptor", reasonExitedDescriptor)); // query parameter
            if (endDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "endDate", endDate)); // query parameter
            // Query filter, not a path value.
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (servedOutsideOfRegularSession != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "servedOutsideOfRegularSession", servedOutsideOfRegularSession)); // query parameter
            // Header, sent only when it has a value.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Status of the awaited response.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same operation name as the synchronous worker.
                Exception exception = ExceptionFactory("GetStudentSpecialEducationProgramAssociationsPartitions", response);
                // Faults the returned Task.
                if (exception != null) throw exception;
            }

            // Direct cast to InlineResponse200, as in the synchronous version.
            return new ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) this.Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
        }

        /// <summary>
        /// KeyChangesStudentSpecialEducationProgramAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationKeyChange> KeyChangesStudentSpecialEducationProgramAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Returns only Data from the keyChanges worker, which takes the same six arguments as
             // the deletes feed.
             ApiResponse<List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationKeyChange>> localVarResponse = KeyChangesStudentSpecialEducationProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// KeyChangesStudentSpecialEducationProgramAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationKeyChange>> KeyChangesStudentSpecialEducationProgramAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // keyChanges sub-route. Its parameters match the deletes feed exactly, and only the
            // route and the result element type differ.
            var path_ = "/ralvobex/studentSpecialEducationProgramAssociations/keyChanges";
            var pathParams_ = new Dictionary<String, String>();
            // Filled in the order offset, limit, minChangeVersion, maxChangeVersion, totalCount.
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // No body is sent.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Passed along even though the GET has no body.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            // Accept is added only when ApiClient chose a value.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // A null check, not a zero check, so offset 0 is sent.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The version bounds are independent. For example, maxChangeVersion=500 alone sends
            // only the upper bound.
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // Explicit false is sent.
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Sent as the Use-Snapshot header, not a query pair.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Captured before the error check.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Shares its name with the async keyChanges worker.
                Exception exception = ExceptionFactory("KeyChangesStudentSpecialEducationProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // Deserialized as a list of the key-change type and cast directly; null passes
            // through.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationKeyChange>)));
        }

        /// <summary>
        /// KeyChangesStudentSpecialEducationProgramAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationKeyChange>> KeyChangesStudentSpecialEducationProgramAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Awaits the async worker and returns only Data.
             ApiResponse<List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationKeyChange>> localVarResponse = await KeyChangesStudentSpecialEducationProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// KeyChangesStudentSpecialEducationProgramAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationKeyChange>>> KeyChangesStudentSpecialEducationProgramAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // Async twin of the keyChanges worker.
            var path_ = "/ralvobex/studentSpecialEducationProgramAssociations/keyChanges";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // A per-call copy of the defaults.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Runs synchronously, before the first await.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Same ordered, null-only filtering.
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
            // Header, sent only when it has a value.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Status of the awaited response.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same name as the synchronous worker.
                Exception exception = ExceptionFactory("KeyChangesStudentSpecialEducationProgramAssociations", response);
                // Faults the returned Task.
                if (exception != null) throw exception;
            }

            // Same direct cast of the list; null passes through.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationKeyChange>)));
        }

        /// <summary>
        /// PostStudentSpecialEducationProgramAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void PostStudentSpecialEducationProgramAssociation (RalvoBexStudentSpecialEducationProgramAssociation studentSpecialEducationProgramAssociation)
        {
             // Calls the worker and discards its ApiResponse, so a successful create returns
             // nothing to the caller.
             PostStudentSpecialEducationProgramAssociationWithHttpInfo(studentSpecialEducationProgramAssociation);
        }

        /// <summary>
        /// PostStudentSpecialEducationProgramAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> PostStudentSpecialEducationProgramAssociationWithHttpInfo (RalvoBexStudentSpecialEducationProgramAssociation studentSpecialEducationProgramAssociation)
        {
            // verify the required parameter 'studentSpecialEducationProgramAssociation' is set
            if (studentSpecialEducationProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentSpecialEducationProgramAssociation' when calling StudentSpecialEducationProgramAssociationsApi->PostStudentSpecialEducationProgramAssociation");

            // Collection route for creating a record. It takes no id, and the model travels in the
            // body.
            var path_ = "/ralvobex/studentSpecialEducationProgramAssociations";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // A copy of the defaults; Accept and Authorization are added to the copy only.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // Starts null and is replaced by the serialized model below.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // This matters here because a body is sent; the value is ApiClient's choice from the
            // JSON entry above.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            // Accept is added only when ApiClient returned a value.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // The model, already checked for null above, is passed to ApiClient.Serialize, and the
            // result becomes the request body.
            if (studentSpecialEducationProgramAssociation != null && studentSpecialEducationProgramAssociation.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(studentSpecialEducationProgramAssociation); // http body (model) parameter
            else
                postBody_ = studentSpecialEducationProgramAssociation; // byte array

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.POST, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The create result is only the status, for example 201 or 200, depending on the
            // server.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same name as the async create worker.
                Exception exception = ExceptionFactory("PostStudentSpecialEducationProgramAssociation", response);
                // A non-null exception from the factory is thrown exactly as built.
                if (exception != null) throw exception;
            }

            // Create has no response model, so Data is null. Anything the server returns in
            // headers is reachable only through the Headers dictionary.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PostStudentSpecialEducationProgramAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task PostStudentSpecialEducationProgramAssociationAsync (RalvoBexStudentSpecialEducationProgramAssociation studentSpecialEducationProgramAssociation)
        {
             // Awaits the async create worker and drops its ApiResponse.
             await PostStudentSpecialEducationProgramAssociationAsyncWithHttpInfo(studentSpecialEducationProgramAssociation);
        }

        /// <summary>
        /// PostStudentSpecialEducationProgramAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentSpecialEducationProgramAssociationAsyncWithHttpInfo (RalvoBexStudentSpecialEducationProgramAssociation studentSpecialEducationProgramAssociation)
        {
            // verify the required parameter 'studentSpecialEducationProgramAssociation' is set
            if (studentSpecialEducationProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentSpecialEducationProgramAssociation' when calling StudentSpecialEducationProgramAssociationsApi->PostStudentSpecialEducationProgramAssociation");

            // Because this method is async, a null model makes the ApiException above fault the
            // returned Task rather than throw at the call site.
            var path_ = "/ralvobex/studentSpecialEducationProgramAssociations";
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
            // Runs synchronously, before the first await.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // The model is serialized by ApiClient before the await, so changes made to the object
            // after this method returns do not change the body already built.
            if (studentSpecialEducationProgramAssociation != null && studentSpecialEducationProgramAssociation.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(studentSpecialEducationProgramAssociation); // http body (model) parameter
            else
                postBody_ = studentSpecialEducationProgramAssociation; // byte array

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.POST, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Status of the awaited response.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same operation name as the synchronous create worker.
                Exception exception = ExceptionFactory("PostStudentSpecialEducationProgramAssociation", response);
                // Faults the returned Task.
                if (exception != null) throw exception;
            }

            // No response model, so Data is null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PutStudentSpecialEducationProgramAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void PutStudentSpecialEducationProgramAssociation (string id, RalvoBexStudentSpecialEducationProgramAssociation studentSpecialEducationProgramAssociation, string ifMatch = null)
        {
             // Calls the replace worker and discards its ApiResponse; only exceptions tell the
             // caller anything.
             PutStudentSpecialEducationProgramAssociationWithHttpInfo(id, studentSpecialEducationProgramAssociation, ifMatch);
        }

        /// <summary>
        /// PutStudentSpecialEducationProgramAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> PutStudentSpecialEducationProgramAssociationWithHttpInfo (string id, RalvoBexStudentSpecialEducationProgramAssociation studentSpecialEducationProgramAssociation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSpecialEducationProgramAssociationsApi->PutStudentSpecialEducationProgramAssociation");

            // verify the required parameter 'studentSpecialEducationProgramAssociation' is set
            if (studentSpecialEducationProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentSpecialEducationProgramAssociation' when calling StudentSpecialEducationProgramAssociationsApi->PutStudentSpecialEducationProgramAssociation");

            // Replace route: the id goes in the path and the full model in the body. Both are
            // required above, with id checked first, so passing both as null reports the missing
            // id.
            var path_ = "/ralvobex/studentSpecialEducationProgramAssociations/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // A copy of the defaults; If-Match and Authorization go into the copy.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // Replaced below by the serialized model.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Relevant here because a body is sent.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            // Accept is added only when ApiClient chose a value.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // The id is placed in the path only; the model's own content is sent separately in the
            // body.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Serializes the model, already known to be non-null, into the request body.
            if (studentSpecialEducationProgramAssociation != null && studentSpecialEducationProgramAssociation.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(studentSpecialEducationProgramAssociation); // http body (model) parameter
            else
                postBody_ = studentSpecialEducationProgramAssociation; // byte array
            // Added after the body is prepared. Each of these steps writes a different collection,
            // so their order does not change the request. With a null ifMatch the replace is sent
            // without a precondition.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.PUT, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // For example, a 412 caused by a stale If-Match becomes 412 here before the factory
            // sees it.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same name as the async replace worker.
                Exception exception = ExceptionFactory("PutStudentSpecialEducationProgramAssociation", response);
                // Thrown exactly as the factory built it.
                if (exception != null) throw exception;
            }

            // Replace has no response model, so Data is null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PutStudentSpecialEducationProgramAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task PutStudentSpecialEducationProgramAssociationAsync (string id, RalvoBexStudentSpecialEducationProgramAssociation studentSpecialEducationProgramAssociation, string ifMatch = null)
        {
             // Awaits the async replace worker and drops its ApiResponse.
             await PutStudentSpecialEducationProgramAssociationAsyncWithHttpInfo(id, studentSpecialEducationProgramAssociation, ifMatch);
        }

        /// <summary>
        /// PutStudentSpecialEducationProgramAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentSpecialEducationProgramAssociationAsyncWithHttpInfo (string id, RalvoBexStudentSpecialEducationProgramAssociation studentSpecialEducationProgramAssociation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSpecialEducationProgramAssociationsApi->PutStudentSpecialEducationProgramAssociation");

            // verify the required parameter 'studentSpecialEducationProgramAssociation' is set
            if (studentSpecialEducationProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentSpecialEducationProgramAssociation' when calling StudentSpecialEducationProgramAssociationsApi->PutStudentSpecialEducationProgramAssociation");

            // Async twin of the replace worker. A missing id or model faults the returned Task,
            // and the id is checked first.
            var path_ = "/ralvobex/studentSpecialEducationProgramAssociations/{id}";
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
            // Runs synchronously, before the first await.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Path text for {id}.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Serialized before the await, as in the async create.
            if (studentSpecialEducationProgramAssociation != null && studentSpecialEducationProgramAssociation.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(studentSpecialEducationProgramAssociation); // http body (model) parameter
            else
                postBody_ = studentSpecialEducationProgramAssociation; // byte array
            // Sent only when it has a value.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.PUT, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Status of the awaited response.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same operation name as the synchronous replace worker.
                Exception exception = ExceptionFactory("PutStudentSpecialEducationProgramAssociation", response);
                // Faults the returned Task.
                if (exception != null) throw exception;
            }

            // No response model; the status and headers are the whole result.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
    }
}
