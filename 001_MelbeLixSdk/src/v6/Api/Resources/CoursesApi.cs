/*
 * Wraps the course resource at /ralvobex/courses. Each operation comes in four forms: sync and
 * async, each as a plain method that returns only data and a WithHttpInfo method that also returns
 * the status code and headers. Every WithHttpInfo method first checks its required arguments. It
 * then builds path, query and header collections, starting the headers from a copy of
 * Configuration.DefaultHeader and adding a bearer token when Configuration.AccessToken is
 * non-empty, and sends one request through Configuration.ApiClient. The response goes through the
 * ExceptionFactory hook, which may turn it into a thrown exception. Only then is the body
 * deserialized into the model type, or dropped for delete, post and put. The Configuration
 * property is the only state the methods share, and it is read afresh on every call, so changing
 * it or its token affects the next request.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Resources;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public partial class CoursesApi : ICoursesApi
    {
        /// <summary>
        /// Holds the delegate behind the ExceptionFactory property. This no-op initial value never
        /// outlives construction: both constructors assign Configuration.DefaultExceptionFactory
        /// through the property, and that assignment may also set it to null.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="CoursesApi"/> class.
        /// </summary>
        /// <returns></returns>
        public CoursesApi(String basePath)
        {
            // Builds a fresh Configuration that holds only the base path. Nothing in this
            // constructor copies settings from Configuration.Default, so an access token or
            // default headers must come from that new object's own initialisation or be set
            // afterwards on this.Configuration.
            this.Configuration = new Configuration { BasePath = basePath };

            // Assigned through the property setter, which stores any delegate as given, whether
            // multicast or null. The multicast check waits until the getter is read during a
            // request.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CoursesApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        /// <returns></returns>
        public CoursesApi(Configuration configuration = null)
        {
            // A null argument, which includes calling with no argument at all, selects whatever
            // Configuration.Default returns. If that is one shared object, a token or header
            // changed through it reaches every API instance built this way.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = Configuration.Default;
            else
                this.Configuration = configuration;

            // Runs after either branch has chosen the Configuration. A factory meant for this
            // instance must be set through the property after construction, because this line
            // would overwrite one set earlier.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // Reads the URL back from Configuration.ApiClient.RestClient instead of from a stored
            // string, so the result changes whenever that client's BaseUrl does. A null ApiClient,
            // RestClient or BaseUrl makes this throw NullReferenceException.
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
                // A combined delegate would run every factory but return only the last one's
                // result, dropping exceptions built by the earlier ones, so the getter refuses it.
                // Each request method reads this property twice after its HTTP call has returned.
                // A multicast value therefore makes every call fail with InvalidOperationException
                // after its request has already been sent.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                // Null is handed back as is. Every request method tests for null and then skips
                // error mapping entirely.
                return _exceptionFactory;
            }
            // No check on write: null switches off status handling in every method, and a
            // multicast value is stored here and rejected only on the next read.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// DeleteCourseById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void DeleteCourseById (string id, string ifMatch = null)
        {
             // Keeps nothing from the response. A failed delete shows up only as an exception: the
             // ApiException for a null id, or whatever ExceptionFactory builds from the response.
             DeleteCourseByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// DeleteCourseById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> DeleteCourseByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CoursesApi->DeleteCourseById");

            // ApiClient resolves the {id} token from the "id" entry added to pathParams_ further
            // down. Get-by-id and put use the same template.
            var path_ = "/ralvobex/courses/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Copies DefaultHeader so that the Accept, If-Match and Authorization entries added
            // below never change the shared defaults. The copy uses the default case-sensitive
            // string comparer. A DefaultHeader key spelled exactly Accept or If-Match makes the
            // matching Add below throw ArgumentException, while a key such as accept stays beside
            // the new entry.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // A delete sends no body, so postBody_ stays null. formParams_ and fileParams_ stay
            // empty here, as they do in every method of this class.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // SelectHeaderContentType picks from the single candidate. The result goes to CallApi
            // as contentType_, not into headerParams_.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // Unlike the content type, Accept travels in headerParams_, and only when the selector
            // returns non-null. It is added with Add, so an exact Accept key already copied from
            // DefaultHeader throws instead of being replaced.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // id was checked non-null above, so this guard always passes here. ParameterToString
            // converts the value before it is stored under the key that matches the {id} token in
            // path_.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match makes the delete conditional in HTTP terms: a server that honours it
            // refuses the delete when the resource's current ETag differs, usually with 412. The
            // Authorization header set just after uses the indexer rather than Add. A token
            // therefore replaces any Authorization entry from DefaultHeader, while a null or empty
            // token leaves that entry in place.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.DELETE, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The status code is captured but never checked in this method. With no factory, or
            // one that returns null, a 404 or 500 still comes back as an ordinary ApiResponse
            // carrying that number.
            int statusCode = (int) response.StatusCode;

            // Reading the property here runs the multicast check. The null test lets a caller
            // switch error mapping off by setting ExceptionFactory to null.
            if (ExceptionFactory != null)
            {
                // The operation name is the same for the sync, async, plain and WithHttpInfo
                // forms, so a factory cannot tell which entry point made the call.
                Exception exception = ExceptionFactory("DeleteCourseById", response);
                // A returned exception is thrown unchanged, so its type and message are whatever
                // the factory built. A null return means the response is accepted.
                if (exception != null) throw exception;
            }

            // Headers become a dictionary keyed by name. If the response repeats a header name,
            // ToDictionary throws ArgumentException after the request has already completed. The
            // data slot is null because a delete yields no model.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// DeleteCourseById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task DeleteCourseByIdAsync (string id, string ifMatch = null)
        {
             // Awaits and discards the response. Every exception, the null-id ApiException
             // included, reaches the caller through the awaited task rather than at the moment of
             // the call.
             await DeleteCourseByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// DeleteCourseById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteCourseByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CoursesApi->DeleteCourseById");

            // The same request as the synchronous delete. Because this method is async, the
            // null-id ApiException above is stored in the returned task and raised only when the
            // task is awaited. Code after the awaited CallApiAsync resumes on the captured
            // context, since no ConfigureAwait is used.
            var path_ = "/ralvobex/courses/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Each call builds its own header dictionary, so overlapping async calls do not share
            // one. Only Configuration and what it holds is common to them.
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

            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.DELETE, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Reached only after the awaited request finishes. As in the synchronous form, the
            // status is recorded, not checked.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // ExceptionFactory is read once for the null test and again for this call.
                // Whatever value the property holds at each read is the one used.
                Exception exception = ExceptionFactory("DeleteCourseById", response);
                if (exception != null) throw exception;
            }

            // Same header conversion and null data slot as the synchronous delete, with the same
            // ArgumentException on repeated header names.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// DeletesCourses 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public List<TrackedChangesRalvoBexCourseDelete> DeletesCourses (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Returns only Data, dropping the status and headers. Whether an empty body yields
             // null or an empty list depends on ApiClient.Deserialize.
             ApiResponse<List<TrackedChangesRalvoBexCourseDelete>> localVarResponse = DeletesCoursesWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// DeletesCourses 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<List<TrackedChangesRalvoBexCourseDelete>> DeletesCoursesWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // A fixed path with no template token, so pathParams_ stays empty and no argument is
            // required; every one may be null.
            var path_ = "/ralvobex/courses/deletes";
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

            // Each argument is added only when it has a value, in the order of these statements.
            // With offset 50, limit 25 and the rest null, the query holds an offset entry, then a
            // limit entry, and nothing else. Each AddRange appends whatever pairs
            // ParameterToKeyValuePairs returns for that value, called with an empty collection
            // format.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // minChangeVersion and maxChangeVersion are passed exactly as given. Nothing here
            // checks that min does not exceed max or that either is non-negative, so an inverted
            // range is sent unchanged.
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount is a nullable bool: null leaves the parameter out, while false sends it
            // explicitly, which gives a different query string from omitting it.
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Snapshot-Identifier travels as a header, not a query entry. It is added with Add, so
            // a DefaultHeader key with that exact name makes this line throw ArgumentException.
            if (snapshotIdentifier != null) headerParams_.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory sees the name DeletesCourses. A non-null result stops the method
                // before any deserialization is attempted.
                Exception exception = ExceptionFactory("DeletesCourses", response);
                if (exception != null) throw exception;
            }

            // ApiClient.Deserialize returns object, and the cast to the list type throws
            // InvalidCastException if Deserialize produced some other non-null type. A null result
            // passes through the cast unchanged.
            return new ApiResponse<List<TrackedChangesRalvoBexCourseDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexCourseDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexCourseDelete>)));
        }

        /// <summary>
        /// DeletesCourses 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCourseDelete>> DeletesCoursesAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Awaits the async WithHttpInfo form and unwraps Data, so status and headers are
             // dropped as in the synchronous wrapper.
             ApiResponse<List<TrackedChangesRalvoBexCourseDelete>> localVarResponse = await DeletesCoursesAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// DeletesCourses 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCourseDelete>>> DeletesCoursesAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // Builds the same query from the same arguments as DeletesCoursesWithHttpInfo. A
            // change to the filter list in one of the two methods needs the same change in the
            // other.
            var path_ = "/ralvobex/courses/deletes";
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
            // As in the synchronous form, the snapshot value goes into headers after every query
            // entry has been added; the order only affects the query list, not the headers.
            if (snapshotIdentifier != null) headerParams_.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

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
                Exception exception = ExceptionFactory("DeletesCourses", response);
                if (exception != null) throw exception;
            }

            // The list is deserialized only after the factory has passed the response. An error
            // body that the factory lets through is still handed to Deserialize as a list of
            // tracked deletes.
            return new ApiResponse<List<TrackedChangesRalvoBexCourseDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexCourseDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexCourseDelete>)));
        }

        /// <summary>
        /// GetCourses 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public List<RalvoBexCourse> GetCourses (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string courseCode = null, int? educationOrganizationId = null, string academicSubjectDescriptor = null, string careerPathwayDescriptor = null, string courseDefinedByDescriptor = null, string courseGPAApplicabilityDescriptor = null, string minimumAvailableCreditTypeDescriptor = null, string maximumAvailableCreditTypeDescriptor = null, string courseDescription = null, string courseTitle = null, DateTime? dateCourseAdopted = null, bool? highSchoolCourseRequirement = null, string id = null, int? maxCompletionsForCredit = null, double? maximumAvailableCreditConversion = null, double? maximumAvailableCredits = null, double? minimumAvailableCreditConversion = null, double? minimumAvailableCredits = null, int? numberOfParts = null, int? timeRequiredForCompletion = null, string snapshotIdentifier = null)
        {
             // Passes all 26 arguments by position. They must stay in the same order as the
             // WithHttpInfo parameter list, because neighbours such as the four double credit
             // arguments share a type and a swap would still compile.
             ApiResponse<List<RalvoBexCourse>> localVarResponse = GetCoursesWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, courseCode, educationOrganizationId, academicSubjectDescriptor, careerPathwayDescriptor, courseDefinedByDescriptor, courseGPAApplicabilityDescriptor, minimumAvailableCreditTypeDescriptor, maximumAvailableCreditTypeDescriptor, courseDescription, courseTitle, dateCourseAdopted, highSchoolCourseRequirement, id, maxCompletionsForCredit, maximumAvailableCreditConversion, maximumAvailableCredits, minimumAvailableCreditConversion, minimumAvailableCredits, numberOfParts, timeRequiredForCompletion, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetCourses 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<List<RalvoBexCourse>> GetCoursesWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string courseCode = null, int? educationOrganizationId = null, string academicSubjectDescriptor = null, string careerPathwayDescriptor = null, string courseDefinedByDescriptor = null, string courseGPAApplicabilityDescriptor = null, string minimumAvailableCreditTypeDescriptor = null, string maximumAvailableCreditTypeDescriptor = null, string courseDescription = null, string courseTitle = null, DateTime? dateCourseAdopted = null, bool? highSchoolCourseRequirement = null, string id = null, int? maxCompletionsForCredit = null, double? maximumAvailableCreditConversion = null, double? maximumAvailableCredits = null, double? minimumAvailableCreditConversion = null, double? minimumAvailableCredits = null, int? numberOfParts = null, int? timeRequiredForCompletion = null, string snapshotIdentifier = null)
        {
            // Shares its path with PostCourse; only the HTTP method, GET here and POST there,
            // separates the two requests.
            var path_ = "/ralvobex/courses";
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

            // Paging and change-version entries come first, then one entry per non-null filter,
            // each named exactly like its parameter. For example, courseCode "ALG1" and
            // educationOrganizationId 255901 add a courseCode and an educationOrganizationId entry
            // after any paging entries, with values formatted by ApiClient.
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
            // An empty string is not null, so courseCode "" still adds a courseCode entry with an
            // empty value. Only null leaves a filter out.
            if (courseCode != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "courseCode", courseCode)); // query parameter
            if (educationOrganizationId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (academicSubjectDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "academicSubjectDescriptor", academicSubjectDescriptor)); // query parameter
            if (careerPathwayDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "careerPathwayDescriptor", careerPathwayDescriptor)); // query parameter
            if (courseDefinedByDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "courseDefinedByDescriptor", courseDefinedByDescriptor)); // query parameter
            if (courseGPAApplicabilityDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "courseGPAApplicabilityDescriptor", courseGPAApplicabilityDescriptor)); // query parameter
            if (minimumAvailableCreditTypeDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minimumAvailableCreditTypeDescriptor", minimumAvailableCreditTypeDescriptor)); // query parameter
            if (maximumAvailableCreditTypeDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maximumAvailableCreditTypeDescriptor", maximumAvailableCreditTypeDescriptor)); // query parameter
            if (courseDescription != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "courseDescription", courseDescription)); // query parameter
            if (courseTitle != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "courseTitle", courseTitle)); // query parameter
            // DateTime and double filters are turned into text by ApiClient. The date format and
            // decimal separator sent are whatever its formatting produces; nothing here chooses
            // them.
            if (dateCourseAdopted != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "dateCourseAdopted", dateCourseAdopted)); // query parameter
            if (highSchoolCourseRequirement != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "highSchoolCourseRequirement", highSchoolCourseRequirement)); // query parameter
            // Here id is an ordinary optional query filter. In GetCoursesById, PutCourse and
            // DeleteCourseById it is required and fills the path instead.
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (maxCompletionsForCredit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxCompletionsForCredit", maxCompletionsForCredit)); // query parameter
            if (maximumAvailableCreditConversion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maximumAvailableCreditConversion", maximumAvailableCreditConversion)); // query parameter
            if (maximumAvailableCredits != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maximumAvailableCredits", maximumAvailableCredits)); // query parameter
            if (minimumAvailableCreditConversion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minimumAvailableCreditConversion", minimumAvailableCreditConversion)); // query parameter
            if (minimumAvailableCredits != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minimumAvailableCredits", minimumAvailableCredits)); // query parameter
            if (numberOfParts != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "numberOfParts", numberOfParts)); // query parameter
            if (timeRequiredForCompletion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "timeRequiredForCompletion", timeRequiredForCompletion)); // query parameter
            // snapshotIdentifier is the last parameter but, unlike every filter before it, becomes
            // a header rather than a query entry.
            if (snapshotIdentifier != null) headerParams_.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetCourses", response);
                if (exception != null) throw exception;
            }

            // The body is read as a single list. Nothing here repeats the request, so getting
            // further records means calling again with other offset and limit values.
            return new ApiResponse<List<RalvoBexCourse>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexCourse>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexCourse>)));
        }

        /// <summary>
        /// GetCourses 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<List<RalvoBexCourse>> GetCoursesAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string courseCode = null, int? educationOrganizationId = null, string academicSubjectDescriptor = null, string careerPathwayDescriptor = null, string courseDefinedByDescriptor = null, string courseGPAApplicabilityDescriptor = null, string minimumAvailableCreditTypeDescriptor = null, string maximumAvailableCreditTypeDescriptor = null, string courseDescription = null, string courseTitle = null, DateTime? dateCourseAdopted = null, bool? highSchoolCourseRequirement = null, string id = null, int? maxCompletionsForCredit = null, double? maximumAvailableCreditConversion = null, double? maximumAvailableCredits = null, double? minimumAvailableCreditConversion = null, double? minimumAvailableCredits = null, int? numberOfParts = null, int? timeRequiredForCompletion = null, string snapshotIdentifier = null)
        {
             // Same 26 arguments in the same positional order as the synchronous wrapper; the same
             // care about type-compatible neighbours applies.
             ApiResponse<List<RalvoBexCourse>> localVarResponse = await GetCoursesAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, courseCode, educationOrganizationId, academicSubjectDescriptor, careerPathwayDescriptor, courseDefinedByDescriptor, courseGPAApplicabilityDescriptor, minimumAvailableCreditTypeDescriptor, maximumAvailableCreditTypeDescriptor, courseDescription, courseTitle, dateCourseAdopted, highSchoolCourseRequirement, id, maxCompletionsForCredit, maximumAvailableCreditConversion, maximumAvailableCredits, minimumAvailableCreditConversion, minimumAvailableCredits, numberOfParts, timeRequiredForCompletion, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetCourses 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexCourse>>> GetCoursesAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string courseCode = null, int? educationOrganizationId = null, string academicSubjectDescriptor = null, string careerPathwayDescriptor = null, string courseDefinedByDescriptor = null, string courseGPAApplicabilityDescriptor = null, string minimumAvailableCreditTypeDescriptor = null, string maximumAvailableCreditTypeDescriptor = null, string courseDescription = null, string courseTitle = null, DateTime? dateCourseAdopted = null, bool? highSchoolCourseRequirement = null, string id = null, int? maxCompletionsForCredit = null, double? maximumAvailableCreditConversion = null, double? maximumAvailableCredits = null, double? minimumAvailableCreditConversion = null, double? minimumAvailableCredits = null, int? numberOfParts = null, int? timeRequiredForCompletion = null, string snapshotIdentifier = null)
        {
            // Mirrors GetCoursesWithHttpInfo apart from the awaited call. The filter list must be
            // kept identical in both methods, or sync and async callers would send different
            // queries for the same arguments.
            var path_ = "/ralvobex/courses";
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
            if (courseCode != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "courseCode", courseCode)); // query parameter
            if (educationOrganizationId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (academicSubjectDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "academicSubjectDescriptor", academicSubjectDescriptor)); // query parameter
            if (careerPathwayDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "careerPathwayDescriptor", careerPathwayDescriptor)); // query parameter
            if (courseDefinedByDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "courseDefinedByDescriptor", courseDefinedByDescriptor)); // query parameter
            if (courseGPAApplicabilityDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "courseGPAApplicabilityDescriptor", courseGPAApplicabilityDescriptor)); // query parameter
            if (minimumAvailableCreditTypeDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minimumAvailableCreditTypeDescriptor", minimumAvailableCreditTypeDescriptor)); // query parameter
            if (maximumAvailableCreditTypeDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maximumAvailableCreditTypeDescriptor", maximumAvailableCreditTypeDescriptor)); // query parameter
            if (courseDescription != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "courseDescription", courseDescription)); // query parameter
            if (courseTitle != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "courseTitle", courseTitle)); // query parameter
            if (dateCourseAdopted != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "dateCourseAdopted", dateCourseAdopted)); // query parameter
            if (highSchoolCourseRequirement != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "highSchoolCourseRequirement", highSchoolCourseRequirement)); // query parameter
            // As in the synchronous search, id here only filters the collection and may be left
            // null.
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (maxCompletionsForCredit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxCompletionsForCredit", maxCompletionsForCredit)); // query parameter
            if (maximumAvailableCreditConversion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maximumAvailableCreditConversion", maximumAvailableCreditConversion)); // query parameter
            if (maximumAvailableCredits != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maximumAvailableCredits", maximumAvailableCredits)); // query parameter
            if (minimumAvailableCreditConversion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minimumAvailableCreditConversion", minimumAvailableCreditConversion)); // query parameter
            if (minimumAvailableCredits != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minimumAvailableCredits", minimumAvailableCredits)); // query parameter
            if (numberOfParts != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "numberOfParts", numberOfParts)); // query parameter
            if (timeRequiredForCompletion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "timeRequiredForCompletion", timeRequiredForCompletion)); // query parameter
            if (snapshotIdentifier != null) headerParams_.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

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
                Exception exception = ExceptionFactory("GetCourses", response);
                if (exception != null) throw exception;
            }

            // Deserialized into the same list type as the synchronous search, after the awaited
            // call and the factory check.
            return new ApiResponse<List<RalvoBexCourse>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexCourse>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexCourse>)));
        }

        /// <summary>
        /// GetCoursesById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public RalvoBexCourse GetCoursesById (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // Returns the single deserialized course. For an empty body, such as a 304 reply to
             // If-None-Match that the factory lets through, the result is whatever Deserialize
             // yields for empty content.
             ApiResponse<RalvoBexCourse> localVarResponse = GetCoursesByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetCoursesById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<RalvoBexCourse> GetCoursesByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CoursesApi->GetCoursesById");

            // Shares the {id} template with delete and put. The null-id check above throws
            // ApiException with code 400 before any header or path work is done.
            var path_ = "/ralvobex/courses/{id}";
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

            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match makes the read conditional. Under HTTP rules, a server whose current
            // ETag matches may answer 304 Not Modified with no body, and the result then depends
            // on how ExceptionFactory and Deserialize treat that status and the empty content.
            if (ifNoneMatch != null) headerParams_.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // The snapshot and If-None-Match headers are independent; either may be null, and each
            // is added with Add, so an exact duplicate copied from DefaultHeader throws.
            if (snapshotIdentifier != null) headerParams_.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetCoursesById", response);
                if (exception != null) throw exception;
            }

            // Deserialized as one RalvoBexCourse, not a list. The cast throws InvalidCastException
            // only if Deserialize returns some other non-null type.
            return new ApiResponse<RalvoBexCourse>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexCourse) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexCourse)));
        }

        /// <summary>
        /// GetCoursesById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<RalvoBexCourse> GetCoursesByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // Awaits the async form and returns Data, so a null id surfaces as a faulted task
             // rather than a throw at the call.
             ApiResponse<RalvoBexCourse> localVarResponse = await GetCoursesByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetCoursesById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexCourse>> GetCoursesByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CoursesApi->GetCoursesById");

            // Same id requirement and template as the synchronous read; the exception for a null
            // id is raised when the returned task is awaited.
            var path_ = "/ralvobex/courses/{id}";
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

            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Same conditional-read header as the synchronous form, with the same dependence on
            // how a 304 reply is handled after the await.
            if (ifNoneMatch != null) headerParams_.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams_.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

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
                Exception exception = ExceptionFactory("GetCoursesById", response);
                if (exception != null) throw exception;
            }

            // Same single-object deserialization as the synchronous read, done after the awaited
            // request and the factory check.
            return new ApiResponse<RalvoBexCourse>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexCourse) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexCourse)));
        }

        /// <summary>
        /// KeyChangesCourses 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public List<TrackedChangesRalvoBexCourseKeyChange> KeyChangesCourses (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Returns only the key-change records, dropping status and headers like the other
             // plain wrappers.
             ApiResponse<List<TrackedChangesRalvoBexCourseKeyChange>> localVarResponse = KeyChangesCoursesWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// KeyChangesCourses 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<List<TrackedChangesRalvoBexCourseKeyChange>> KeyChangesCoursesWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // Like the deletes path, this path is fixed and has no template, and it takes the same
            // five paging and version arguments plus the snapshot header. Only the path segment
            // and the result type differ.
            var path_ = "/ralvobex/courses/keyChanges";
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

            // The query is built entry by entry exactly as for DeletesCourses. With only limit 10
            // given, it holds a single limit entry.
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
            if (snapshotIdentifier != null) headerParams_.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory sees the name KeyChangesCourses, so it can tell this request apart
                // from the deletes request even though their shapes match.
                Exception exception = ExceptionFactory("KeyChangesCourses", response);
                if (exception != null) throw exception;
            }

            // Deserialized into key-change records, a different element type from the deletes
            // list, so the two results cannot be mixed in one list.
            return new ApiResponse<List<TrackedChangesRalvoBexCourseKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexCourseKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexCourseKeyChange>)));
        }

        /// <summary>
        /// KeyChangesCourses 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCourseKeyChange>> KeyChangesCoursesAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Awaits the async form and unwraps Data, as the synchronous wrapper does.
             ApiResponse<List<TrackedChangesRalvoBexCourseKeyChange>> localVarResponse = await KeyChangesCoursesAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// KeyChangesCourses 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCourseKeyChange>>> KeyChangesCoursesAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // Must build the same query as KeyChangesCoursesWithHttpInfo; a parameter added to one
            // needs adding to the other.
            var path_ = "/ralvobex/courses/keyChanges";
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
            if (snapshotIdentifier != null) headerParams_.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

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
                Exception exception = ExceptionFactory("KeyChangesCourses", response);
                if (exception != null) throw exception;
            }

            // Same key-change deserialization as the synchronous form, reached only after the
            // factory has passed the response.
            return new ApiResponse<List<TrackedChangesRalvoBexCourseKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexCourseKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexCourseKeyChange>)));
        }

        /// <summary>
        /// PostCourse 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void PostCourse (RalvoBexCourse course)
        {
             // Discards the response, so success means only that no exception was thrown.
             PostCourseWithHttpInfo(course);
        }

        /// <summary>
        /// PostCourse 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> PostCourseWithHttpInfo (RalvoBexCourse course)
        {
            // verify the required parameter 'course' is set
            if (course == null)
                throw new ApiException(400, "Missing required parameter 'course' when calling CoursesApi->PostCourse");

            // No path token, so pathParams_ stays empty; the course object is the only input that
            // reaches the request.
            var path_ = "/ralvobex/courses";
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

            // course was checked non-null and its type is the model class, so it goes through
            // ApiClient.Serialize and postBody_ holds the serialized form sent as the body.
            if (course != null && course.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(course); // http body (model) parameter
            else
                postBody_ = course; // byte array

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.POST, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostCourse", response);
                if (exception != null) throw exception;
            }

            // Even if the server sends a body back, this method returns null data. Only the status
            // code and headers are kept.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PostCourse 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task PostCourseAsync (RalvoBexCourse course)
        {
             // Awaits the async post and discards the result; a null course surfaces as a faulted
             // task.
             await PostCourseAsyncWithHttpInfo(course);
        }

        /// <summary>
        /// PostCourse 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostCourseAsyncWithHttpInfo (RalvoBexCourse course)
        {
            // verify the required parameter 'course' is set
            if (course == null)
                throw new ApiException(400, "Missing required parameter 'course' when calling CoursesApi->PostCourse");

            // Same collection path and serialization as the synchronous post; only the awaited
            // CallApiAsync differs.
            var path_ = "/ralvobex/courses";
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

            // Serialization happens before the request is sent. Anything that changes the course
            // object after this line, while the call is awaited, is not part of the body.
            if (course != null && course.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(course); // http body (model) parameter
            else
                postBody_ = course; // byte array

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.POST, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostCourse", response);
                if (exception != null) throw exception;
            }

            // Same null data slot as the synchronous post, with headers converted the same way.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PutCourse 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void PutCourse (string id, RalvoBexCourse course, string ifMatch = null)
        {
             // Both id and course are required. id is checked first, so when both are null the
             // ApiException names id.
             PutCourseWithHttpInfo(id, course, ifMatch);
        }

        /// <summary>
        /// PutCourse 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> PutCourseWithHttpInfo (string id, RalvoBexCourse course, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CoursesApi->PutCourse");

            // verify the required parameter 'course' is set
            if (course == null)
                throw new ApiException(400, "Missing required parameter 'course' when calling CoursesApi->PutCourse");

            // Same {id} template as get and delete, but unlike them the PUT also carries the
            // serialized course as its body.
            var path_ = "/ralvobex/courses/{id}";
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

            // The path id and the contents of course are taken separately; nothing here compares
            // the two.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The body is set before the If-Match header is added. The order does not matter,
            // because body and headers travel together in the single CallApi below.
            if (course != null && course.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(course); // http body (model) parameter
            else
                postBody_ = course; // byte array
            // If-Match makes the replace conditional: a server that honours it rejects the PUT
            // when the stored ETag differs, so a stale copy does not overwrite a newer one.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.PUT, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutCourse", response);
                if (exception != null) throw exception;
            }

            // A successful PUT yields only status and headers; any body the server returns is
            // ignored.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PutCourse 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task PutCourseAsync (string id, RalvoBexCourse course, string ifMatch = null)
        {
             // Awaits the async put and discards the result; both null-argument exceptions come
             // through the awaited task.
             await PutCourseAsyncWithHttpInfo(id, course, ifMatch);
        }

        /// <summary>
        /// PutCourse 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutCourseAsyncWithHttpInfo (string id, RalvoBexCourse course, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CoursesApi->PutCourse");

            // verify the required parameter 'course' is set
            if (course == null)
                throw new ApiException(400, "Missing required parameter 'course' when calling CoursesApi->PutCourse");

            // Same id-then-course check order, template and body as the synchronous put.
            var path_ = "/ralvobex/courses/{id}";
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

            // As in the synchronous put, the path id is filled independently of the serialized
            // course.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (course != null && course.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(course); // http body (model) parameter
            else
                postBody_ = course; // byte array
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.PUT, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutCourse", response);
                if (exception != null) throw exception;
            }

            // Same null data slot and header conversion as the synchronous put.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
    }
}
