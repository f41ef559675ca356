/*
 * Wraps the HTTP endpoints under /ralvobex/courseTranscripts so callers can create, update, delete
 * and look up course transcripts and page through deletion and key-change records, each offered as
 * a sync and an async pair. Short wrappers call a WithHttpInfo method that checks required
 * arguments, fills path, query and header collections, adds a Bearer token when Configuration has
 * one, and passes everything to Configuration.ApiClient. Each response goes to the
 * ExceptionFactory delegate, which may throw, before headers are flattened and any body is
 * deserialized. Configuration and the factory are read on every call, so changing either affects
 * later requests.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Resources;
using RestSharp;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the course transcript endpoints
    /// </summary>
    public class CourseTranscriptsApi : ICourseTranscriptsApi, IApiAccessor
    {
        /// <summary>
        /// Placeholder hook that returns no exception for any response. Both constructors overwrite
        /// it with Configuration.DefaultExceptionFactory, so this lambda is replaced before any
        /// request method can run. If the property is later set to null, every request method skips
        /// the error check, because each one tests ExceptionFactory for null before invoking it.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="CourseTranscriptsApi"/> class.
        /// </summary>
        public CourseTranscriptsApi(string basePath)
        {
            // Builds a new Configuration object for this instance, with BasePath set to the
            // argument, rather than reusing the one that Configuration.Default returns.
            Configuration = new MelbeLix.Sdk.Client.Configuration { BasePath = basePath };
            // The default factory replaces the inline placeholder from the field initializer. It
            // is what decides, for each response, whether a request method throws.
            ExceptionFactory = MelbeLix.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CourseTranscriptsApi"/> class
        /// using the given configuration, or the default one.
        /// </summary>
        public CourseTranscriptsApi(MelbeLix.Sdk.Client.Configuration configuration = null)
        {
            // A null argument, which includes the parameterless call, falls back to whatever
            // Configuration.Default returns instead of creating a new object as the basePath
            // constructor does.
            if (configuration == null)
                Configuration = MelbeLix.Sdk.Client.Configuration.Default;
            else
                Configuration = configuration;

            // Both constructors assign this, so every instance starts with the same error handling
            // no matter how its configuration was supplied.
            ExceptionFactory = MelbeLix.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        public string GetBasePath()
        {
            // Reads the value from the RestSharp client held by Configuration.ApiClient, the same
            // ApiClient that every request method calls, rather than from Configuration.BasePath.
            return Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Sets the base path of the API client.
        /// </summary>
        [Obsolete("SetBasePath is deprecated, please do 'Configuration.ApiClient = new ApiClient(\"http://new-path\")' instead.")]
        public void SetBasePath(string basePath)
        {
        }

        /// <summary>
        /// Gets or sets the configuration object
        /// </summary>
        public MelbeLix.Sdk.Client.Configuration Configuration { get; set; }

        /// <summary>
        /// Provides a factory method hook for the creation of exceptions.
        /// </summary>
        public ExceptionFactory ExceptionFactory
        {
            get
            {
                // Only a single-target delegate is accepted, because a delegate combined with +=
                // returns only its last target's result when invoked. Each request method reads
                // this property after its request has been sent. A multicast value therefore makes
                // every API call throw InvalidOperationException at that point, after the server
                // has already received the request.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            // The setter does no validation: a multicast delegate is stored here and rejected only
            // when it is read. Null is allowed and turns off the error check in every request
            // method.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Gets the default header.
        /// </summary>
        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<string, string> DefaultHeader()
        {
            // Wraps the live Configuration.DefaultHeader dictionary in a read-only view rather
            // than copying it. Headers added later through Configuration still show up in the
            // returned object, but callers cannot change them through this view.
            return new ReadOnlyDictionary<string, string>(Configuration.DefaultHeader);
        }

        /// <summary>
        /// Adds a default header.
        /// </summary>
        [Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            // Stores the header on the Configuration object. It is then copied into the header set
            // of every later request made through this instance, and through any other API object
            // that uses the same Configuration.
            Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Flattens RestSharp response headers into a name-to-string map, the form ApiResponse
        /// takes. Every request method uses it, after the exception factory has let the response
        /// through.
        /// </summary>
        private static Dictionary<string, string> ResponseHeaders(IRestResponse response)
        {
            // ToDictionary throws ArgumentException when two headers share a name. Such a response
            // therefore makes the calling request method throw after the HTTP call has already
            // completed.
            return response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString());
        }

        /// <summary>
        /// Deletes an existing course transcript by its identifier.
        /// </summary>
        public void DeleteCourseTranscriptById(string id, string ifMatch = null)
        {
            // Discards the ApiResponse. Callers that need the status code or response headers must
            // call the WithHttpInfo variant. Failures still surface as exceptions raised inside
            // it.
            DeleteCourseTranscriptByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Deletes an existing course transcript by its identifier.
        /// </summary>
        public ApiResponse<object> DeleteCourseTranscriptByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // Rejects a null id locally with an ApiException carrying 400 before any header or URL
            // is built, so nothing is sent to the server. An empty string is not caught here and
            // goes on into the path map.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CourseTranscriptsApi->DeleteCourseTranscriptById");

            // The {id} placeholder is paired by name with the id entry added to pathParams below,
            // and both are handed to CallApi together.
            var path = "/ralvobex/courseTranscripts/{id}";
            var pathParams = new Dictionary<string, string>();
            var queryParams = new List<KeyValuePair<string, string>>();
            // Copies the configured default headers into a dictionary used only by this request,
            // so the Accept, If-Match and Authorization entries added below never reach
            // Configuration.DefaultHeader. The later additions use Add, so a default header
            // already named Accept or If-Match makes that Add throw ArgumentException.
            var headerParams = new Dictionary<string, string>(Configuration.DefaultHeader);
            var formParams = new Dictionary<string, string>();
            var fileParams = new Dictionary<string, FileParameter>();
            object postBody = null;

            // A DELETE has no body, yet a content type is still chosen from the JSON list and
            // passed to CallApi with a null postBody. Every method in this class builds its
            // request in this same shape.
            string[] contentTypes = new string[] { "application/json" };
            string contentType = Configuration.ApiClient.SelectHeaderContentType(contentTypes);

            // JSON is the only media type offered. SelectHeaderAccept may return null, and in that
            // case no Accept header is sent at all.
            string[] accepts = new string[] { "application/json" };
            string accept = Configuration.ApiClient.SelectHeaderAccept(accepts);
            if (accept != null)
                headerParams.Add("Accept", accept);

            // The guard at the top means id is non-null here. ParameterToString turns it into the
            // text stored under the name id.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id));
            // If-Match is forwarded only when the caller supplies it. When it is null, the delete
            // is sent without that header.
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch));

            // The token is read from Configuration on every call, so setting a new
            // Configuration.AccessToken takes effect on the next request without rebuilding this
            // object. Both null and empty tokens leave the header out.
            if (!string.IsNullOrEmpty(Configuration.AccessToken))
            {
                // This uses the indexer, not Add. A default Authorization header copied from
                // Configuration is therefore overwritten by the Bearer value instead of raising a
                // duplicate-key exception.
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // The result of CallApi is cast to IRestResponse so that its status code and headers
            // can be read below. This synchronous call returns only once the response is
            // available.
            var response = (IRestResponse)Configuration.ApiClient.CallApi(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);

            // The HttpStatusCode enum is cast to its number, so NoContent becomes 204. That number
            // is what ApiResponse stores.
            int statusCode = (int)response.StatusCode;

            // The factory sees the operation name and the raw response before anything is
            // returned. It alone decides whether a status counts as an error, because this method
            // never inspects statusCode itself. The getter also throws at this point if a
            // multicast delegate was assigned.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteCourseTranscriptById", response);
                if (exception != null) throw exception;
            }

            // A delete has no payload to read, so Data is null and only the status code and
            // flattened headers come back.
            return new ApiResponse<object>(statusCode, ResponseHeaders(response), null);
        }

        /// <summary>
        /// Deletes an existing course transcript by its identifier.
        /// </summary>
        public async Task DeleteCourseTranscriptByIdAsync(string id, string ifMatch = null)
        {
            // Awaits the full-info variant and drops its ApiResponse, the same way the synchronous
            // DeleteCourseTranscriptById does.
            await DeleteCourseTranscriptByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Deletes an existing course transcript by its identifier.
        /// </summary>
        public async Task<ApiResponse<object>> DeleteCourseTranscriptByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            // This is the same local null check as in the synchronous delete. Because the method
            // is async, the ApiException is not thrown at the call site. It is stored in the
            // returned Task and raised when that Task is awaited.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CourseTranscriptsApi->DeleteCourseTranscriptById");

            var path = "/ralvobex/courseTranscripts/{id}";
            var pathParams = new Dictionary<string, string>();
            var queryParams = new List<KeyValuePair<string, string>>();
            var headerParams = new Dictionary<string, string>(Configuration.DefaultHeader);
            var formParams = new Dictionary<string, string>();
            var fileParams = new Dictionary<string, FileParameter>();
            object postBody = null;

            string[] contentTypes = new string[] { "application/json" };
            string contentType = Configuration.ApiClient.SelectHeaderContentType(contentTypes);

            string[] accepts = new string[] { "application/json" };
            string accept = Configuration.ApiClient.SelectHeaderAccept(accepts);
            if (accept != null)
                headerParams.Add("Accept", accept);

            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id));
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch));

            if (!string.IsNullOrEmpty(Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // This is the only step that differs from the synchronous version: the request goes
            // through CallApiAsync and is awaited. Any change to header or parameter handling
            // above must be made in both copies, or the two variants will send different requests.
            var response = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteCourseTranscriptById", response);
                if (exception != null) throw exception;
            }

            // Returns the same status-and-headers-only response as the synchronous delete, wrapped
            // in the Task.
            return new ApiResponse<object>(statusCode, ResponseHeaders(response), null);
        }

        /// <summary>
        /// Retrieves deleted course transcripts.
        /// </summary>
        public List<TrackedChangesRalvoBexCourseTranscriptDelete> DeletesCourseTranscripts(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null)
        {
            // Returns only Data. The status code and response headers can be reached only through
            // the WithHttpInfo variant.
            return DeletesCourseTranscriptsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Retrieves deleted course transcripts.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexCourseTranscriptDelete>> DeletesCourseTranscriptsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null)
        {
            // No argument is required, so there is no null guard. A call with no arguments sends a
            // bare GET to the deletes path with an empty query.
            var path = "/ralvobex/courseTranscripts/deletes";
            var pathParams = new Dictionary<string, string>();
            var queryParams = new List<KeyValuePair<string, string>>();
            var headerParams = new Dictionary<string, string>(Configuration.DefaultHeader);
            var formParams = new Dictionary<string, string>();
            var fileParams = new Dictionary<string, FileParameter>();
            object postBody = null;

            string[] contentTypes = new string[] { "application/json" };
            string contentType = Configuration.ApiClient.SelectHeaderContentType(contentTypes);

            string[] accepts = new string[] { "application/json" };
            string accept = Configuration.ApiClient.SelectHeaderAccept(accepts);
            if (accept != null)
                headerParams.Add("Accept", accept);

            // Each nullable filter is added only when it has a value, in argument order, with an
            // empty collection-format string. For example, an offset of 100 and a limit of 50 add
            // two pairs, named offset and limit. The other three filters stay out of the query
            // entirely.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset));
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit));
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion));
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion));
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount));
            // The snapshot identifier is sent as a header, not a query pair, even though it sits
            // among the filters in the argument list. A default header with the same name would
            // make this Add throw.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier));

            if (!string.IsNullOrEmpty(Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // Issues the GET synchronously with an empty pathParams map, because this path has no
            // placeholder.
            var response = (IRestResponse)Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesCourseTranscripts", response);
                if (exception != null) throw exception;
            }

            // Deserialization runs only after the exception factory has returned null, so a
            // response the factory turns into an exception is never parsed. The cast expects
            // Deserialize to produce a List of the requested type. The ApiResponse carries the
            // status code, the flattened headers and that list.
            return new ApiResponse<List<TrackedChangesRalvoBexCourseTranscriptDelete>>(statusCode,
                ResponseHeaders(response),
                (List<TrackedChangesRalvoBexCourseTranscriptDelete>)Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexCourseTranscriptDelete>)));
        }

        /// <summary>
        /// Retrieves deleted course transcripts.
        /// </summary>
        public async Task<List<TrackedChangesRalvoBexCourseTranscriptDelete>> DeletesCourseTranscriptsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null)
        {
            // The parentheses make the await finish before .Data is read. Without them, .Data
            // would be looked up on the Task itself.
            return (await DeletesCourseTranscriptsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Retrieves deleted course transcripts.
        /// </summary>
        public async Task<ApiResponse<List<TrackedChangesRalvoBexCourseTranscriptDelete>>> DeletesCourseTranscriptsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null)
        {
            // Async copy of DeletesCourseTranscriptsWithHttpInfo. It builds the same query and
            // headers, so the two copies must be changed together whenever a filter is added or
            // removed.
            var path = "/ralvobex/courseTranscripts/deletes";
            var pathParams = new Dictionary<string, string>();
            var queryParams = new List<KeyValuePair<string, string>>();
            var headerParams = new Dictionary<string, string>(Configuration.DefaultHeader);
            var formParams = new Dictionary<string, string>();
            var fileParams = new Dictionary<string, FileParameter>();
            object postBody = null;

            string[] contentTypes = new string[] { "application/json" };
            string contentType = Configuration.ApiClient.SelectHeaderContentType(contentTypes);

            string[] accepts = new string[] { "application/json" };
            string accept = Configuration.ApiClient.SelectHeaderAccept(accepts);
            if (accept != null)
                headerParams.Add("Accept", accept);

            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset));
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit));
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion));
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion));
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount));
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier));

            if (!string.IsNullOrEmpty(Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // Awaited counterpart of the synchronous GET. It passes the same ApiClient, headers
            // and query pairs, through CallApiAsync instead of CallApi.
            var response = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesCourseTranscripts", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexCourseTranscriptDelete>>(statusCode,
                ResponseHeaders(response),
                (List<TrackedChangesRalvoBexCourseTranscriptDelete>)Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexCourseTranscriptDelete>)));
        }

        /// <summary>
        /// Retrieves specific course transcripts based on the query parameters provided.
        /// </summary>
        public List<RalvoBexCourseTranscript> GetCourseTranscripts(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string courseAttemptResultDescriptor = null, string courseCode = null, int? courseEducationOrganizationId = default, int? educationOrganizationId = default, int? schoolYear = default, string studentUniqueId = null, string termDescriptor = null, int? externalEducationOrganizationId = default, string courseRepeatCodeDescriptor = null, string attemptedCreditTypeDescriptor = null, string earnedCreditTypeDescriptor = null, string whenTakenGradeLevelDescriptor = null, string methodCreditEarnedDescriptor = null, string alternativeCourseCode = null, string alternativeCourseTitle = null, string assigningOrganizationIdentificationCode = null, double? attemptedCreditConversion = default, double? attemptedCredits = default, string courseCatalogURL = null, string courseTitle = null, double? earnedCreditConversion = default, double? earnedCredits = default, string externalEducationOrganizationNameOfInstitution = null, string finalLetterGradeEarned = null, double? finalNumericGradeEarned = default, string id = null, string snapshotIdentifier = null)
        {
            // Forwards all thirty-two arguments by position to the WithHttpInfo variant, so their
            // order here must match that signature exactly. Two neighbouring arguments of the same
            // type swapped in this list would still compile and would silently filter on the wrong
            // field.
            return GetCourseTranscriptsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, courseAttemptResultDescriptor, courseCode, courseEducationOrganizationId, educationOrganizationId, schoolYear, studentUniqueId, termDescriptor, externalEducationOrganizationId, courseRepeatCodeDescriptor, attemptedCreditTypeDescriptor, earnedCreditTypeDescriptor, whenTakenGradeLevelDescriptor, methodCreditEarnedDescriptor, alternativeCourseCode, alternativeCourseTitle, assigningOrganizationIdentificationCode, attemptedCreditConversion, attemptedCredits, courseCatalogURL, courseTitle, earnedCreditConversion, earnedCredits, externalEducationOrganizationNameOfInstitution, finalLetterGradeEarned, finalNumericGradeEarned, id, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Retrieves specific course transcripts based on the query parameters provided.
        /// </summary>
        public ApiResponse<List<RalvoBexCourseTranscript>> GetCourseTranscriptsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string courseAttemptResultDescriptor = null, string courseCode = null, int? courseEducationOrganizationId = default, int? educationOrganizationId = default, int? schoolYear = default, string studentUniqueId = null, string termDescriptor = null, int? externalEducationOrganizationId = default, string courseRepeatCodeDescriptor = null, string attemptedCreditTypeDescriptor = null, string earnedCreditTypeDescriptor = null, string whenTakenGradeLevelDescriptor = null, string methodCreditEarnedDescriptor = null, string alternativeCourseCode = null, string alternativeCourseTitle = null, string assigningOrganizationIdentificationCode = null, double? attemptedCreditConversion = default, double? attemptedCredits = default, string courseCatalogURL = null, string courseTitle = null, double? earnedCreditConversion = default, double? earnedCredits = default, string externalEducationOrganizationNameOfInstitution = null, string finalLetterGradeEarned = null, double? finalNumericGradeEarned = default, string id = null, string snapshotIdentifier = null)
        {
            // This is the collection path that PostCourseTranscript writes to. Here it is read
            // with GET, and most fields of the transcript model can be given as filters.
            var path = "/ralvobex/courseTranscripts";
            var pathParams = new Dictionary<string, string>();
            var queryParams = new List<KeyValuePair<string, string>>();
            var headerParams = new Dictionary<string, string>(Configuration.DefaultHeader);
            var formParams = new Dictionary<string, string>();
            var fileParams = new Dictionary<string, FileParameter>();
            object postBody = null;

            string[] contentTypes = new string[] { "application/json" };
            string contentType = Configuration.ApiClient.SelectHeaderContentType(contentTypes);

            string[] accepts = new string[] { "application/json" };
            string accept = Configuration.ApiClient.SelectHeaderAccept(accepts);
            if (accept != null)
                headerParams.Add("Accept", accept);

            // The paging and change-version arguments come first and are encoded the same way as
            // in the deletes and key-change queries, so one caller can reuse the same paging
            // values across all three endpoints.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset));
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit));
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion));
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion));
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount));
            // Every remaining filter follows one rule: only non-null values become query pairs. A
            // courseCode set to an empty string still adds a courseCode pair, whereas null adds
            // nothing and leaves that field unfiltered.
            if (courseAttemptResultDescriptor != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "courseAttemptResultDescriptor", courseAttemptResultDescriptor));
            if (courseCode != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "courseCode", courseCode));
            if (courseEducationOrganizationId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "courseEducationOrganizationId", courseEducationOrganizationId));
            if (educationOrganizationId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId));
            if (schoolYear != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolYear", schoolYear));
            if (studentUniqueId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId));
            if (termDescriptor != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "termDescriptor", termDescriptor));
            if (externalEducationOrganizationId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "externalEducationOrganizationId", externalEducationOrganizationId));
            if (courseRepeatCodeDescriptor != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "courseRepeatCodeDescriptor", courseRepeatCodeDescriptor));
            if (attemptedCreditTypeDescriptor != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "attemptedCreditTypeDescriptor", attemptedCreditTypeDescriptor));
            if (earnedCreditTypeDescriptor != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "earnedCreditTypeDescriptor", earnedCreditTypeDescriptor));
            if (whenTakenGradeLevelDescriptor != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "whenTakenGradeLevelDescriptor", whenTakenGradeLevelDescriptor));
            if (methodCreditEarnedDescriptor != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "methodCreditEarnedDescriptor", methodCreditEarnedDescriptor));
            if (alternativeCourseCode != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "alternativeCourseCode", alternativeCourseCode));
            if (alternativeCourseTitle != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "alternativeCourseTitle", alternativeCourseTitle));
            if (assigningOrganizationIdentificationCode != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "assigningOrganizationIdentificationCode", assigningOrganizationIdentificationCode));
            // The double filters are turned into text by ParameterToKeyValuePairs. How their
            // decimals are written depends on that method, not on this code.
            if (attemptedCreditConversion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "attemptedCreditConversion", attemptedCreditConversion));
            if (attemptedCredits != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "attemptedCredits", attemptedCredits));
            if (courseCatalogURL != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "courseCatalogURL", courseCatalogURL));
            if (courseTitle != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "courseTitle", courseTitle));
            if (earnedCreditConversion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "earnedCreditConversion", earnedCreditConversion));
            if (earnedCredits != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "earnedCredits", earnedCredits));
            if (externalEducationOrganizationNameOfInstitution != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "externalEducationOrganizationNameOfInstitution", externalEducationOrganizationNameOfInstitution));
            if (finalLetterGradeEarned != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "finalLetterGradeEarned", finalLetterGradeEarned));
            if (finalNumericGradeEarned != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "finalNumericGradeEarned", finalNumericGradeEarned));
            // Here id is an ordinary query filter, not a path segment as in the by-id methods. A
            // null id simply leaves the search unrestricted on that field.
            if (id != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id));
            // As in the other reads, the snapshot identifier goes into a header. Besides Accept
            // and Authorization, it is the only header this method adds.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier));

            if (!string.IsNullOrEmpty(Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // All the query pairs gathered above go out with this single synchronous GET, and
            // pathParams stays empty.
            var response = (IRestResponse)Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetCourseTranscripts", response);
                if (exception != null) throw exception;
            }

            // The body is turned into a List of RalvoBexCourseTranscript only after the factory
            // has let the response through. Status code and headers travel alongside it in the
            // ApiResponse.
            return new ApiResponse<List<RalvoBexCourseTranscript>>(statusCode,
                ResponseHeaders(response),
                (List<RalvoBexCourseTranscript>)Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexCourseTranscript>)));
        }

        /// <summary>
        /// Retrieves specific course transcripts based on the query parameters provided.
        /// </summary>
        public async Task<List<RalvoBexCourseTranscript>> GetCourseTranscriptsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string courseAttemptResultDescriptor = null, string courseCode = null, int? courseEducationOrganizationId = default, int? educationOrganizationId = default, int? schoolYear = default, string studentUniqueId = null, string termDescriptor = null, int? externalEducationOrganizationId = default, string courseRepeatCodeDescriptor = null, string attemptedCreditTypeDescriptor = null, string earnedCreditTypeDescriptor = null, string whenTakenGradeLevelDescriptor = null, string methodCreditEarnedDescriptor = null, string alternativeCourseCode = null, string alternativeCourseTitle = null, string assigningOrganizationIdentificationCode = null, double? attemptedCreditConversion = default, double? attemptedCredits = default, string courseCatalogURL = null, string courseTitle = null, double? earnedCreditConversion = default, double? earnedCredits = default, string externalEducationOrganizationNameOfInstitution = null, string finalLetterGradeEarned = null, double? finalNumericGradeEarned = default, string id = null, string snapshotIdentifier = null)
        {
            // Awaits the async full-info variant and unwraps Data. It passes the same thirty-two
            // arguments in the same order as the synchronous wrapper.
            return (await GetCourseTranscriptsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, courseAttemptResultDescriptor, courseCode, courseEducationOrganizationId, educationOrganizationId, schoolYear, studentUniqueId, termDescriptor, externalEducationOrganizationId, courseRepeatCodeDescriptor, attemptedCreditTypeDescriptor, earnedCreditTypeDescriptor, whenTakenGradeLevelDescriptor, methodCreditEarnedDescriptor, alternativeCourseCode, alternativeCourseTitle, assigningOrganizationIdentificationCode, attemptedCreditConversion, attemptedCredits, courseCatalogURL, courseTitle, earnedCreditConversion, earnedCredits, externalEducationOrganizationNameOfInstitution, finalLetterGradeEarned, finalNumericGradeEarned, id, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Retrieves specific course transcripts based on the query parameters provided.
        /// </summary>
        public async Task<ApiResponse<List<RalvoBexCourseTranscript>>> GetCourseTranscriptsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string courseAttemptResultDescriptor = null, string courseCode = null, int? courseEducationOrganizationId = default, int? educationOrganizationId = default, int? schoolYear = default, string studentUniqueId = null, string termDescriptor = null, int? externalEducationOrganizationId = default, string courseRepeatCodeDescriptor = null, string attemptedCreditTypeDescriptor = null, string earnedCreditTypeDescriptor = null, string whenTakenGradeLevelDescriptor = null, string methodCreditEarnedDescriptor = null, string alternativeCourseCode = null, string alternativeCourseTitle = null, string assigningOrganizationIdentificationCode = null, double? attemptedCreditConversion = default, double? attemptedCredits = default, string courseCatalogURL = null, string courseTitle = null, double? earnedCreditConversion = default, double? earnedCredits = default, string externalEducationOrganizationNameOfInstitution = null, string finalLetterGradeEarned = null, double? finalNumericGradeEarned = default, string id = null, string snapshotIdentifier = null)
        {
            // Async duplicate of GetCourseTranscriptsWithHttpInfo. Its thirty-one query lines and
            // the snapshot header must be edited together with the synchronous copy.
            var path = "/ralvobex/courseTranscripts";
            var pathParams = new Dictionary<string, string>();
            var queryParams = new List<KeyValuePair<string, string>>();
            var headerParams = new Dictionary<string, string>(Configuration.DefaultHeader);
            var formParams = new Dictionary<string, string>();
            var fileParams = new Dictionary<string, FileParameter>();
            object postBody = null;

            string[] contentTypes = new string[] { "application/json" };
            string contentType = Configuration.ApiClient.SelectHeaderContentType(contentTypes);

            string[] accepts = new string[] { "application/json" };
            string accept = Configuration.ApiClient.SelectHeaderAccept(accepts);
            if (accept != null)
                headerParams.Add("Accept", accept);

            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset));
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit));
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion));
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion));
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount));
            if (courseAttemptResultDescriptor != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "courseAttemptResultDescriptor", courseAttemptResultDescriptor));
            if (courseCode != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "courseCode", courseCode));
            if (courseEducationOrganizationId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "courseEducationOrganizationId", courseEducationOrganizationId));
            if (educationOrganizationId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId));
            if (schoolYear != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolYear", schoolYear));
            if (studentUniqueId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId));
            if (termDescriptor != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "termDescriptor", termDescriptor));
            if (externalEducationOrganizationId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "externalEducationOrganizationId", externalEducationOrganizationId));
            if (courseRepeatCodeDescriptor != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "courseRepeatCodeDescriptor", courseRepeatCodeDescriptor));
            if (attemptedCreditTypeDescriptor != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "attemptedCreditTypeDescriptor", attemptedCreditTypeDescriptor));
            if (earnedCreditTypeDescriptor != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "earnedCreditTypeDescriptor", earnedCreditTypeDescriptor));
            if (whenTakenGradeLevelDescriptor != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "whenTakenGradeLevelDescriptor", whenTakenGradeLevelDescriptor));
            if (methodCreditEarnedDescriptor != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "methodCreditEarnedDescriptor", methodCreditEarnedDescriptor));
            if (alternativeCourseCode != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "alternativeCourseCode", alternativeCourseCode));
            if (alternativeCourseTitle != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "alternativeCourseTitle", alternativeCourseTitle));
            if (assigningOrganizationIdentificationCode != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "assigningOrganizationIdentificationCode", assigningOrganizationIdentificationCode));
            if (attemptedCreditConversion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "attemptedCreditConversion", attemptedCreditConversion));
            if (attemptedCredits != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "attemptedCredits", attemptedCredits));
            if (courseCatalogURL != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "courseCatalogURL", courseCatalogURL));
            if (courseTitle != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "courseTitle", courseTitle));
            if (earnedCreditConversion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "earnedCreditConversion", earnedCreditConversion));
            if (earnedCredits != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "earnedCredits", earnedCredits));
            if (externalEducationOrganizationNameOfInstitution != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "externalEducationOrganizationNameOfInstitution", externalEducationOrganizationNameOfInstitution));
            if (finalLetterGradeEarned != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "finalLetterGradeEarned", finalLetterGradeEarned));
            if (finalNumericGradeEarned != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "finalNumericGradeEarned", finalNumericGradeEarned));
            if (id != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id));
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier));

            if (!string.IsNullOrEmpty(Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // Awaits CallApiAsync with the same inputs the synchronous search sends. Exceptions
            // from the factory reach the caller when the returned Task is awaited.
            var response = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetCourseTranscripts", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<RalvoBexCourseTranscript>>(statusCode,
                ResponseHeaders(response),
                (List<RalvoBexCourseTranscript>)Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexCourseTranscript>)));
        }

        /// <summary>
        /// Retrieves a specific course transcript based on the identifier.
        /// </summary>
        public RalvoBexCourseTranscript GetCourseTranscriptsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // Returns only the transcript object, without status or headers. Use the WithHttpInfo
            // variant to see those.
            return GetCourseTranscriptsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Retrieves a specific course transcript based on the identifier.
        /// </summary>
        public ApiResponse<RalvoBexCourseTranscript> GetCourseTranscriptsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // The id is required because it becomes part of the URL path. A null id is rejected
            // locally with an ApiException carrying 400.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CourseTranscriptsApi->GetCourseTranscriptsById");

            var path = "/ralvobex/courseTranscripts/{id}";
            var pathParams = new Dictionary<string, string>();
            var queryParams = new List<KeyValuePair<string, string>>();
            var headerParams = new Dictionary<string, string>(Configuration.DefaultHeader);
            var formParams = new Dictionary<string, string>();
            var fileParams = new Dictionary<string, FileParameter>();
            object postBody = null;

            string[] contentTypes = new string[] { "application/json" };
            string contentType = Configuration.ApiClient.SelectHeaderContentType(contentTypes);

            string[] accepts = new string[] { "application/json" };
            string accept = Configuration.ApiClient.SelectHeaderAccept(accepts);
            if (accept != null)
                headerParams.Add("Accept", accept);

            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id));
            // When supplied, If-None-Match is forwarded as given. Whatever status the server
            // returns is still handed to the exception factory and, unless turned into an
            // exception, on to Deserialize.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch));
            // The snapshot header is added after If-None-Match. Both use Add, so if either name is
            // already among the default headers, Add throws ArgumentException.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier));

            if (!string.IsNullOrEmpty(Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            var response = (IRestResponse)Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetCourseTranscriptsById", response);
                if (exception != null) throw exception;
            }

            // Deserializes the body into a single RalvoBexCourseTranscript rather than a list,
            // unlike the collection search.
            return new ApiResponse<RalvoBexCourseTranscript>(statusCode,
                ResponseHeaders(response),
                (RalvoBexCourseTranscript)Configuration.ApiClient.Deserialize(response, typeof(RalvoBexCourseTranscript)));
        }

        /// <summary>
        /// Retrieves a specific course transcript based on the identifier.
        /// </summary>
        public async Task<RalvoBexCourseTranscript> GetCourseTranscriptsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // Async wrapper that awaits the full-info call and then returns only the transcript,
            // discarding the ApiResponse.
            return (await GetCourseTranscriptsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Retrieves a specific course transcript based on the identifier.
        /// </summary>
        public async Task<ApiResponse<RalvoBexCourseTranscript>> GetCourseTranscriptsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // The ApiException for a missing id is raised when the returned Task is awaited, not
            // at the moment the method is called.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CourseTranscriptsApi->GetCourseTranscriptsById");

            var path = "/ralvobex/courseTranscripts/{id}";
            var pathParams = new Dictionary<string, string>();
            var queryParams = new List<KeyValuePair<string, string>>();
            var headerParams = new Dictionary<string, string>(Configuration.DefaultHeader);
            var formParams = new Dictionary<string, string>();
            var fileParams = new Dictionary<string, FileParameter>();
            object postBody = null;

            string[] contentTypes = new string[] { "application/json" };
            string contentType = Configuration.ApiClient.SelectHeaderContentType(contentTypes);

            string[] accepts = new string[] { "application/json" };
            string accept = Configuration.ApiClient.SelectHeaderAccept(accepts);
            if (accept != null)
                headerParams.Add("Accept", accept);

            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id));
            // The headers are added in the same order as in the synchronous by-id read. Both
            // methods therefore build the same header set for the same arguments.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch));
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier));

            if (!string.IsNullOrEmpty(Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            var response = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetCourseTranscriptsById", response);
                if (exception != null) throw exception;
            }

            // The same single-object conversion as the synchronous version, delivered through the
            // awaited Task.
            return new ApiResponse<RalvoBexCourseTranscript>(statusCode,
                ResponseHeaders(response),
                (RalvoBexCourseTranscript)Configuration.ApiClient.Deserialize(response, typeof(RalvoBexCourseTranscript)));
        }

        /// <summary>
        /// Retrieves course transcripts whose key values changed.
        /// </summary>
        public List<TrackedChangesRalvoBexCourseTranscriptKeyChange> KeyChangesCourseTranscripts(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null)
        {
            // Returns only the key-change list, discarding the status code and headers.
            return KeyChangesCourseTranscriptsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Retrieves course transcripts whose key values changed.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexCourseTranscriptKeyChange>> KeyChangesCourseTranscriptsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null)
        {
            // Takes the same paging and change-version parameters as the deletes endpoint. It
            // differs from it only in path, the operation name passed to the factory, and the
            // result type.
            var path = "/ralvobex/courseTranscripts/keyChanges";
            var pathParams = new Dictionary<string, string>();
            var queryParams = new List<KeyValuePair<string, string>>();
            var headerParams = new Dictionary<string, string>(Configuration.DefaultHeader);
            var formParams = new Dictionary<string, string>();
            var fileParams = new Dictionary<string, FileParameter>();
            object postBody = null;

            string[] contentTypes = new string[] { "application/json" };
            string contentType = Configuration.ApiClient.SelectHeaderContentType(contentTypes);

            string[] accepts = new string[] { "application/json" };
            string accept = Configuration.ApiClient.SelectHeaderAccept(accepts);
            if (accept != null)
                headerParams.Add("Accept", accept);

            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset));
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit));
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion));
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion));
            // totalCount is a bool?, so an explicit false is still sent, while null leaves the
            // parameter out.
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount));
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier));

            if (!string.IsNullOrEmpty(Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            var response = (IRestResponse)Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesCourseTranscripts", response);
                if (exception != null) throw exception;
            }

            // Parses the body as a List of TrackedChangesRalvoBexCourseTranscriptKeyChange once
            // the factory has let the response through.
            return new ApiResponse<List<TrackedChangesRalvoBexCourseTranscriptKeyChange>>(statusCode,
                ResponseHeaders(response),
                (List<TrackedChangesRalvoBexCourseTranscriptKeyChange>)Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexCourseTranscriptKeyChange>)));
        }

        /// <summary>
        /// Retrieves course transcripts whose key values changed.
        /// </summary>
        public async Task<List<TrackedChangesRalvoBexCourseTranscriptKeyChange>> KeyChangesCourseTranscriptsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null)
        {
            // Awaits the async key-change query and unwraps its list.
            return (await KeyChangesCourseTranscriptsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Retrieves course transcripts whose key values changed.
        /// </summary>
        public async Task<ApiResponse<List<TrackedChangesRalvoBexCourseTranscriptKeyChange>>> KeyChangesCourseTranscriptsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null)
        {
            // Async twin of KeyChangesCourseTranscriptsWithHttpInfo. It builds the path, query and
            // headers the same way, so the two must change together.
            var path = "/ralvobex/courseTranscripts/keyChanges";
            var pathParams = new Dictionary<string, string>();
            var queryParams = new List<KeyValuePair<string, string>>();
            var headerParams = new Dictionary<string, string>(Configuration.DefaultHeader);
            var formParams = new Dictionary<string, string>();
            var fileParams = new Dictionary<string, FileParameter>();
            object postBody = null;

            string[] contentTypes = new string[] { "application/json" };
            string contentType = Configuration.ApiClient.SelectHeaderContentType(contentTypes);

            string[] accepts = new string[] { "application/json" };
            string accept = Configuration.ApiClient.SelectHeaderAccept(accepts);
            if (accept != null)
                headerParams.Add("Accept", accept);

            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset));
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit));
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion));
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion));
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount));
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier));

            if (!string.IsNullOrEmpty(Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            var response = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesCourseTranscripts", response);
                if (exception != null) throw exception;
            }

            // Once the awaited request completes, returns the list together with the status code
            // and flattened headers.
            return new ApiResponse<List<TrackedChangesRalvoBexCourseTranscriptKeyChange>>(statusCode,
                ResponseHeaders(response),
                (List<TrackedChangesRalvoBexCourseTranscriptKeyChange>)Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexCourseTranscriptKeyChange>)));
        }

        /// <summary>
        /// Creates or updates a course transcript.
        /// </summary>
        public void PostCourseTranscript(RalvoBexCourseTranscript courseTranscript)
        {
            // No payload comes back here, so the wrapper just discards the status-only
            // ApiResponse.
            PostCourseTranscriptWithHttpInfo(courseTranscript);
        }

        /// <summary>
        /// Creates or updates a course transcript.
        /// </summary>
        public ApiResponse<object> PostCourseTranscriptWithHttpInfo(RalvoBexCourseTranscript courseTranscript)
        {
            // The transcript is the whole request body, so a null argument is refused locally with
            // a 400 ApiException before serialization is tried.
            if (courseTranscript == null)
                throw new ApiException(400, "Missing required parameter 'courseTranscript' when calling CourseTranscriptsApi->PostCourseTranscript");

            // Posts to the collection path with no id in the URL. Anything that identifies the
            // record has to travel inside the serialized body.
            var path = "/ralvobex/courseTranscripts";
            var pathParams = new Dictionary<string, string>();
            var queryParams = new List<KeyValuePair<string, string>>();
            var headerParams = new Dictionary<string, string>(Configuration.DefaultHeader);
            var formParams = new Dictionary<string, string>();
            var fileParams = new Dictionary<string, FileParameter>();
            object postBody = null;

            string[] contentTypes = new string[] { "application/json" };
            string contentType = Configuration.ApiClient.SelectHeaderContentType(contentTypes);

            string[] accepts = new string[] { "application/json" };
            string accept = Configuration.ApiClient.SelectHeaderAccept(accepts);
            if (accept != null)
                headerParams.Add("Accept", accept);

            // A byte array would be sent unchanged, while any other object is serialized first;
            // RalvoBexCourseTranscript is never a byte array, so this branch always serializes.
            if (courseTranscript != null && courseTranscript.GetType() != typeof(byte[]))
            {
                postBody = Configuration.ApiClient.Serialize(courseTranscript);
            }
            else
            {
                postBody = courseTranscript;
            }

            if (!string.IsNullOrEmpty(Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // The serialized transcript goes out as postBody with the JSON content type chosen
            // above. formParams and fileParams stay empty, so CallApi receives no form data.
            var response = (IRestResponse)Configuration.ApiClient.CallApi(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostCourseTranscript", response);
                if (exception != null) throw exception;
            }

            // As with delete, no body is read back: Data is null, and only the status code and
            // headers are kept.
            return new ApiResponse<object>(statusCode, ResponseHeaders(response), null);
        }

        /// <summary>
        /// Creates or updates a course transcript.
        /// </summary>
        public async Task PostCourseTranscriptAsync(RalvoBexCourseTranscript courseTranscript)
        {
            // Awaits the async post and drops its ApiResponse.
            await PostCourseTranscriptAsyncWithHttpInfo(courseTranscript);
        }

        /// <summary>
        /// Creates or updates a course transcript.
        /// </summary>
        public async Task<ApiResponse<object>> PostCourseTranscriptAsyncWithHttpInfo(RalvoBexCourseTranscript courseTranscript)
        {
            // The same null check as the synchronous post. In this async method, the ApiException
            // reaches the caller through the awaited Task.
            if (courseTranscript == null)
                throw new ApiException(400, "Missing required parameter 'courseTranscript' when calling CourseTranscriptsApi->PostCourseTranscript");

            var path = "/ralvobex/courseTranscripts";
            var pathParams = new Dictionary<string, string>();
            var queryParams = new List<KeyValuePair<string, string>>();
            var headerParams = new Dictionary<string, string>(Configuration.DefaultHeader);
            var formParams = new Dictionary<string, string>();
            var fileParams = new Dictionary<string, FileParameter>();
            object postBody = null;

            string[] contentTypes = new string[] { "application/json" };
            string contentType = Configuration.ApiClient.SelectHeaderContentType(contentTypes);

            string[] accepts = new string[] { "application/json" };
            string accept = Configuration.ApiClient.SelectHeaderAccept(accepts);
            if (accept != null)
                headerParams.Add("Accept", accept);

            // The body is chosen the same way as in the synchronous post, so the transcript is
            // serialized through Configuration.ApiClient before it is sent.
            if (courseTranscript != null && courseTranscript.GetType() != typeof(byte[]))
            {
                postBody = Configuration.ApiClient.Serialize(courseTranscript);
            }
            else
            {
                postBody = courseTranscript;
            }

            if (!string.IsNullOrEmpty(Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // The serialized body is sent with POST through CallApiAsync and awaited.
            var response = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostCourseTranscript", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<object>(statusCode, ResponseHeaders(response), null);
        }

        /// <summary>
        /// Updates a course transcript based on the resource identifier.
        /// </summary>
        public void PutCourseTranscript(string id, RalvoBexCourseTranscript courseTranscript, string ifMatch = null)
        {
            // Synchronous update wrapper that discards the status-only result.
            PutCourseTranscriptWithHttpInfo(id, courseTranscript, ifMatch);
        }

        /// <summary>
        /// Updates a course transcript based on the resource identifier.
        /// </summary>
        public ApiResponse<object> PutCourseTranscriptWithHttpInfo(string id, RalvoBexCourseTranscript courseTranscript, string ifMatch = null)
        {
            // The checks run in order, so when both id and the transcript are null, the exception
            // names id.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CourseTranscriptsApi->PutCourseTranscript");
            // PUT needs a body as well. A non-null id with a null transcript fails here, before
            // any request is made.
            if (courseTranscript == null)
                throw new ApiException(400, "Missing required parameter 'courseTranscript' when calling CourseTranscriptsApi->PutCourseTranscript");

            var path = "/ralvobex/courseTranscripts/{id}";
            var pathParams = new Dictionary<string, string>();
            var queryParams = new List<KeyValuePair<string, string>>();
            var headerParams = new Dictionary<string, string>(Configuration.DefaultHeader);
            var formParams = new Dictionary<string, string>();
            var fileParams = new Dictionary<string, FileParameter>();
            object postBody = null;

            string[] contentTypes = new string[] { "application/json" };
            string contentType = Configuration.ApiClient.SelectHeaderContentType(contentTypes);

            string[] accepts = new string[] { "application/json" };
            string accept = Configuration.ApiClient.SelectHeaderAccept(accepts);
            if (accept != null)
                headerParams.Add("Accept", accept);

            // Unlike the post, the record to update is named by the {id} path segment, and the
            // serialized transcript becomes the body.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id));
            // If-Match is optional. Without it, the update is sent with no conditional header.
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch));
            // The body is built after the path value and headers and before the token is added.
            // All of them only need to be in place before CallApi runs.
            if (courseTranscript != null && courseTranscript.GetType() != typeof(byte[]))
            {
                postBody = Configuration.ApiClient.Serialize(courseTranscript);
            }
            else
            {
                postBody = courseTranscript;
            }

            if (!string.IsNullOrEmpty(Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // Sends a PUT with both a filled pathParams map and a body. Update is the only
            // operation in this class that sends both.
            var response = (IRestResponse)Configuration.ApiClient.CallApi(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutCourseTranscript", response);
                if (exception != null) throw exception;
            }

            // Like post and delete, the update returns no Data, only the status code and headers.
            return new ApiResponse<object>(statusCode, ResponseHeaders(response), null);
        }

        /// <summary>
        /// Updates a course transcript based on the resource identifier.
        /// </summary>
        public async Task PutCourseTranscriptAsync(string id, RalvoBexCourseTranscript courseTranscript, string ifMatch = null)
        {
            // Awaits the async update and discards its ApiResponse.
            await PutCourseTranscriptAsyncWithHttpInfo(id, courseTranscript, ifMatch);
        }

        /// <summary>
        /// Updates a course transcript based on the resource identifier.
        /// </summary>
        public async Task<ApiResponse<object>> PutCourseTranscriptAsyncWithHttpInfo(string id, RalvoBexCourseTranscript courseTranscript, string ifMatch = null)
        {
            // The null checks run in the same order as in the synchronous update, so a missing id
            // is reported before a missing transcript, through the awaited Task.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CourseTranscriptsApi->PutCourseTranscript");
            if (courseTranscript == null)
                throw new ApiException(400, "Missing required parameter 'courseTranscript' when calling CourseTranscriptsApi->PutCourseTranscript");

            var path = "/ralvobex/courseTranscripts/{id}";
            var pathParams = new Dictionary<string, string>();
            var queryParams = new List<KeyValuePair<string, string>>();
            var headerParams = new Dictionary<string, string>(Configuration.DefaultHeader);
            var formParams = new Dictionary<string, string>();
            var fileParams = new Dictionary<string, FileParameter>();
            object postBody = null;

            string[] contentTypes = new string[] { "application/json" };
            string contentType = Configuration.ApiClient.SelectHeaderContentType(contentTypes);

            string[] accepts = new string[] { "application/json" };
            string accept = Configuration.ApiClient.SelectHeaderAccept(accepts);
            if (accept != null)
                headerParams.Add("Accept", accept);

            // The path segment and the optional If-Match header are built exactly as in
            // PutCourseTranscriptWithHttpInfo.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id));
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch));
            if (courseTranscript != null && courseTranscript.GetType() != typeof(byte[]))
            {
                postBody = Configuration.ApiClient.Serialize(courseTranscript);
            }
            else
            {
                postBody = courseTranscript;
            }

            if (!string.IsNullOrEmpty(Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // Awaited PUT that carries the id path value, the headers and the serialized body.
            var response = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutCourseTranscript", response);
                if (exception != null) throw exception;
            }

            // Result of the async update: the status code and flattened headers, with Data left
            // null.
            return new ApiResponse<object>(statusCode, ResponseHeaders(response), null);
        }
    }
}
