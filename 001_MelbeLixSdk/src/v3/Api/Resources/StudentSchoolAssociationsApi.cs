/*
 * Wraps the HTTP endpoints under /ralvobex/studentSchoolAssociations in typed calls: delete by id,
 * read the deletes route, query the collection with optional filters, read one record by id,
 * create with POST and replace with PUT. Every operation comes in four forms, and the plain and
 * Async forms only forward to the matching WithHttpInfo method, returning its Data or nothing.
 * Each WithHttpInfo method builds fresh path, query, header and body collections and hands them to
 * Configuration.ApiClient.CallApi or CallApiAsync. It then lets ExceptionFactory turn the response
 * into an exception and wraps the status code, headers and any deserialized body in an
 * ApiResponse. The only state shared between calls is the Configuration, with its ApiClient,
 * DefaultHeader and AccessToken, and the ExceptionFactory delegate, so changing either affects
 * every later call on the instance.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public partial class StudentSchoolAssociationsApi : IStudentSchoolAssociationsApi
    {
        /// <summary>
        /// Backing field for the ExceptionFactory property. The initializer is a lambda that
        /// returns null for every response, so no response would raise an error through it. Both
        /// constructors below overwrite it before any request method can run.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="StudentSchoolAssociationsApi"/> class.
        /// </summary>
        /// <returns></returns>
        public StudentSchoolAssociationsApi(String basePath)
        {
            // Builds a new Configuration holding only the given base path, so this instance does
            // not use Configuration.Default. The ApiClient, DefaultHeader and AccessToken read by
            // every request method come from this object.
            this.Configuration = new Configuration { BasePath = basePath };

            // Replaces the null-returning initializer with Configuration.DefaultExceptionFactory,
            // which each request method consults after its response arrives. It must run after
            // Configuration is set, because the request methods read both.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StudentSchoolAssociationsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        /// <returns></returns>
        public StudentSchoolAssociationsApi(Configuration configuration = null)
        {
            // A null argument, including the parameterless call, falls back to the shared
            // Configuration.Default. Headers or a token set on that object are then seen by every
            // API instance built this way, since they hold the same reference.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = Configuration.Default;
            else
                this.Configuration = configuration;

            // Same factory assignment as the base-path constructor. A caller who wants other error
            // handling must set the ExceptionFactory property after construction, because both
            // constructors overwrite it.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // Reads the URL back from the RestClient held by Configuration.ApiClient, not from a
            // BasePath value. A null link anywhere in that chain ends in a NullReferenceException.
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
            // Invoking a multicast delegate returns only the last target's result, so any
            // exceptions built by earlier targets would be lost. For that reason the getter
            // rejects a combined delegate on every read.
            get
            {
                // Example: a factory built as a + b has an invocation list of length 2, so the
                // next read throws, while a single delegate has length 1 and passes. A null field
                // skips the check entirely and is returned as null.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    // The throw comes from the getter, so a request method meets it at its null
                    // check after the HTTP call has already been made.
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                // Null is an accepted result. Every request method tests for it and, when it is
                // null, returns its ApiResponse without checking the status code.
                return _exceptionFactory;
            }
            // The setter does no validation. A multicast delegate is stored as given and is
            // rejected only on the next read.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// DeleteStudentSchoolAssociationById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void DeleteStudentSchoolAssociationById (string id, string ifMatch = null)
        {
             // Discards the ApiResponse, so failures surface only as exceptions from the
             // WithHttpInfo call. These are the ApiException for a null id or whatever
             // ExceptionFactory returns.
             DeleteStudentSchoolAssociationByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// DeleteStudentSchoolAssociationById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> DeleteStudentSchoolAssociationByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSchoolAssociationsApi->DeleteStudentSchoolAssociationById");

            // Sends one DELETE and returns only the status and headers. The null check on id above
            // runs before any header or client work, so a null id never reaches CallApi. The {id}
            // placeholder is matched by the 'id' key added to pathParams_ below.
            var path_ = "/ralvobex/studentSchoolAssociations/{id}";
            // Keyed by placeholder name; this operation adds only the 'id' entry.
            var pathParams_ = new Dictionary<String, String>();
            // A list of pairs rather than a dictionary, so one name could appear more than once.
            // The DELETE adds no query pairs.
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Copies DefaultHeader, so the Accept, If-Match and Authorization entries added for
            // this call do not leak into the shared defaults. The copy constructor throws
            // ArgumentNullException if DefaultHeader is null.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            // The form and file collections stay empty for this JSON endpoint, but CallApi takes
            // them as positional arguments.
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // A DELETE carries no body, so null is handed to CallApi.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // The selected content type travels to CallApi as its own argument rather than through
            // headerParams_.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // application/json is the only candidate offered to SelectHeaderAccept.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            // Accept is sent only when a value was selected. Because this uses Dictionary.Add, it
            // throws ArgumentException if DefaultHeader already holds an Accept entry.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // ParameterToString produces the text that fills {id}. The null test always passes
            // here, because the check at the top has already thrown for a null id.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is the HTTP precondition header. It is added only when a value is given, so
            // a null ifMatch sends the DELETE unconditionally.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.DELETE, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Casting HttpStatusCode yields its numeric value; for example, NotFound becomes 404.
            // The code is recorded whether the call succeeded or not.
            int statusCode = (int) response.StatusCode;

            // The factory alone decides which responses count as errors. When it returns null, the
            // method carries on, so a status such as 404 is not treated as an error by this code
            // on its own.
            if (ExceptionFactory != null)
            {
                // The name passed has no WithHttpInfo or Async suffix, so the factory sees the
                // same name for all four forms of this operation.
                Exception exception = ExceptionFactory("DeleteStudentSchoolAssociationById", response);
                // Only a non-null result is thrown, and it is thrown after the request has already
                // been sent.
                if (exception != null) throw exception;
            }

            // Data is null because this method does not read a body. ToDictionary throws if two
            // headers share a Name, and each header value is flattened with ToString.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// DeleteStudentSchoolAssociationById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task DeleteStudentSchoolAssociationByIdAsync (string id, string ifMatch = null)
        {
             // Awaits the whole operation and drops the ApiResponse. The ApiException for a null
             // id is raised inside the async method, so it faults the returned Task instead of
             // being thrown at call time.
             await DeleteStudentSchoolAssociationByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// DeleteStudentSchoolAssociationById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentSchoolAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSchoolAssociationsApi->DeleteStudentSchoolAssociationById");

            // Mirrors the synchronous DELETE; the only difference is that CallApiAsync is awaited.
            // Both forms build the request the same way, so a change to one must be made to the
            // other to keep them sending the same request.
            var path_ = "/ralvobex/studentSchoolAssociations/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Each call gets its own header dictionary, so concurrent calls on one instance do not
            // write into each other's headers.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // Stays null, because nothing serializes a body for DELETE.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // The content type is selected before the request is assembled; application/json is
            // the only input.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            // Same conditional Accept as in the synchronous form, with the same duplicate-key
            // rule.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Fills {id}; this line is reached only with a non-null id.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The optional precondition header is omitted when ifMatch is null.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.DELETE, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Read after the awaited call completes; the cast is the same as in the synchronous
            // form.
            int statusCode = (int) response.StatusCode;

            // ExceptionFactory is read twice, here and on the next line, and the multicast check
            // runs on each read.
            if (ExceptionFactory != null)
            {
                // Uses the same operation name as the synchronous form, so a factory cannot tell
                // the two apart by name.
                Exception exception = ExceptionFactory("DeleteStudentSchoolAssociationById", response);
                // Thrown inside the async method, so the exception faults the returned Task.
                if (exception != null) throw exception;
            }

            // No deserialization happens; the result holds only the status and headers.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// DeletesStudentSchoolAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public List<RalvoBexStudentSchoolAssociation> DeletesStudentSchoolAssociations (Nullable<int> offset = null, Nullable<int> limit = null, Nullable<int> minChangeVersion = null, Nullable<int> maxChangeVersion = null)
        {
             // Keeps only Data and drops the status and headers. A caller who needs the response
             // headers must call the WithHttpInfo form instead.
             ApiResponse<List<RalvoBexStudentSchoolAssociation>> localVarResponse = DeletesStudentSchoolAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion);
             return localVarResponse.Data;
        }

        /// <summary>
        /// DeletesStudentSchoolAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<List<RalvoBexStudentSchoolAssociation>> DeletesStudentSchoolAssociationsWithHttpInfo (Nullable<int> offset = null, Nullable<int> limit = null, Nullable<int> minChangeVersion = null, Nullable<int> maxChangeVersion = null)
        {
            // Sends a GET, not a DELETE, to the /deletes route. No argument is required, so there
            // is no null check, and a call with all defaults leaves queryParams_ empty.
            var path_ = "/ralvobex/studentSchoolAssociations/deletes";
            var pathParams_ = new Dictionary<String, String>();
            // Filled below in a fixed order (offset, limit, minChangeVersion, maxChangeVersion),
            // skipping any argument that is null.
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // A GET carries no body.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // A content type is still selected and passed, even though this request has no body.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            // Conditional Accept; Add throws if DefaultHeader already holds Accept.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Example: offset 0 and limit 25 with both version bounds null yield pairs for offset
            // and limit only. Zero is not null, so offset 0 is still sent.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // limit is forwarded unchecked, so a zero or negative value reaches the server as
            // given.
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The two change-version bounds are independent. Neither is compared with the other,
            // so a minimum above the maximum is sent as it is.
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            // AddRange is used because ParameterToKeyValuePairs returns a collection of pairs
            // rather than a single pair.
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The numeric status is stored in the ApiResponse whatever the factory decides.
            int statusCode = (int) response.StatusCode;

            // Without a factory, any response, including an error status, goes on to
            // deserialization below.
            if (ExceptionFactory != null)
            {
                // The factory receives the name DeletesStudentSchoolAssociations for the sync and
                // async forms alike.
                Exception exception = ExceptionFactory("DeletesStudentSchoolAssociations", response);
                // Throwing here stops the method before deserialization is attempted.
                if (exception != null) throw exception;
            }

            // The body is deserialized as a List<RalvoBexStudentSchoolAssociation> and cast. A
            // result of another type makes the cast throw InvalidCastException, while a null
            // result passes through as null Data.
            return new ApiResponse<List<RalvoBexStudentSchoolAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentSchoolAssociation>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentSchoolAssociation>)));
        }

        /// <summary>
        /// DeletesStudentSchoolAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<List<RalvoBexStudentSchoolAssociation>> DeletesStudentSchoolAssociationsAsync (Nullable<int> offset = null, Nullable<int> limit = null, Nullable<int> minChangeVersion = null, Nullable<int> maxChangeVersion = null)
        {
             // Awaits the HTTP-info form and returns its Data, so an exception from the factory
             // propagates through this Task.
             ApiResponse<List<RalvoBexStudentSchoolAssociation>> localVarResponse = await DeletesStudentSchoolAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion);
             return localVarResponse.Data;
        }

        /// <summary>
        /// DeletesStudentSchoolAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentSchoolAssociation>>> DeletesStudentSchoolAssociationsAsyncWithHttpInfo (Nullable<int> offset = null, Nullable<int> limit = null, Nullable<int> minChangeVersion = null, Nullable<int> maxChangeVersion = null)
        {
            // Async twin of the deletes GET. It builds the query in the same order and differs
            // only in awaiting CallApiAsync.
            var path_ = "/ralvobex/studentSchoolAssociations/deletes";
            var pathParams_ = new Dictionary<String, String>();
            // A new list per call, so query pairs never carry over between requests.
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // No body for this GET.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Same single-candidate content type selection as the synchronous form.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            // Accept is added only when one was selected.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Null means the pair is not sent at all, and the async form applies the same four
            // tests as the synchronous one.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // No range check on limit is made before sending.
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The version bounds are sent independently of each other.
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            // The last optional filter; its pairs are appended after the other three.
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Status is captured once the awaited response has arrived.
            int statusCode = (int) response.StatusCode;

            // The factory is consulted before the body is deserialized, so a thrown exception
            // skips deserialization.
            if (ExceptionFactory != null)
            {
                // The operation name matches the synchronous form.
                Exception exception = ExceptionFactory("DeletesStudentSchoolAssociations", response);
                // Faults the returned Task with the factory's exception.
                if (exception != null) throw exception;
            }

            // Deserializes the list the same way as the synchronous form; a null result leaves
            // Data null.
            return new ApiResponse<List<RalvoBexStudentSchoolAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentSchoolAssociation>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentSchoolAssociation>)));
        }

        /// <summary>
        /// GetStudentSchoolAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public List<RalvoBexStudentSchoolAssociation> GetStudentSchoolAssociations (Nullable<int> offset = null, Nullable<int> limit = null, Nullable<int> minChangeVersion = null, Nullable<int> maxChangeVersion = null, Nullable<bool> totalCount = null, Nullable<DateTime> entryDate = null, Nullable<int> schoolId = null, string studentUniqueId = null, string calendarCode = null, Nullable<int> schoolYear = null, Nullable<int> educationOrganizationId = null, string graduationPlanTypeDescriptor = null, Nullable<int> graduationSchoolYear = null, Nullable<int> classOfSchoolYear = null, string entryGradeLevelReasonDescriptor = null, string entryTypeDescriptor = null, string exitWithdrawTypeDescriptor = null, string entryGradeLevelDescriptor = null, string residencyStatusDescriptor = null, Nullable<bool> employedWhileEnrolled = null, Nullable<DateTime> exitWithdrawDate = null, Nullable<double> fullTimeEquivalency = null, string id = null, Nullable<bool> primarySchool = null, Nullable<bool> repeatGradeIndicator = null, Nullable<bool> schoolChoiceTransfer = null, Nullable<bool> termCompletionIndicator = null)
        {
             // Forwards all 27 filters positionally. The order must match the WithHttpInfo
             // signature exactly, because many neighbours share a type (several strings, ints and
             // bools), and a swap would still compile but send values under the wrong names.
             ApiResponse<List<RalvoBexStudentSchoolAssociation>> localVarResponse = GetStudentSchoolAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, entryDate, schoolId, studentUniqueId, calendarCode, schoolYear, educationOrganizationId, graduationPlanTypeDescriptor, graduationSchoolYear, classOfSchoolYear, entryGradeLevelReasonDescriptor, entryTypeDescriptor, exitWithdrawTypeDescriptor, entryGradeLevelDescriptor, residencyStatusDescriptor, employedWhileEnrolled, exitWithdrawDate, fullTimeEquivalency, id, primarySchool, repeatGradeIndicator, schoolChoiceTransfer, termCompletionIndicator);
             // Returns only the list; the status and headers are dropped.
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetStudentSchoolAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<List<RalvoBexStudentSchoolAssociation>> GetStudentSchoolAssociationsWithHttpInfo (Nullable<int> offset = null, Nullable<int> limit = null, Nullable<int> minChangeVersion = null, Nullable<int> maxChangeVersion = null, Nullable<bool> totalCount = null, Nullable<DateTime> entryDate = null, Nullable<int> schoolId = null, string studentUniqueId = null, string calendarCode = null, Nullable<int> schoolYear = null, Nullable<int> educationOrganizationId = null, string graduationPlanTypeDescriptor = null, Nullable<int> graduationSchoolYear = null, Nullable<int> classOfSchoolYear = null, string entryGradeLevelReasonDescriptor = null, string entryTypeDescriptor = null, string exitWithdrawTypeDescriptor = null, string entryGradeLevelDescriptor = null, string residencyStatusDescriptor = null, Nullable<bool> employedWhileEnrolled = null, Nullable<DateTime> exitWithdrawDate = null, Nullable<double> fullTimeEquivalency = null, string id = null, Nullable<bool> primarySchool = null, Nullable<bool> repeatGradeIndicator = null, Nullable<bool> schoolChoiceTransfer = null, Nullable<bool> termCompletionIndicator = null)
        {
            // Queries the collection route. Every argument is optional and becomes a query pair
            // only when it is non-null, so the filters combine, and an all-null call sends an
            // empty query list. Here id is a query filter, unlike the by-id methods, where it
            // fills the path.
            var path_ = "/ralvobex/studentSchoolAssociations";
            var pathParams_ = new Dictionary<String, String>();
            // Pairs are appended in parameter order. Example: limit 25, schoolId 100 and a
            // studentUniqueId yield exactly three entries, in that order.
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // The GET sends no body.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // The content type is chosen from the single JSON candidate and passed apart from the
            // headers.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            // Accept is conditional, and Add throws on a duplicate Accept key already present in
            // DefaultHeader.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Paging arguments come first in the list; zero counts as a value and is sent.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The change-version bounds are sent without being compared to each other.
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // A bool filter: false is still sent, because only null is skipped.
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // DateTime values are formatted inside ParameterToKeyValuePairs, so the text sent for
            // a date depends on that method.
            if (entryDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "entryDate", entryDate)); // query parameter
            // Integer identifiers are sent as given, with no range check.
            if (schoolId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            // Strings are tested only for null, so an empty string passes the test and is sent.
            if (studentUniqueId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (calendarCode != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "calendarCode", calendarCode)); // query parameter
            if (schoolYear != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolYear", schoolYear)); // query parameter
            if (educationOrganizationId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            // Descriptor strings are forwarded unchanged; no lookup or validation is done here.
            if (graduationPlanTypeDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "graduationPlanTypeDescriptor", graduationPlanTypeDescriptor)); // query parameter
            if (graduationSchoolYear != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "graduationSchoolYear", graduationSchoolYear)); // query parameter
            // Both school-year filters are independent ints, each omitted when null.
            if (classOfSchoolYear != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "classOfSchoolYear", classOfSchoolYear)); // query parameter
            if (entryGradeLevelReasonDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "entryGradeLevelReasonDescriptor", entryGradeLevelReasonDescriptor)); // query parameter
            if (entryTypeDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "entryTypeDescriptor", entryTypeDescriptor)); // query parameter
            if (exitWithdrawTypeDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "exitWithdrawTypeDescriptor", exitWithdrawTypeDescriptor)); // query parameter
            if (entryGradeLevelDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "entryGradeLevelDescriptor", entryGradeLevelDescriptor)); // query parameter
            if (residencyStatusDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "residencyStatusDescriptor", residencyStatusDescriptor)); // query parameter
            // Bool filters from here on follow the same rule: true and false are both sent, and
            // only null is omitted.
            if (employedWhileEnrolled != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "employedWhileEnrolled", employedWhileEnrolled)); // query parameter
            // A second DateTime filter, formatted the same way as entryDate.
            if (exitWithdrawDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "exitWithdrawDate", exitWithdrawDate)); // query parameter
            // A double is passed to ParameterToKeyValuePairs like the other values, with no range
            // check here.
            if (fullTimeEquivalency != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "fullTimeEquivalency", fullTimeEquivalency)); // query parameter
            // As a query filter, id is optional and may be null, unlike the required path id of
            // the by-id operations.
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (primarySchool != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "primarySchool", primarySchool)); // query parameter
            if (repeatGradeIndicator != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "repeatGradeIndicator", repeatGradeIndicator)); // query parameter
            if (schoolChoiceTransfer != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolChoiceTransfer", schoolChoiceTransfer)); // query parameter
            // The last of the 27 optional filters, so its pair, when present, ends the query list.
            if (termCompletionIndicator != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "termCompletionIndicator", termCompletionIndicator)); // query parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The status is captured for the ApiResponse whether or not the factory raises an
            // error.
            int statusCode = (int) response.StatusCode;

            // A null factory means no error check at all before deserialization.
            if (ExceptionFactory != null)
            {
                // The factory sees GetStudentSchoolAssociations for the sync and async forms.
                Exception exception = ExceptionFactory("GetStudentSchoolAssociations", response);
                // A thrown exception stops the method before the body is read.
                if (exception != null) throw exception;
            }

            // Deserializes the body as a list and casts it; a null result becomes null Data.
            return new ApiResponse<List<RalvoBexStudentSchoolAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentSchoolAssociation>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentSchoolAssociation>)));
        }

        /// <summary>
        /// GetStudentSchoolAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<List<RalvoBexStudentSchoolAssociation>> GetStudentSchoolAssociationsAsync (Nullable<int> offset = null, Nullable<int> limit = null, Nullable<int> minChangeVersion = null, Nullable<int> maxChangeVersion = null, Nullable<bool> totalCount = null, Nullable<DateTime> entryDate = null, Nullable<int> schoolId = null, string studentUniqueId = null, string calendarCode = null, Nullable<int> schoolYear = null, Nullable<int> educationOrganizationId = null, string graduationPlanTypeDescriptor = null, Nullable<int> graduationSchoolYear = null, Nullable<int> classOfSchoolYear = null, string entryGradeLevelReasonDescriptor = null, string entryTypeDescriptor = null, string exitWithdrawTypeDescriptor = null, string entryGradeLevelDescriptor = null, string residencyStatusDescriptor = null, Nullable<bool> employedWhileEnrolled = null, Nullable<DateTime> exitWithdrawDate = null, Nullable<double> fullTimeEquivalency = null, string id = null, Nullable<bool> primarySchool = null, Nullable<bool> repeatGradeIndicator = null, Nullable<bool> schoolChoiceTransfer = null, Nullable<bool> termCompletionIndicator = null)
        {
             // Awaits the async HTTP-info form with the same 27 arguments in the same order, and
             // returns its Data.
             ApiResponse<List<RalvoBexStudentSchoolAssociation>> localVarResponse = await GetStudentSchoolAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, entryDate, schoolId, studentUniqueId, calendarCode, schoolYear, educationOrganizationId, graduationPlanTypeDescriptor, graduationSchoolYear, classOfSchoolYear, entryGradeLevelReasonDescriptor, entryTypeDescriptor, exitWithdrawTypeDescriptor, entryGradeLevelDescriptor, residencyStatusDescriptor, employedWhileEnrolled, exitWithdrawDate, fullTimeEquivalency, id, primarySchool, repeatGradeIndicator, schoolChoiceTransfer, termCompletionIndicator);
             // Drops the status and headers, as the synchronous wrapper does.
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetStudentSchoolAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentSchoolAssociation>>> GetStudentSchoolAssociationsAsyncWithHttpInfo (Nullable<int> offset = null, Nullable<int> limit = null, Nullable<int> minChangeVersion = null, Nullable<int> maxChangeVersion = null, Nullable<bool> totalCount = null, Nullable<DateTime> entryDate = null, Nullable<int> schoolId = null, string studentUniqueId = null, string calendarCode = null, Nullable<int> schoolYear = null, Nullable<int> educationOrganizationId = null, string graduationPlanTypeDescriptor = null, Nullable<int> graduationSchoolYear = null, Nullable<int> classOfSchoolYear = null, string entryGradeLevelReasonDescriptor = null, string entryTypeDescriptor = null, string exitWithdrawTypeDescriptor = null, string entryGradeLevelDescriptor = null, string residencyStatusDescriptor = null, Nullable<bool> employedWhileEnrolled = null, Nullable<DateTime> exitWithdrawDate = null, Nullable<double> fullTimeEquivalency = null, string id = null, Nullable<bool> primarySchool = null, Nullable<bool> repeatGradeIndicator = null, Nullable<bool> schoolChoiceTransfer = null, Nullable<bool> termCompletionIndicator = null)
        {
            // Async twin of the collection query. It builds the same query pairs in the same order
            // and awaits CallApiAsync instead of calling CallApi.
            var path_ = "/ralvobex/studentSchoolAssociations";
            var pathParams_ = new Dictionary<String, String>();
            // A fresh list per call; the order of the appended pairs follows the order of the
            // tests below.
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // A GET carries no body.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Selected once per call from the single JSON candidate.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            // Accept is conditional, with the same duplicate-key rule as the other methods.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Only non-null arguments add pairs; zero, false and empty strings all count as
            // values.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // limit is not validated before sending.
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount false is sent; only null is left out.
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Date formatting is left to ParameterToKeyValuePairs.
            if (entryDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "entryDate", entryDate)); // query parameter
            if (schoolId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            // An empty studentUniqueId string passes the null test and is sent.
            if (studentUniqueId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (calendarCode != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "calendarCode", calendarCode)); // query parameter
            if (schoolYear != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolYear", schoolYear)); // query parameter
            if (educationOrganizationId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            // Descriptor text is forwarded unchanged.
            if (graduationPlanTypeDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "graduationPlanTypeDescriptor", graduationPlanTypeDescriptor)); // query parameter
            if (graduationSchoolYear != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "graduationSchoolYear", graduationSchoolYear)); // query parameter
            if (classOfSchoolYear != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "classOfSchoolYear", classOfSchoolYear)); // query parameter
            if (entryGradeLevelReasonDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "entryGradeLevelReasonDescriptor", entryGradeLevelReasonDescriptor)); // query parameter
            if (entryTypeDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "entryTypeDescriptor", entryTypeDescriptor)); // query parameter
            if (exitWithdrawTypeDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "exitWithdrawTypeDescriptor", exitWithdrawTypeDescriptor)); // query parameter
            if (entryGradeLevelDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "entryGradeLevelDescriptor", entryGradeLevelDescriptor)); // query parameter
            if (residencyStatusDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "residencyStatusDescriptor", residencyStatusDescriptor)); // query parameter
            if (employedWhileEnrolled != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "employedWhileEnrolled", employedWhileEnrolled)); // query parameter
            // exitWithdrawDate is formatted the same way as entryDate.
            if (exitWithdrawDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "exitWithdrawDate", exitWithdrawDate)); // query parameter
            // No range check is made on the double value.
            if (fullTimeEquivalency != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "fullTimeEquivalency", fullTimeEquivalency)); // query parameter
            // The query id filter is independent of any path id.
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (primarySchool != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "primarySchool", primarySchool)); // query parameter
            if (repeatGradeIndicator != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "repeatGradeIndicator", repeatGradeIndicator)); // query parameter
            if (schoolChoiceTransfer != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolChoiceTransfer", schoolChoiceTransfer)); // query parameter
            // The final filter pair, when present, is appended last.
            if (termCompletionIndicator != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "termCompletionIndicator", termCompletionIndicator)); // query parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The status is read once the awaited call returns.
            int statusCode = (int) response.StatusCode;

            // Each read of the property repeats the multicast check.
            if (ExceptionFactory != null)
            {
                // Uses the same operation name as the synchronous form.
                Exception exception = ExceptionFactory("GetStudentSchoolAssociations", response);
                // Faults the returned Task.
                if (exception != null) throw exception;
            }

            // A deserialized list, or null, becomes Data.
            return new ApiResponse<List<RalvoBexStudentSchoolAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentSchoolAssociation>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentSchoolAssociation>)));
        }

        /// <summary>
        /// GetStudentSchoolAssociationsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public RalvoBexStudentSchoolAssociation GetStudentSchoolAssociationsById (string id, string ifNoneMatch = null)
        {
             // Returns only the model, so a caller using ifNoneMatch cannot see the status code
             // through this form.
             ApiResponse<RalvoBexStudentSchoolAssociation> localVarResponse = GetStudentSchoolAssociationsByIdWithHttpInfo(id, ifNoneMatch);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetStudentSchoolAssociationsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<RalvoBexStudentSchoolAssociation> GetStudentSchoolAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSchoolAssociationsApi->GetStudentSchoolAssociationsById");

            // Reads a single record by id. The null check above makes id required, and it fills
            // the {id} placeholder rather than a query pair.
            var path_ = "/ralvobex/studentSchoolAssociations/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // A per-call copy of the defaults, which receives Accept, If-None-Match and
            // Authorization.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // A GET sends no body.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // The content type is chosen from the single JSON candidate.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            // Add throws if DefaultHeader already holds Accept.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Fills {id}; it is reached only with a non-null id.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match is the HTTP header for a conditional GET, letting the server report
            // that the caller's copy is current instead of resending it. It is sent only when a
            // value is given.
            if (ifNoneMatch != null) headerParams_.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The numeric status is recorded for the caller.
            int statusCode = (int) response.StatusCode;

            // Without a factory, every response proceeds to deserialization.
            if (ExceptionFactory != null)
            {
                // The factory sees GetStudentSchoolAssociationsById for both forms.
                Exception exception = ExceptionFactory("GetStudentSchoolAssociationsById", response);
                // The exception is thrown before any attempt to read the body.
                if (exception != null) throw exception;
            }

            // The body is deserialized as one RalvoBexStudentSchoolAssociation. A null result
            // gives null Data, and another type makes the cast throw.
            return new ApiResponse<RalvoBexStudentSchoolAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentSchoolAssociation) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentSchoolAssociation)));
        }

        /// <summary>
        /// GetStudentSchoolAssociationsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<RalvoBexStudentSchoolAssociation> GetStudentSchoolAssociationsByIdAsync (string id, string ifNoneMatch = null)
        {
             // Awaits the HTTP-info form and returns its Data; a null id faults the Task rather
             // than throwing at call time.
             ApiResponse<RalvoBexStudentSchoolAssociation> localVarResponse = await GetStudentSchoolAssociationsByIdAsyncWithHttpInfo(id, ifNoneMatch);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetStudentSchoolAssociationsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentSchoolAssociation>> GetStudentSchoolAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSchoolAssociationsApi->GetStudentSchoolAssociationsById");

            // Async twin of the by-id GET, with identical path, headers and checks.
            var path_ = "/ralvobex/studentSchoolAssociations/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // A fresh header copy per call.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // No body for this GET.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Selected from the single JSON candidate.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            // Conditional Accept with the duplicate-key rule.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Fills {id}; the earlier check guarantees a value here.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Conditional-GET header, omitted when ifNoneMatch is null.
            if (ifNoneMatch != null) headerParams_.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The status is captured after the await.
            int statusCode = (int) response.StatusCode;

            // The factory is read twice, and each read is checked for multicast.
            if (ExceptionFactory != null)
            {
                // Same operation name as the synchronous form.
                Exception exception = ExceptionFactory("GetStudentSchoolAssociationsById", response);
                // Faults the returned Task.
                if (exception != null) throw exception;
            }

            // Deserializes and casts a single model, with the same null and cast behaviour as the
            // synchronous form.
            return new ApiResponse<RalvoBexStudentSchoolAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentSchoolAssociation) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentSchoolAssociation)));
        }

        /// <summary>
        /// PostStudentSchoolAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void PostStudentSchoolAssociation (RalvoBexStudentSchoolAssociation studentSchoolAssociation)
        {
             // Discards the ApiResponse, so only exceptions report failure.
             PostStudentSchoolAssociationWithHttpInfo(studentSchoolAssociation);
        }

        /// <summary>
        /// PostStudentSchoolAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> PostStudentSchoolAssociationWithHttpInfo (RalvoBexStudentSchoolAssociation studentSchoolAssociation)
        {
            // verify the required parameter 'studentSchoolAssociation' is set
            if (studentSchoolAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentSchoolAssociation' when calling StudentSchoolAssociationsApi->PostStudentSchoolAssociation");

            // POSTs the model as the request body to the collection route. The response body is
            // not read, so only the status and headers come back, and only through this
            // WithHttpInfo form. The null check above makes the model required.
            var path_ = "/ralvobex/studentSchoolAssociations";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // A per-call copy of the defaults, so the Accept and Authorization entries stay local
            // to this request.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // Starts null and is set from the model below.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // The selected type is passed to CallApi to describe the serialized body.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            // Add throws if DefaultHeader already holds Accept.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // The model has passed the null check above, so it goes through ApiClient.Serialize,
            // and the serialized result becomes the body.
            if (studentSchoolAssociation != null && studentSchoolAssociation.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(studentSchoolAssociation); // http body (model) parameter
            else
                postBody_ = studentSchoolAssociation; // byte array

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.POST, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The status is recorded for the caller.
            int statusCode = (int) response.StatusCode;

            // A null factory means the status is returned without any error check.
            if (ExceptionFactory != null)
            {
                // The factory sees PostStudentSchoolAssociation for both forms.
                Exception exception = ExceptionFactory("PostStudentSchoolAssociation", response);
                // Thrown after the POST has been sent.
                if (exception != null) throw exception;
            }

            // Data stays null because the response body is not deserialized.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PostStudentSchoolAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task PostStudentSchoolAssociationAsync (RalvoBexStudentSchoolAssociation studentSchoolAssociation)
        {
             // Awaits and discards the result; a null model faults the Task.
             await PostStudentSchoolAssociationAsyncWithHttpInfo(studentSchoolAssociation);
        }

        /// <summary>
        /// PostStudentSchoolAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentSchoolAssociationAsyncWithHttpInfo (RalvoBexStudentSchoolAssociation studentSchoolAssociation)
        {
            // verify the required parameter 'studentSchoolAssociation' is set
            if (studentSchoolAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentSchoolAssociation' when calling StudentSchoolAssociationsApi->PostStudentSchoolAssociation");

            // Async twin of the POST, building the same body and headers.
            var path_ = "/ralvobex/studentSchoolAssociations";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Fresh header copy per call.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // Set from the serialized model below.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // The content type for the JSON body.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            // Conditional Accept with the duplicate-key rule.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // The model is serialized here, as in the synchronous form.
            if (studentSchoolAssociation != null && studentSchoolAssociation.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(studentSchoolAssociation); // http body (model) parameter
            else
                postBody_ = studentSchoolAssociation; // byte array

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.POST, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The status is captured after the await.
            int statusCode = (int) response.StatusCode;

            // The factory is read twice, with the multicast check on each read.
            if (ExceptionFactory != null)
            {
                // Same operation name as the synchronous form.
                Exception exception = ExceptionFactory("PostStudentSchoolAssociation", response);
                // Faults the returned Task.
                if (exception != null) throw exception;
            }

            // Only the status and headers are returned.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PutStudentSchoolAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void PutStudentSchoolAssociation (string id, RalvoBexStudentSchoolAssociation studentSchoolAssociation, string ifMatch = null)
        {
             // Discards the result; exceptions are the only failure signal.
             PutStudentSchoolAssociationWithHttpInfo(id, studentSchoolAssociation, ifMatch);
        }

        /// <summary>
        /// PutStudentSchoolAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> PutStudentSchoolAssociationWithHttpInfo (string id, RalvoBexStudentSchoolAssociation studentSchoolAssociation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSchoolAssociationsApi->PutStudentSchoolAssociation");

            // verify the required parameter 'studentSchoolAssociation' is set
            if (studentSchoolAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentSchoolAssociation' when calling StudentSchoolAssociationsApi->PutStudentSchoolAssociation");

            // Replaces the record at {id} with the serialized model. Both id and model are
            // checked, id first, so a call with both null reports the missing id. The id travels
            // in the path, apart from whatever the model itself contains.
            var path_ = "/ralvobex/studentSchoolAssociations/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // A per-call copy of the defaults, which receives Accept, If-Match and Authorization.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // Set from the model below.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // The content type for the JSON body.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            // Add throws if DefaultHeader already holds Accept.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Fills {id}; the check above guarantees a value.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The model has passed its null check, so it is serialized into the body.
            if (studentSchoolAssociation != null && studentSchoolAssociation.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(studentSchoolAssociation); // http body (model) parameter
            else
                postBody_ = studentSchoolAssociation; // byte array
            // If-Match makes the replacement conditional on the current version; it is omitted
            // when ifMatch is null.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.PUT, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The status is recorded whatever the outcome.
            int statusCode = (int) response.StatusCode;

            // Without a factory, no error check is made.
            if (ExceptionFactory != null)
            {
                // The factory sees PutStudentSchoolAssociation for both forms.
                Exception exception = ExceptionFactory("PutStudentSchoolAssociation", response);
                // Thrown after the PUT has been sent.
                if (exception != null) throw exception;
            }

            // No body is read, so Data is null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PutStudentSchoolAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task PutStudentSchoolAssociationAsync (string id, RalvoBexStudentSchoolAssociation studentSchoolAssociation, string ifMatch = null)
        {
             // Awaits and discards the result; argument errors fault the Task.
             await PutStudentSchoolAssociationAsyncWithHttpInfo(id, studentSchoolAssociation, ifMatch);
        }

        /// <summary>
        /// PutStudentSchoolAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentSchoolAssociationAsyncWithHttpInfo (string id, RalvoBexStudentSchoolAssociation studentSchoolAssociation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSchoolAssociationsApi->PutStudentSchoolAssociation");

            // verify the required parameter 'studentSchoolAssociation' is set
            if (studentSchoolAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentSchoolAssociation' when calling StudentSchoolAssociationsApi->PutStudentSchoolAssociation");

            // Async twin of the PUT; the path, body and header steps are the same, and
            // CallApiAsync is awaited.
            var path_ = "/ralvobex/studentSchoolAssociations/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Fresh header copy per call.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // Set from the serialized model below.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // The content type for the JSON body.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            // Conditional Accept with the duplicate-key rule.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Fills {id}; it is always non-null here.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Serializes the checked model into the body.
            if (studentSchoolAssociation != null && studentSchoolAssociation.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(studentSchoolAssociation); // http body (model) parameter
            else
                postBody_ = studentSchoolAssociation; // byte array
            // Optional precondition header, added only for a non-null ifMatch.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.PUT, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The status is captured after the await.
            int statusCode = (int) response.StatusCode;

            // The factory is read twice, with the multicast check on each read.
            if (ExceptionFactory != null)
            {
                // Same operation name as the synchronous form.
                Exception exception = ExceptionFactory("PutStudentSchoolAssociation", response);
                // Faults the returned Task.
                if (exception != null) throw exception;
            }

            // Only the status and headers are returned; Data stays null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
    }
}
