/*
 * Wraps the HTTP endpoints of one course-transcript resource. Each operation comes as a sync and
 * async pair. A thin wrapper returns only the payload, and a WithHttpInfo variant does the work:
 * it checks required arguments, copies the default headers, fills path, query and header
 * collections, adds a bearer token, sends the request through Configuration.ApiClient, lets
 * ExceptionFactory turn the raw response into an exception, and wraps the status, headers and
 * deserialized body in an ApiResponse. Configuration and the exception factory are the only state
 * shared between calls, and both are read again on every request.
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
    public partial class CourseTranscriptsApi : ICourseTranscriptsApi
    {
        /// <summary>
        /// Backing store for ExceptionFactory. Its initial lambda returns null for any operation
        /// name and response, and the request methods read a null result as "no error". Both
        /// constructors then replace it through the property setter.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="CourseTranscriptsApi"/> class.
        /// </summary>
        /// <returns></returns>
        public CourseTranscriptsApi(String basePath)
        {
            // Builds a new Configuration with only BasePath assigned. Every other setting keeps
            // whatever that type's initializers give it, and no other API object shares this
            // instance unless it is read back through the Configuration property.
            this.Configuration = new Configuration { BasePath = basePath };

            // Stores the delegate reference read from Configuration.DefaultExceptionFactory at
            // construction time. Reassigning that member later does not change this instance; only
            // the ExceptionFactory setter does.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CourseTranscriptsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        /// <returns></returns>
        public CourseTranscriptsApi(Configuration configuration = null)
        {
            // A null argument selects whatever Configuration.Default returns. A supplied instance
            // is used as given, with no copy, so later changes to that object affect every call
            // made through this API object.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = Configuration.Default;
            else
                this.Configuration = configuration;

            // The factory comes from Configuration.DefaultExceptionFactory even when a custom
            // configuration is passed in. A different factory has to be assigned through the
            // ExceptionFactory property after construction.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // Reads the URL from the REST client held by ApiClient, not from a Configuration
            // property, so it reports the base address requests are actually sent to. A null
            // ApiClient, RestClient or BaseUrl raises NullReferenceException here.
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
            // Every request method reads this getter twice after the HTTP call: once for the null
            // test and once to invoke it. The multicast check therefore runs on each response.
            get
            {
                // A combined delegate returns only the last handler's result when invoked, so the
                // earlier handlers' exceptions would be lost. For example, a factory built as a +
                // b has an invocation list of length 2 and is rejected.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    // This fires on read, not on assignment, so a request has already been sent by
                    // the time a multicast factory is detected.
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                // May return null when null was assigned. The request methods then skip error
                // mapping and deserialize any response, whatever its status code.
                return _exceptionFactory;
            }
            // Accepts any delegate, including null or a multicast one, without checks. Validation
            // happens only in the getter.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// DeleteCourseTranscriptById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void DeleteCourseTranscriptById (string id, string ifMatch = null)
        {
             // Discards the ApiResponse, so the caller learns of failure only through the
             // ApiException from the argument check or an exception produced by ExceptionFactory.
             DeleteCourseTranscriptByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// DeleteCourseTranscriptById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> DeleteCourseTranscriptByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CourseTranscriptsApi->DeleteCourseTranscriptById");

            // Runs only after the id check above, which throws ApiException with code 400 before
            // any network traffic. The "{id}" placeholder is matched by the "id" key added to
            // pathParams_ further down.
            var path_ = "/ralvobex/courseTranscripts/{id}";
            // Holds path substitutions keyed by placeholder name. Only operations whose path
            // contains "{id}" put anything in it.
            var pathParams_ = new Dictionary<String, String>();
            // A List of pairs rather than a dictionary, so the same name may appear more than once
            // and insertion order is kept. This operation adds no query entries.
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // The copy constructor gives each call its own header set, so the Accept, If-Match and
            // Authorization entries added below never leak into Configuration.DefaultHeader. A
            // null DefaultHeader makes this constructor throw ArgumentNullException. The copy uses
            // the default case-sensitive key comparer, whatever comparer the source dictionary
            // had.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            // formParams_ and fileParams_ stay empty in every method of this class. They exist
            // only to fill CallApi's parameter list.
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // A DELETE sends no body, so this stays null. Only the post and put methods replace it
            // with a serialized model.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // The content type is chosen and passed to CallApi even though this request has no
            // body. The candidate list here, as everywhere in this class, holds only
            // application/json.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // A null result leaves the Accept header unset rather than sending an empty one.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            // Dictionary.Add throws ArgumentException if the copied defaults already hold a key
            // equal to "Accept" under the case-sensitive comparer. A key spelled "accept" would
            // not collide and both would be present.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // The id is always non-null at this point because of the guard above. It is converted
            // with ParameterToString and stored under the same name as the path placeholder. For
            // example, id "a1" gives pathParams_ {"id": result of converting "a1"}.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Sent only when the caller supplies one. Under HTTP conditional-request rules,
            // If-Match makes the server apply the delete only when the resource's current entity
            // tag matches the given value. Add throws if DefaultHeader already carries "If-Match".
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.DELETE, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // HttpStatusCode is an enum, and the cast keeps its numeric value, for example 204 for
            // NoContent. That value is stored as-is in the returned ApiResponse.
            int statusCode = (int) response.StatusCode;

            // A null factory means no status code is treated as an error. The response is then
            // wrapped and returned regardless of status.
            if (ExceptionFactory != null)
            {
                // The operation name is a fixed literal, and the async variant passes the same
                // string, so a factory cannot tell sync and async calls apart. Renaming it changes
                // what a custom factory sees.
                Exception exception = ExceptionFactory("DeleteCourseTranscriptById", response);
                // A null return means success. A non-null exception is thrown as-is, and the
                // ApiResponse is never built.
                if (exception != null) throw exception;
            }

            // ToDictionary keys response headers by Name and throws ArgumentException if a name
            // appears twice. Each value is turned into text with ToString. Data is null because a
            // delete returns no payload; only status and headers reach the caller.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// DeleteCourseTranscriptById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task DeleteCourseTranscriptByIdAsync (string id, string ifMatch = null)
        {
             // Awaits the HTTP-info variant and drops its ApiResponse. Any exception from the
             // guard or the factory surfaces when the returned task is awaited.
             await DeleteCourseTranscriptByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// DeleteCourseTranscriptById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteCourseTranscriptByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CourseTranscriptsApi->DeleteCourseTranscriptById");

            // Mirrors the synchronous delete step by step; a change to one needs the same change
            // in the other. As there, the id guard above throws before any request.
            var path_ = "/ralvobex/courseTranscripts/{id}";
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
            // Same single-candidate content type as the sync path. It is passed along although the
            // DELETE carries no body.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // The id is non-null after the guard and is stored under the "id" key that matches the
            // path placeholder.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is added only when supplied. Add throws ArgumentException if the copied
            // defaults already hold that key.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.DELETE, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Read after the awaited call completes, so it reflects the finished response.
            int statusCode = (int) response.StatusCode;

            // Same null-factory rule as the sync path: without a factory, any status is treated as
            // success.
            if (ExceptionFactory != null)
            {
                // Uses the same operation name as the synchronous delete.
                Exception exception = ExceptionFactory("DeleteCourseTranscriptById", response);
                if (exception != null) throw exception;
            }

            // Builds the same ApiResponse shape as the sync delete: status, a header dictionary
            // that throws on repeated names, and null data.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// DeletesCourseTranscripts 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexCourseTranscriptDelete> DeletesCourseTranscripts (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Delegates all six optional arguments unchanged, in the same order. A null argument
             // means "omit", not "send empty".
             ApiResponse<List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexCourseTranscriptDelete>> localVarResponse = DeletesCourseTranscriptsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             // Returns only the deserialized list. Status and headers are dropped, so callers who
             // need response headers must use the WithHttpInfo variant.
             return localVarResponse.Data;
        }

        /// <summary>
        /// DeletesCourseTranscripts 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexCourseTranscriptDelete>> DeletesCourseTranscriptsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // Has no required arguments, so there is no guard, and with every argument null the
            // GET goes out with no query string entries. The path is fixed and contains no
            // placeholder, so pathParams_ stays empty.
            var path_ = "/ralvobex/courseTranscripts/deletes";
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
            // As in every method here, a null Accept choice leaves the header out instead of
            // sending an empty value.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Each query argument is added only when non-null. For example, offset 50 and limit 25
            // with the rest null yield entries for offset and limit only, in that order.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // minChangeVersion and maxChangeVersion are independent. Either, both or neither may
            // be sent, and no check here enforces min ≤ max.
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount goes on the query string while useSnapshot, just below, goes into a
            // header, although both are nullable bools.
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Use-Snapshot is sent as a header converted by ParameterToString, not as a query
            // entry. Add throws ArgumentException if DefaultHeader already holds "Use-Snapshot".
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Captured before the factory runs, so a successful response keeps its exact numeric
            // status in the result.
            int statusCode = (int) response.StatusCode;

            // Same null-factory rule as the other operations: without a factory, the body is
            // deserialized whatever the status code.
            if (ExceptionFactory != null)
            {
                // The factory receives the raw response before any deserialization is attempted,
                // so an error body is never cast to the list type.
                Exception exception = ExceptionFactory("DeletesCourseTranscripts", response);
                if (exception != null) throw exception;
            }

            // Deserialize returns object, and the direct cast throws InvalidCastException if it
            // yields anything other than this list type. A null result passes the cast and becomes
            // null Data.
            return new ApiResponse<List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexCourseTranscriptDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexCourseTranscriptDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexCourseTranscriptDelete>)));
        }

        /// <summary>
        /// DeletesCourseTranscripts 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexCourseTranscriptDelete>> DeletesCourseTranscriptsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Awaits the HTTP-info variant and returns only its Data. The argument order must
             // stay aligned with that method's signature because every parameter is optional and
             // positional here.
             ApiResponse<List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexCourseTranscriptDelete>> localVarResponse = await DeletesCourseTranscriptsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// DeletesCourseTranscripts 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexCourseTranscriptDelete>>> DeletesCourseTranscriptsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // Mirrors the synchronous deletes query line for line. Keep both in step when adding
            // or renaming a parameter.
            var path_ = "/ralvobex/courseTranscripts/deletes";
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

            // Same omission rule as the sync path: only non-null values become query entries, in
            // the order these checks run.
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
            // Use-Snapshot goes into the header dictionary, where Add throws ArgumentException if
            // the defaults already carry that key.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            int statusCode = (int) response.StatusCode;

            // Evaluated after the awaited request, so the multicast check in the getter runs only
            // once a response exists.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesCourseTranscripts", response);
                if (exception != null) throw exception;
            }

            // Same cast-after-deserialize rule as the sync variant: a mismatched type throws
            // InvalidCastException, and a null result gives null Data.
            return new ApiResponse<List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexCourseTranscriptDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexCourseTranscriptDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexCourseTranscriptDelete>)));
        }

        /// <summary>
        /// GetCourseTranscripts 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public List<MelbeLix.Sdk.Models.Resources.RalvoBexCourseTranscript> GetCourseTranscripts (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string courseAttemptResultDescriptor = null, string courseCode = null, long? courseEducationOrganizationId = null, long? educationOrganizationId = null, int? schoolYear = null, string studentUniqueId = null, string termDescriptor = null, long? externalEducationOrganizationId = null, string responsibleTeacherStaffUniqueId = null, string courseRepeatCodeDescriptor = null, string attemptedCreditTypeDescriptor = null, string earnedCreditTypeDescriptor = null, string whenTakenGradeLevelDescriptor = null, string methodCreditEarnedDescriptor = null, string alternativeCourseTitle = null, string assigningOrganizationIdentificationCode = null, double? attemptedCreditConversion = null, double? attemptedCredits = null, string courseCatalogURL = null, string courseTitle = null, double? earnedCreditConversion = null, double? earnedCredits = null, string externalEducationOrganizationNameOfInstitution = null, string finalLetterGradeEarned = null, double? finalNumericGradeEarned = null, string id = null, bool? useSnapshot = null, string courseIdentificationSystemDescriptor = null, string assigningOrganizationIdentificationCode2 = null, string courseCatalogURL2 = null, string identificationCode = null)
        {
             // Forwards all thirty-eight optional arguments positionally. Any reordering in the
             // HTTP-info signature must be matched here, or values silently land in the wrong
             // parameter when types coincide, for example among the many string filters.
             ApiResponse<List<MelbeLix.Sdk.Models.Resources.RalvoBexCourseTranscript>> localVarResponse = GetCourseTranscriptsWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, courseAttemptResultDescriptor, courseCode, courseEducationOrganizationId, educationOrganizationId, schoolYear, studentUniqueId, termDescriptor, externalEducationOrganizationId, responsibleTeacherStaffUniqueId, courseRepeatCodeDescriptor, attemptedCreditTypeDescriptor, earnedCreditTypeDescriptor, whenTakenGradeLevelDescriptor, methodCreditEarnedDescriptor, alternativeCourseTitle, assigningOrganizationIdentificationCode, attemptedCreditConversion, attemptedCredits, courseCatalogURL, courseTitle, earnedCreditConversion, earnedCredits, externalEducationOrganizationNameOfInstitution, finalLetterGradeEarned, finalNumericGradeEarned, id, useSnapshot, courseIdentificationSystemDescriptor, assigningOrganizationIdentificationCode2, courseCatalogURL2, identificationCode);
             // Drops status and headers and returns only the deserialized list, which is null if
             // deserialization yields null.
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetCourseTranscripts 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<List<MelbeLix.Sdk.Models.Resources.RalvoBexCourseTranscript>> GetCourseTranscriptsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string courseAttemptResultDescriptor = null, string courseCode = null, long? courseEducationOrganizationId = null, long? educationOrganizationId = null, int? schoolYear = null, string studentUniqueId = null, string termDescriptor = null, long? externalEducationOrganizationId = null, string responsibleTeacherStaffUniqueId = null, string courseRepeatCodeDescriptor = null, string attemptedCreditTypeDescriptor = null, string earnedCreditTypeDescriptor = null, string whenTakenGradeLevelDescriptor = null, string methodCreditEarnedDescriptor = null, string alternativeCourseTitle = null, string assigningOrganizationIdentificationCode = null, double? attemptedCreditConversion = null, double? attemptedCredits = null, string courseCatalogURL = null, string courseTitle = null, double? earnedCreditConversion = null, double? earnedCredits = null, string externalEducationOrganizationNameOfInstitution = null, string finalLetterGradeEarned = null, double? finalNumericGradeEarned = null, string id = null, bool? useSnapshot = null, string courseIdentificationSystemDescriptor = null, string assigningOrganizationIdentificationCode2 = null, string courseCatalogURL2 = null, string identificationCode = null)
        {
            // Uses the collection path with no placeholder. Every filter argument is optional, so
            // the whole query string is assembled from whichever arguments are non-null.
            var path_ = "/ralvobex/courseTranscripts";
            var pathParams_ = new Dictionary<String, String>();
            // Ordering matters only as insertion order: query entries appear in the sequence of
            // the if-checks below, not in the order the caller named them.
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

            // offset and limit are sent independently of pageToken and pageSize. Nothing here
            // stops a caller from sending both paging styles at once.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // pageToken is a plain string added as-is through ParameterToKeyValuePairs. An empty
            // string is non-null and so is still sent.
            if (pageToken != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            // pageSize is added only when non-null. No range check happens here, so zero or
            // negative values reach the server unchanged.
            if (pageSize != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount is sent only when non-null. Passing false is different from passing null:
            // false adds a query entry, null adds nothing.
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Descriptor filters are passed as opaque strings. This code neither validates nor
            // reformats them.
            if (courseAttemptResultDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "courseAttemptResultDescriptor", courseAttemptResultDescriptor)); // query parameter
            if (courseCode != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "courseCode", courseCode)); // query parameter
            // Numeric identifiers are nullable longs. Zero is a real value and is sent, since only
            // null is skipped.
            if (courseEducationOrganizationId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "courseEducationOrganizationId", courseEducationOrganizationId)); // query parameter
            if (educationOrganizationId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            // schoolYear is a nullable int and follows the same rule: any non-null value,
            // including zero, becomes a query entry.
            if (schoolYear != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolYear", schoolYear)); // query parameter
            if (studentUniqueId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (termDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "termDescriptor", termDescriptor)); // query parameter
            if (externalEducationOrganizationId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "externalEducationOrganizationId", externalEducationOrganizationId)); // query parameter
            if (responsibleTeacherStaffUniqueId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "responsibleTeacherStaffUniqueId", responsibleTeacherStaffUniqueId)); // query parameter
            if (courseRepeatCodeDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "courseRepeatCodeDescriptor", courseRepeatCodeDescriptor)); // query parameter
            if (attemptedCreditTypeDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "attemptedCreditTypeDescriptor", attemptedCreditTypeDescriptor)); // query parameter
            if (earnedCreditTypeDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "earnedCreditTypeDescriptor", earnedCreditTypeDescriptor)); // query parameter
            if (whenTakenGradeLevelDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "whenTakenGradeLevelDescriptor", whenTakenGradeLevelDescriptor)); // query parameter
            if (methodCreditEarnedDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "methodCreditEarnedDescriptor", methodCreditEarnedDescriptor)); // query parameter
            if (alternativeCourseTitle != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "alternativeCourseTitle", alternativeCourseTitle)); // query parameter
            if (assigningOrganizationIdentificationCode != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "assigningOrganizationIdentificationCode", assigningOrganizationIdentificationCode)); // query parameter
            // Double filters are handed to ParameterToKeyValuePairs for formatting. How a value
            // such as 0.5 is rendered in the query string is decided there, not here.
            if (attemptedCreditConversion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "attemptedCreditConversion", attemptedCreditConversion)); // query parameter
            if (attemptedCredits != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "attemptedCredits", attemptedCredits)); // query parameter
            // courseCatalogURL is a string like the others and is not checked for URL shape before
            // being added.
            if (courseCatalogURL != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "courseCatalogURL", courseCatalogURL)); // query parameter
            if (courseTitle != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "courseTitle", courseTitle)); // query parameter
            if (earnedCreditConversion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "earnedCreditConversion", earnedCreditConversion)); // query parameter
            if (earnedCredits != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "earnedCredits", earnedCredits)); // query parameter
            if (externalEducationOrganizationNameOfInstitution != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "externalEducationOrganizationNameOfInstitution", externalEducationOrganizationNameOfInstitution)); // query parameter
            if (finalLetterGradeEarned != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "finalLetterGradeEarned", finalLetterGradeEarned)); // query parameter
            if (finalNumericGradeEarned != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "finalNumericGradeEarned", finalNumericGradeEarned)); // query parameter
            // Here id is only an optional query filter on the collection, unlike the by-id
            // operations, which require it and put it in the path.
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // Placed among the query checks but writes to headerParams_. Moving it does not change
            // the query order, and Add throws if Use-Snapshot is already among the default
            // headers.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // The remaining four filters come after Use-Snapshot, so they are the last entries in
            // the query list when present.
            if (courseIdentificationSystemDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "courseIdentificationSystemDescriptor", courseIdentificationSystemDescriptor)); // query parameter
            // assigningOrganizationIdentificationCode2 and courseCatalogURL2 are separate
            // parameters from their unsuffixed counterparts and are sent under their own suffixed
            // names.
            if (assigningOrganizationIdentificationCode2 != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "assigningOrganizationIdentificationCode2", assigningOrganizationIdentificationCode2)); // query parameter
            if (courseCatalogURL2 != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "courseCatalogURL2", courseCatalogURL2)); // query parameter
            if (identificationCode != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "identificationCode", identificationCode)); // query parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The numeric status is taken straight from the response and is not checked here.
            // Interpreting it is left to the exception factory.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name passed to the factory matches the one used by the async
                // listing.
                Exception exception = ExceptionFactory("GetCourseTranscripts", response);
                if (exception != null) throw exception;
            }

            // The cast to the list type throws InvalidCastException if Deserialize returns a
            // different type. The header dictionary throws ArgumentException if a header name
            // repeats.
            return new ApiResponse<List<MelbeLix.Sdk.Models.Resources.RalvoBexCourseTranscript>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<MelbeLix.Sdk.Models.Resources.RalvoBexCourseTranscript>) this.Configuration.ApiClient.Deserialize(response, typeof(List<MelbeLix.Sdk.Models.Resources.RalvoBexCourseTranscript>)));
        }

        /// <summary>
        /// GetCourseTranscripts 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<List<MelbeLix.Sdk.Models.Resources.RalvoBexCourseTranscript>> GetCourseTranscriptsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string courseAttemptResultDescriptor = null, string courseCode = null, long? courseEducationOrganizationId = null, long? educationOrganizationId = null, int? schoolYear = null, string studentUniqueId = null, string termDescriptor = null, long? externalEducationOrganizationId = null, string responsibleTeacherStaffUniqueId = null, string courseRepeatCodeDescriptor = null, string attemptedCreditTypeDescriptor = null, string earnedCreditTypeDescriptor = null, string whenTakenGradeLevelDescriptor = null, string methodCreditEarnedDescriptor = null, string alternativeCourseTitle = null, string assigningOrganizationIdentificationCode = null, double? attemptedCreditConversion = null, double? attemptedCredits = null, string courseCatalogURL = null, string courseTitle = null, double? earnedCreditConversion = null, double? earnedCredits = null, string externalEducationOrganizationNameOfInstitution = null, string finalLetterGradeEarned = null, double? finalNumericGradeEarned = null, string id = null, bool? useSnapshot = null, string courseIdentificationSystemDescriptor = null, string assigningOrganizationIdentificationCode2 = null, string courseCatalogURL2 = null, string identificationCode = null)
        {
             // Awaits the async HTTP-info variant with all arguments in the same positional order
             // as the sync wrapper, then returns only Data.
             ApiResponse<List<MelbeLix.Sdk.Models.Resources.RalvoBexCourseTranscript>> localVarResponse = await GetCourseTranscriptsAsyncWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, courseAttemptResultDescriptor, courseCode, courseEducationOrganizationId, educationOrganizationId, schoolYear, studentUniqueId, termDescriptor, externalEducationOrganizationId, responsibleTeacherStaffUniqueId, courseRepeatCodeDescriptor, attemptedCreditTypeDescriptor, earnedCreditTypeDescriptor, whenTakenGradeLevelDescriptor, methodCreditEarnedDescriptor, alternativeCourseTitle, assigningOrganizationIdentificationCode, attemptedCreditConversion, attemptedCredits, courseCatalogURL, courseTitle, earnedCreditConversion, earnedCredits, externalEducationOrganizationNameOfInstitution, finalLetterGradeEarned, finalNumericGradeEarned, id, useSnapshot, courseIdentificationSystemDescriptor, assigningOrganizationIdentificationCode2, courseCatalogURL2, identificationCode);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetCourseTranscripts 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<List<MelbeLix.Sdk.Models.Resources.RalvoBexCourseTranscript>>> GetCourseTranscriptsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string courseAttemptResultDescriptor = null, string courseCode = null, long? courseEducationOrganizationId = null, long? educationOrganizationId = null, int? schoolYear = null, string studentUniqueId = null, string termDescriptor = null, long? externalEducationOrganizationId = null, string responsibleTeacherStaffUniqueId = null, string courseRepeatCodeDescriptor = null, string attemptedCreditTypeDescriptor = null, string earnedCreditTypeDescriptor = null, string whenTakenGradeLevelDescriptor = null, string methodCreditEarnedDescriptor = null, string alternativeCourseTitle = null, string assigningOrganizationIdentificationCode = null, double? attemptedCreditConversion = null, double? attemptedCredits = null, string courseCatalogURL = null, string courseTitle = null, double? earnedCreditConversion = null, double? earnedCredits = null, string externalEducationOrganizationNameOfInstitution = null, string finalLetterGradeEarned = null, double? finalNumericGradeEarned = null, string id = null, bool? useSnapshot = null, string courseIdentificationSystemDescriptor = null, string assigningOrganizationIdentificationCode2 = null, string courseCatalogURL2 = null, string identificationCode = null)
        {
            // Mirrors the synchronous listing: same path, filters, header rule and order of
            // checks. Edits must be made in both.
            var path_ = "/ralvobex/courseTranscripts";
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

            // Same omission rule: each null filter leaves no trace in the query string, and
            // non-null ones appear in the order these checks run.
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
            if (courseAttemptResultDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "courseAttemptResultDescriptor", courseAttemptResultDescriptor)); // query parameter
            if (courseCode != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "courseCode", courseCode)); // query parameter
            if (courseEducationOrganizationId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "courseEducationOrganizationId", courseEducationOrganizationId)); // query parameter
            if (educationOrganizationId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (schoolYear != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolYear", schoolYear)); // query parameter
            if (studentUniqueId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (termDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "termDescriptor", termDescriptor)); // query parameter
            if (externalEducationOrganizationId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "externalEducationOrganizationId", externalEducationOrganizationId)); // query parameter
            if (responsibleTeacherStaffUniqueId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "responsibleTeacherStaffUniqueId", responsibleTeacherStaffUniqueId)); // query parameter
            if (courseRepeatCodeDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "courseRepeatCodeDescriptor", courseRepeatCodeDescriptor)); // query parameter
            if (attemptedCreditTypeDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "attemptedCreditTypeDescriptor", attemptedCreditTypeDescriptor)); // query parameter
            if (earnedCreditTypeDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "earnedCreditTypeDescriptor", earnedCreditTypeDescriptor)); // query parameter
            if (whenTakenGradeLevelDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "whenTakenGradeLevelDescriptor", whenTakenGradeLevelDescriptor)); // query parameter
            if (methodCreditEarnedDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "methodCreditEarnedDescriptor", methodCreditEarnedDescriptor)); // query parameter
            if (alternativeCourseTitle != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "alternativeCourseTitle", alternativeCourseTitle)); // query parameter
            if (assigningOrganizationIdentificationCode != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "assigningOrganizationIdentificationCode", assigningOrganizationIdentificationCode)); // query parameter
            if (attemptedCreditConversion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "attemptedCreditConversion", attemptedCreditConversion)); // query parameter
            if (attemptedCredits != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "attemptedCredits", attemptedCredits)); // query parameter
            if (courseCatalogURL != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "courseCatalogURL", courseCatalogURL)); // query parameter
            if (courseTitle != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "courseTitle", courseTitle)); // query parameter
            if (earnedCreditConversion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "earnedCreditConversion", earnedCreditConversion)); // query parameter
            if (earnedCredits != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "earnedCredits", earnedCredits)); // query parameter
            if (externalEducationOrganizationNameOfInstitution != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "externalEducationOrganizationNameOfInstitution", externalEducationOrganizationNameOfInstitution)); // query parameter
            if (finalLetterGradeEarned != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "finalLetterGradeEarned", finalLetterGradeEarned)); // query parameter
            if (finalNumericGradeEarned != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "finalNumericGradeEarned", finalNumericGradeEarned)); // query parameter
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // As in the sync version, Use-Snapshot is a header added with Add, so a matching key
            // among the defaults throws ArgumentException.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            if (courseIdentificationSystemDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "courseIdentificationSystemDescriptor", courseIdentificationSystemDescriptor)); // query parameter
            if (assigningOrganizationIdentificationCode2 != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "assigningOrganizationIdentificationCode2", assigningOrganizationIdentificationCode2)); // query parameter
            if (courseCatalogURL2 != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "courseCatalogURL2", courseCatalogURL2)); // query parameter
            // identificationCode is the last optional filter and is added after the other suffixed
            // parameters.
            if (identificationCode != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "identificationCode", identificationCode)); // query parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            int statusCode = (int) response.StatusCode;

            // Runs after the awaited call, so a multicast factory is detected only after the
            // request has been sent.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetCourseTranscripts", response);
                if (exception != null) throw exception;
            }

            // Same deserialize-then-cast step as the sync listing, with null Data when
            // deserialization yields null.
            return new ApiResponse<List<MelbeLix.Sdk.Models.Resources.RalvoBexCourseTranscript>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<MelbeLix.Sdk.Models.Resources.RalvoBexCourseTranscript>) this.Configuration.ApiClient.Deserialize(response, typeof(List<MelbeLix.Sdk.Models.Resources.RalvoBexCourseTranscript>)));
        }

        /// <summary>
        /// GetCourseTranscriptsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public MelbeLix.Sdk.Models.Resources.RalvoBexCourseTranscript GetCourseTranscriptsById (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             // Returns only the deserialized transcript. When the caller passes ifNoneMatch,
             // status and headers are lost, so the WithHttpInfo variant is needed to tell outcomes
             // apart.
             ApiResponse<MelbeLix.Sdk.Models.Resources.RalvoBexCourseTranscript> localVarResponse = GetCourseTranscriptsByIdWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetCourseTranscriptsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<MelbeLix.Sdk.Models.Resources.RalvoBexCourseTranscript> GetCourseTranscriptsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CourseTranscriptsApi->GetCourseTranscriptsById");

            // Reached only when id is non-null, because the guard above throws ApiException(400)
            // first. The "{id}" segment is filled from pathParams_.
            var path_ = "/ralvobex/courseTranscripts/{id}";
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

            // Stores the converted id under "id", the same name as the placeholder in path_.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match is added only when supplied. Under HTTP conditional-request rules, a
            // matching entity tag lets a server answer 304 with no body, and what Deserialize
            // makes of that response is decided in ApiClient.
            if (ifNoneMatch != null) headerParams_.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Use-Snapshot is sent only for non-null values. Passing false still adds the header
            // with the converted false value.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The status is kept in the ApiResponse, which is the only place a caller can see it,
            // since the thin wrapper returns just Data.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name is shared with the async by-id call, so a factory treats both
                // alike.
                Exception exception = ExceptionFactory("GetCourseTranscriptsById", response);
                if (exception != null) throw exception;
            }

            // Deserializes to a single transcript rather than a list. A mismatched result type
            // throws InvalidCastException at the cast.
            return new ApiResponse<MelbeLix.Sdk.Models.Resources.RalvoBexCourseTranscript>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (MelbeLix.Sdk.Models.Resources.RalvoBexCourseTranscript) this.Configuration.ApiClient.Deserialize(response, typeof(MelbeLix.Sdk.Models.Resources.RalvoBexCourseTranscript)));
        }

        /// <summary>
        /// GetCourseTranscriptsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Models.Resources.RalvoBexCourseTranscript> GetCourseTranscriptsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             // Awaits the async HTTP-info variant and returns just the transcript, dropping status
             // and headers.
             ApiResponse<MelbeLix.Sdk.Models.Resources.RalvoBexCourseTranscript> localVarResponse = await GetCourseTranscriptsByIdAsyncWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetCourseTranscriptsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<MelbeLix.Sdk.Models.Resources.RalvoBexCourseTranscript>> GetCourseTranscriptsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CourseTranscriptsApi->GetCourseTranscriptsById");

            // Mirrors the synchronous by-id request and relies on the same id guard above to
            // reject null before anything is sent.
            var path_ = "/ralvobex/courseTranscripts/{id}";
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

            // Stores the id under the placeholder name, as in the sync version.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Same conditional header as the sync path: added only when provided, and Add throws
            // if the defaults already hold If-None-Match.
            if (ifNoneMatch != null) headerParams_.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Use-Snapshot follows the same non-null rule, so false is sent and null is omitted.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Read once the awaited response is available and stored unchanged in the result.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same operation name as the sync by-id request.
                Exception exception = ExceptionFactory("GetCourseTranscriptsById", response);
                if (exception != null) throw exception;
            }

            // Same single-object deserialize and cast as the synchronous variant.
            return new ApiResponse<MelbeLix.Sdk.Models.Resources.RalvoBexCourseTranscript>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (MelbeLix.Sdk.Models.Resources.RalvoBexCourseTranscript) this.Configuration.ApiClient.Deserialize(response, typeof(MelbeLix.Sdk.Models.Resources.RalvoBexCourseTranscript)));
        }

        /// <summary>
        /// GetCourseTranscriptsPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public MelbeLix.Sdk.Models.Resources.InlineResponse200 GetCourseTranscriptsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string courseAttemptResultDescriptor = null, string courseCode = null, long? courseEducationOrganizationId = null, long? educationOrganizationId = null, int? schoolYear = null, string studentUniqueId = null, string termDescriptor = null, long? externalEducationOrganizationId = null, string responsibleTeacherStaffUniqueId = null, string courseRepeatCodeDescriptor = null, string attemptedCreditTypeDescriptor = null, string earnedCreditTypeDescriptor = null, string whenTakenGradeLevelDescriptor = null, string methodCreditEarnedDescriptor = null, string alternativeCourseTitle = null, string assigningOrganizationIdentificationCode = null, double? attemptedCreditConversion = null, double? attemptedCredits = null, string courseCatalogURL = null, string courseTitle = null, double? earnedCreditConversion = null, double? earnedCredits = null, string externalEducationOrganizationNameOfInstitution = null, string finalLetterGradeEarned = null, double? finalNumericGradeEarned = null, string id = null, bool? useSnapshot = null, string courseIdentificationSystemDescriptor = null, string assigningOrganizationIdentificationCode2 = null, string courseCatalogURL2 = null, string identificationCode = null)
        {
             // Forwards thirty-four optional arguments positionally, starting with number. The
             // order must match the HTTP-info signature exactly, since many adjacent parameters
             // share a type.
             ApiResponse<MelbeLix.Sdk.Models.Resources.InlineResponse200> localVarResponse = GetCourseTranscriptsPartitionsWithHttpInfo(number, minChangeVersion, maxChangeVersion, courseAttemptResultDescriptor, courseCode, courseEducationOrganizationId, educationOrganizationId, schoolYear, studentUniqueId, termDescriptor, externalEducationOrganizationId, responsibleTeacherStaffUniqueId, courseRepeatCodeDescriptor, attemptedCreditTypeDescriptor, earnedCreditTypeDescriptor, whenTakenGradeLevelDescriptor, methodCreditEarnedDescriptor, alternativeCourseTitle, assigningOrganizationIdentificationCode, attemptedCreditConversion, attemptedCredits, courseCatalogURL, courseTitle, earnedCreditConversion, earnedCredits, externalEducationOrganizationNameOfInstitution, finalLetterGradeEarned, finalNumericGradeEarned, id, useSnapshot, courseIdentificationSystemDescriptor, assigningOrganizationIdentificationCode2, courseCatalogURL2, identificationCode);
             // Returns only the deserialized InlineResponse200 and drops status and headers.
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetCourseTranscriptsPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<MelbeLix.Sdk.Models.Resources.InlineResponse200> GetCourseTranscriptsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string courseAttemptResultDescriptor = null, string courseCode = null, long? courseEducationOrganizationId = null, long? educationOrganizationId = null, int? schoolYear = null, string studentUniqueId = null, string termDescriptor = null, long? externalEducationOrganizationId = null, string responsibleTeacherStaffUniqueId = null, string courseRepeatCodeDescriptor = null, string attemptedCreditTypeDescriptor = null, string earnedCreditTypeDescriptor = null, string whenTakenGradeLevelDescriptor = null, string methodCreditEarnedDescriptor = null, string alternativeCourseTitle = null, string assigningOrganizationIdentificationCode = null, double? attemptedCreditConversion = null, double? attemptedCredits = null, string courseCatalogURL = null, string courseTitle = null, double? earnedCreditConversion = null, double? earnedCredits = null, string externalEducationOrganizationNameOfInstitution = null, string finalLetterGradeEarned = null, double? finalNumericGradeEarned = null, string id = null, bool? useSnapshot = null, string courseIdentificationSystemDescriptor = null, string assigningOrganizationIdentificationCode2 = null, string courseCatalogURL2 = null, string identificationCode = null)
        {
            // Same filter set as the listing, but with number in place of the paging and
            // totalCount arguments, sent to the partitions path. No argument is required, so there
            // is no guard.
            var path_ = "/ralvobex/courseTranscripts/partitions";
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

            // number is added only when non-null. Zero or negative values are not rejected here.
            if (number != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            // The change-version bounds are optional and independent, as in the other operations.
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (courseAttemptResultDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "courseAttemptResultDescriptor", courseAttemptResultDescriptor)); // query parameter
            if (courseCode != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "courseCode", courseCode)); // query parameter
            if (courseEducationOrganizationId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "courseEducationOrganizationId", courseEducationOrganizationId)); // query parameter
            if (educationOrganizationId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (schoolYear != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolYear", schoolYear)); // query parameter
            if (studentUniqueId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (termDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "termDescriptor", termDescriptor)); // query parameter
            if (externalEducationOrganizationId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "externalEducationOrganizationId", externalEducationOrganizationId)); // query parameter
            if (responsibleTeacherStaffUniqueId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "responsibleTeacherStaffUniqueId", responsibleTeacherStaffUniqueId)); // query parameter
            if (courseRepeatCodeDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "courseRepeatCodeDescriptor", courseRepeatCodeDescriptor)); // query parameter
            if (attemptedCreditTypeDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "attemptedCreditTypeDescriptor", attemptedCreditTypeDescriptor)); // query parameter
            if (earnedCreditTypeDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "earnedCreditTypeDescriptor", earnedCreditTypeDescriptor)); // query parameter
            if (whenTakenGradeLevelDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "whenTakenGradeLevelDescriptor", whenTakenGradeLevelDescriptor)); // query parameter
            if (methodCreditEarnedDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "methodCreditEarnedDescriptor", methodCreditEarnedDescriptor)); // query parameter
            if (alternativeCourseTitle != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "alternativeCourseTitle", alternativeCourseTitle)); // query parameter
            if (assigningOrganizationIdentificationCode != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "assigningOrganizationIdentificationCode", assigningOrganizationIdentificationCode)); // query parameter
            if (attemptedCreditConversion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "attemptedCreditConversion", attemptedCreditConversion)); // query parameter
            if (attemptedCredits != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "attemptedCredits", attemptedCredits)); // query parameter
            if (courseCatalogURL != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "courseCatalogURL", courseCatalogURL)); // query parameter
            if (courseTitle != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "courseTitle", courseTitle)); // query parameter
            if (earnedCreditConversion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "earnedCreditConversion", earnedCreditConversion)); // query parameter
            if (earnedCredits != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "earnedCredits", earnedCredits)); // query parameter
            if (externalEducationOrganizationNameOfInstitution != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "externalEducationOrganizationNameOfInstitution", externalEducationOrganizationNameOfInstitution)); // query parameter
            if (finalLetterGradeEarned != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "finalLetterGradeEarned", finalLetterGradeEarned)); // query parameter
            if (finalNumericGradeEarned != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "finalNumericGradeEarned", finalNumericGradeEarned)); // query parameter
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // Use-Snapshot is a header here too, added with Add, so a duplicate among the default
            // headers throws ArgumentException.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            if (courseIdentificationSystemDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "courseIdentificationSystemDescriptor", courseIdentificationSystemDescriptor)); // query parameter
            if (assigningOrganizationIdentificationCode2 != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "assigningOrganizationIdentificationCode2", assigningOrganizationIdentificationCode2)); // query parameter
            if (courseCatalogURL2 != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "courseCatalogURL2", courseCatalogURL2)); // query parameter
            // The last optional filter. As for all the others, a null value adds nothing.
            if (identificationCode != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "identificationCode", identificationCode)); // query parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The numeric status is captured before the factory may throw.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name given to the factory matches the async partitions call.
                Exception exception = ExceptionFactory("GetCourseTranscriptsPartitions", response);
                if (exception != null) throw exception;
            }

            // Deserializes into InlineResponse200. The direct cast throws InvalidCastException if
            // a different type comes back.
            return new ApiResponse<MelbeLix.Sdk.Models.Resources.InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (MelbeLix.Sdk.Models.Resources.InlineResponse200) this.Configuration.ApiClient.Deserialize(response, typeof(MelbeLix.Sdk.Models.Resources.InlineResponse200)));
        }

        /// <summary>
        /// GetCourseTranscriptsPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Models.Resources.InlineResponse200> GetCourseTranscriptsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string courseAttemptResultDescriptor = null, string courseCode = null, long? courseEducationOrganizationId = null, long? educationOrganizationId = null, int? schoolYear = null, string studentUniqueId = null, string termDescriptor = null, long? externalEducationOrganizationId = null, string responsibleTeacherStaffUniqueId = null, string courseRepeatCodeDescriptor = null, string attemptedCreditTypeDescriptor = null, string earnedCreditTypeDescriptor = null, string whenTakenGradeLevelDescriptor = null, string methodCreditEarnedDescriptor = null, string alternativeCourseTitle = null, string assigningOrganizationIdentificationCode = null, double? attemptedCreditConversion = null, double? attemptedCredits = null, string courseCatalogURL = null, string courseTitle = null, double? earnedCreditConversion = null, double? earnedCredits = null, string externalEducationOrganizationNameOfInstitution = null, string finalLetterGradeEarned = null, double? finalNumericGradeEarned = null, string id = null, bool? useSnapshot = null, string courseIdentificationSystemDescriptor = null, string assigningOrganizationIdentificationCode2 = null, string courseCatalogURL2 = null, string identificationCode = null)
        {
             // Awaits the async HTTP-info partitions call with the same positional argument order,
             // then returns only Data.
             ApiResponse<MelbeLix.Sdk.Models.Resources.InlineResponse200> localVarResponse = await GetCourseTranscriptsPartitionsAsyncWithHttpInfo(number, minChangeVersion, maxChangeVersion, courseAttemptResultDescriptor, courseCode, courseEducationOrganizationId, educationOrganizationId, schoolYear, studentUniqueId, termDescriptor, externalEducationOrganizationId, responsibleTeacherStaffUniqueId, courseRepeatCodeDescriptor, attemptedCreditTypeDescriptor, earnedCreditTypeDescriptor, whenTakenGradeLevelDescriptor, methodCreditEarnedDescriptor, alternativeCourseTitle, assigningOrganizationIdentificationCode, attemptedCreditConversion, attemptedCredits, courseCatalogURL, courseTitle, earnedCreditConversion, earnedCredits, externalEducationOrganizationNameOfInstitution, finalLetterGradeEarned, finalNumericGradeEarned, id, useSnapshot, courseIdentificationSystemDescriptor, assigningOrganizationIdentificationCode2, courseCatalogURL2, identificationCode);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetCourseTranscriptsPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<MelbeLix.Sdk.Models.Resources.InlineResponse200>> GetCourseTranscriptsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string courseAttemptResultDescriptor = null, string courseCode = null, long? courseEducationOrganizationId = null, long? educationOrganizationId = null, int? schoolYear = null, string studentUniqueId = null, string termDescriptor = null, long? externalEducationOrganizationId = null, string responsibleTeacherStaffUniqueId = null, string courseRepeatCodeDescriptor = null, string attemptedCreditTypeDescriptor = null, string earnedCreditTypeDescriptor = null, string whenTakenGradeLevelDescriptor = null, string methodCreditEarnedDescriptor = null, string alternativeCourseTitle = null, string assigningOrganizationIdentificationCode = null, double? attemptedCreditConversion = null, double? attemptedCredits = null, string courseCatalogURL = null, string courseTitle = null, double? earnedCreditConversion = null, double? earnedCredits = null, string externalEducationOrganizationNameOfInstitution = null, string finalLetterGradeEarned = null, double? finalNumericGradeEarned = null, string id = null, bool? useSnapshot = null, string courseIdentificationSystemDescriptor = null, string assigningOrganizationIdentificationCode2 = null, string courseCatalogURL2 = null, string identificationCode = null)
        {
            // Mirrors the synchronous partitions request. Both must change together when filters
            // are added or reordered.
            var path_ = "/ralvobex/courseTranscripts/partitions";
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

            // Same non-null rule for number as in the sync path.
            if (number != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (courseAttemptResultDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "courseAttemptResultDescriptor", courseAttemptResultDescriptor)); // query parameter
            if (courseCode != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "courseCode", courseCode)); // query parameter
            if (courseEducationOrganizationId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "courseEducationOrganizationId", courseEducationOrganizationId)); // query parameter
            if (educationOrganizationId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (schoolYear != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolYear", schoolYear)); // query parameter
            if (studentUniqueId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (termDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "termDescriptor", termDescriptor)); // query parameter
            if (externalEducationOrganizationId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "externalEducationOrganizationId", externalEducationOrganizationId)); // query parameter
            if (responsibleTeacherStaffUniqueId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "responsibleTeacherStaffUniqueId", responsibleTeacherStaffUniqueId)); // query parameter
            if (courseRepeatCodeDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "courseRepeatCodeDescriptor", courseRepeatCodeDescriptor)); // query parameter
            if (attemptedCreditTypeDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "attemptedCreditTypeDescriptor", attemptedCreditTypeDescriptor)); // query parameter
            if (earnedCreditTypeDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "earnedCreditTypeDescriptor", earnedCreditTypeDescriptor)); // query parameter
            if (whenTakenGradeLevelDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "whenTakenGradeLevelDescriptor", whenTakenGradeLevelDescriptor)); // query parameter
            if (methodCreditEarnedDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "methodCreditEarnedDescriptor", methodCreditEarnedDescriptor)); // query parameter
            if (alternativeCourseTitle != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "alternativeCourseTitle", alternativeCourseTitle)); // query parameter
            if (assigningOrganizationIdentificationCode != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "assigningOrganizationIdentificationCode", assigningOrganizationIdentificationCode)); // query parameter
            if (attemptedCreditConversion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "attemptedCreditConversion", attemptedCreditConversion)); // query parameter
            if (attemptedCredits != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "attemptedCredits", attemptedCredits)); // query parameter
            if (courseCatalogURL != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "courseCatalogURL", courseCatalogURL)); // query parameter
            if (courseTitle != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "courseTitle", courseTitle)); // query parameter
            if (earnedCreditConversion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "earnedCreditConversion", earnedCreditConversion)); // query parameter
            if (earnedCredits != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "earnedCredits", earnedCredits)); // query parameter
            if (externalEducationOrganizationNameOfInstitution != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "externalEducationOrganizationNameOfInstitution", externalEducationOrganizationNameOfInstitution)); // query parameter
            if (finalLetterGradeEarned != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "finalLetterGradeEarned", finalLetterGradeEarned)); // query parameter
            if (finalNumericGradeEarned != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "finalNumericGradeEarned", finalNumericGradeEarned)); // query parameter
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // Same Use-Snapshot header handling as the synchronous partitions request.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            if (courseIdentificationSystemDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "courseIdentificationSystemDescriptor", courseIdentificationSystemDescriptor)); // query parameter
            if (assigningOrganizationIdentificationCode2 != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "assigningOrganizationIdentificationCode2", assigningOrganizationIdentificationCode2)); // query parameter
            if (courseCatalogURL2 != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "courseCatalogURL2", courseCatalogURL2)); // query parameter
            if (identificationCode != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "identificationCode", identificationCode)); // query parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Captured after the awaited call completes.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same operation name as the sync partitions request.
                Exception exception = ExceptionFactory("GetCourseTranscriptsPartitions", response);
                if (exception != null) throw exception;
            }

            // Same deserialize-and-cast step into InlineResponse200 as the synchronous variant.
            return new ApiResponse<MelbeLix.Sdk.Models.Resources.InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (MelbeLix.Sdk.Models.Resources.InlineResponse200) this.Configuration.ApiClient.Deserialize(response, typeof(MelbeLix.Sdk.Models.Resources.InlineResponse200)));
        }

        /// <summary>
        /// KeyChangesCourseTranscripts 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexCourseTranscriptKeyChange> KeyChangesCourseTranscripts (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Forwards the six optional arguments unchanged. Its signature matches the deletes
             // query, so swapping one call for the other compiles without error.
             ApiResponse<List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexCourseTranscriptKeyChange>> localVarResponse = KeyChangesCourseTranscriptsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             // Returns only the list of key-change records, dropping status and headers.
             return localVarResponse.Data;
        }

        /// <summary>
        /// KeyChangesCourseTranscripts 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexCourseTranscriptKeyChange>> KeyChangesCourseTranscriptsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // Differs from the deletes query only in path and in the list type it deserializes.
            // Both build the query and headers identically.
            var path_ = "/ralvobex/courseTranscripts/keyChanges";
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

            // offset and limit are added only when non-null. For example, limit 25 alone gives one
            // limit entry and no offset.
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
            // Use-Snapshot is again a header, not a query entry, and is added with Add.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The status is kept for the ApiResponse, and the factory sees the raw response.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name passed to the factory identifies the key-changes request.
                Exception exception = ExceptionFactory("KeyChangesCourseTranscripts", response);
                if (exception != null) throw exception;
            }

            // The cast targets the key-change list type. A different runtime type from Deserialize
            // throws InvalidCastException.
            return new ApiResponse<List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexCourseTranscriptKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexCourseTranscriptKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexCourseTranscriptKeyChange>)));
        }

        /// <summary>
        /// KeyChangesCourseTranscripts 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexCourseTranscriptKeyChange>> KeyChangesCourseTranscriptsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Awaits the async HTTP-info variant and returns only its Data.
             ApiResponse<List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexCourseTranscriptKeyChange>> localVarResponse = await KeyChangesCourseTranscriptsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// KeyChangesCourseTranscripts 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexCourseTranscriptKeyChange>>> KeyChangesCourseTranscriptsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // Mirrors the synchronous key-changes request line for line.
            var path_ = "/ralvobex/courseTranscripts/keyChanges";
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
            // Same Use-Snapshot header rule as the sync variant.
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
                // Same operation name as the synchronous key-changes request.
                Exception exception = ExceptionFactory("KeyChangesCourseTranscripts", response);
                if (exception != null) throw exception;
            }

            // Same cast into the key-change list as the sync path, giving null Data on a null
            // deserialization result.
            return new ApiResponse<List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexCourseTranscriptKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexCourseTranscriptKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexCourseTranscriptKeyChange>)));
        }

        /// <summary>
        /// PostCourseTranscript 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void PostCourseTranscript (MelbeLix.Sdk.Models.Resources.RalvoBexCourseTranscript courseTranscript)
        {
             // Discards the ApiResponse, so any response body is not surfaced, and status and
             // headers are lost too. Callers needing them should use the WithHttpInfo variant.
             PostCourseTranscriptWithHttpInfo(courseTranscript);
        }

        /// <summary>
        /// PostCourseTranscript 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> PostCourseTranscriptWithHttpInfo (MelbeLix.Sdk.Models.Resources.RalvoBexCourseTranscript courseTranscript)
        {
            // verify the required parameter 'courseTranscript' is set
            if (courseTranscript == null)
                throw new ApiException(400, "Missing required parameter 'courseTranscript' when calling CourseTranscriptsApi->PostCourseTranscript");

            // Reached only with a non-null model, because the guard above throws ApiException(400)
            // first. The collection path is used, with no placeholder.
            var path_ = "/ralvobex/courseTranscripts";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // Starts null and is replaced by the serialized model below before the request is
            // sent.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // application/json is the only candidate offered, matching the serialized model body.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // A non-null model is passed to ApiClient.Serialize, and the result becomes the
            // request body. The byte-array test compares the runtime type, so a model instance
            // takes the Serialize branch.
            if (courseTranscript != null && courseTranscript.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(courseTranscript); // http body (model) parameter
            else
                postBody_ = courseTranscript; // byte array

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.POST, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The status is recorded, but no response body is read, since this operation returns
            // no payload.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name shared with the async post is what the factory receives.
                Exception exception = ExceptionFactory("PostCourseTranscript", response);
                if (exception != null) throw exception;
            }

            // Data is null, so only the status and response headers reach the caller. The header
            // dictionary throws ArgumentException on a repeated header name.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PostCourseTranscript 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task PostCourseTranscriptAsync (MelbeLix.Sdk.Models.Resources.RalvoBexCourseTranscript courseTranscript)
        {
             // Awaits the HTTP-info variant and discards its result. Exceptions surface when the
             // task is awaited.
             await PostCourseTranscriptAsyncWithHttpInfo(courseTranscript);
        }

        /// <summary>
        /// PostCourseTranscript 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostCourseTranscriptAsyncWithHttpInfo (MelbeLix.Sdk.Models.Resources.RalvoBexCourseTranscript courseTranscript)
        {
            // verify the required parameter 'courseTranscript' is set
            if (courseTranscript == null)
                throw new ApiException(400, "Missing required parameter 'courseTranscript' when calling CourseTranscriptsApi->PostCourseTranscript");

            // Mirrors the synchronous post and relies on the same null-model guard above.
            var path_ = "/ralvobex/courseTranscripts";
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

            // Same body rule as the sync post: a non-null model is serialized by ApiClient.
            if (courseTranscript != null && courseTranscript.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(courseTranscript); // http body (model) parameter
            else
                postBody_ = courseTranscript; // byte array

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.POST, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Captured after the awaited POST completes.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same operation name as the synchronous post.
                Exception exception = ExceptionFactory("PostCourseTranscript", response);
                if (exception != null) throw exception;
            }

            // Returns status and headers with null Data, as in the sync variant.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PutCourseTranscript 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void PutCourseTranscript (string id, MelbeLix.Sdk.Models.Resources.RalvoBexCourseTranscript courseTranscript, string ifMatch = null)
        {
             // Passes id, model and the optional If-Match value through and discards the
             // ApiResponse, so success is signalled only by the absence of an exception.
             PutCourseTranscriptWithHttpInfo(id, courseTranscript, ifMatch);
        }

        /// <summary>
        /// PutCourseTranscript 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> PutCourseTranscriptWithHttpInfo (string id, MelbeLix.Sdk.Models.Resources.RalvoBexCourseTranscript courseTranscript, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CourseTranscriptsApi->PutCourseTranscript");

            // verify the required parameter 'courseTranscript' is set
            if (courseTranscript == null)
                throw new ApiException(400, "Missing required parameter 'courseTranscript' when calling CourseTranscriptsApi->PutCourseTranscript");

            // Both guards above run before this point, id first. A call with both arguments null
            // therefore reports the missing id, not the missing model.
            var path_ = "/ralvobex/courseTranscripts/{id}";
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

            // The id fills the "{id}" placeholder through the "id" key. The model's own contents
            // are not checked against it here.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The model is serialized by ApiClient, and the result becomes the PUT body.
            if (courseTranscript != null && courseTranscript.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(courseTranscript); // http body (model) parameter
            else
                postBody_ = courseTranscript; // byte array
            // If-Match is sent only when supplied. Under HTTP conditional-request rules, the
            // server then applies the update only if the resource's entity tag matches. Add throws
            // if the defaults already carry If-Match.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.PUT, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The status is kept for the ApiResponse, since no payload is read.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name is shared with the async put.
                Exception exception = ExceptionFactory("PutCourseTranscript", response);
                if (exception != null) throw exception;
            }

            // Returns status and headers only, with null Data.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PutCourseTranscript 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task PutCourseTranscriptAsync (string id, MelbeLix.Sdk.Models.Resources.RalvoBexCourseTranscript courseTranscript, string ifMatch = null)
        {
             // Awaits the HTTP-info variant and drops its ApiResponse.
             await PutCourseTranscriptAsyncWithHttpInfo(id, courseTranscript, ifMatch);
        }

        /// <summary>
        /// PutCourseTranscript 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutCourseTranscriptAsyncWithHttpInfo (string id, MelbeLix.Sdk.Models.Resources.RalvoBexCourseTranscript courseTranscript, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CourseTranscriptsApi->PutCourseTranscript");

            // verify the required parameter 'courseTranscript' is set
            if (courseTranscript == null)
                throw new ApiException(400, "Missing required parameter 'courseTranscript' when calling CourseTranscriptsApi->PutCourseTranscript");

            // Mirrors the synchronous put, with the same guard order: a null id is reported before
            // a null model.
            var path_ = "/ralvobex/courseTranscripts/{id}";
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

            // Same id-to-placeholder mapping as the synchronous put.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Same serialization of a non-null model into the request body.
            if (courseTranscript != null && courseTranscript.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(courseTranscript); // http body (model) parameter
            else
                postBody_ = courseTranscript; // byte array
            // Same optional If-Match header, added with Add and so throwing on a duplicate default
            // key.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.PUT, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Captured once the awaited PUT completes.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same operation name as the synchronous put.
                Exception exception = ExceptionFactory("PutCourseTranscript", response);
                if (exception != null) throw exception;
            }

            // Returns status and headers with null Data, as in the sync variant.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
    }
}
