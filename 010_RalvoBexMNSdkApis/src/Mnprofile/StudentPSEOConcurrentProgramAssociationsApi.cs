/*
 * Wraps the HTTP endpoints under /MN/studentPSEOConcurrentProgramAssociations so callers can list
 * associations, fetch one by id, create, replace and delete them, and read the deletes and
 * keyChanges feeds. Each public operation is a thin sync or async wrapper over a WithHttpInfo
 * method. That method checks required arguments, builds path, query and header collections, and
 * passes them to Configuration.ApiClient.CallApi or CallApiAsync. Every request starts from a
 * fresh copy of Configuration.DefaultHeader, adds Accept and any optional headers, and adds a
 * Bearer Authorization header when Configuration.AccessToken is non-empty. ExceptionFactory then
 * inspects the raw response and may turn it into a thrown exception; otherwise the status code,
 * response headers and, for GETs, the deserialized body are wrapped in an ApiResponse.
 * Configuration and ExceptionFactory are the only state shared across calls, so changing either
 * affects every later request.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;
using RestSharp;

namespace RalvoBex.MN.Sdk.Apis.Mnprofile
{
    /// <summary>
    /// Client for the studentPSEOConcurrentProgramAssociations endpoints (/MN/studentPSEOConcurrentProgramAssociations). Every operation comes in four forms: plain and
    /// WithHttpInfo, each sync and async.
    /// </summary>
    public class StudentPSEOConcurrentProgramAssociationsApi : IStudentPSEOConcurrentProgramAssociationsApi, IApiAccessor
    {
        /// <summary>
        /// Creates a new Configuration and sets only BasePath on it, so this client does not use
        /// Configuration.Default. The exception factory is set to the library default, replacing
        /// the field initializer's lambda, which returns null.
        /// </summary>
        public StudentPSEOConcurrentProgramAssociationsApi(String basePath)
        {
            this.Configuration = new Configuration { BasePath = basePath };
            // Without this assignment the field's initial lambda would return null for every
            // response, and no status code would ever be turned into an exception by the request
            // methods in this class.
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// With no argument or a null one, the client falls back to Configuration.Default. A
        /// configuration that is passed in is used by reference, so AddDefaultHeader calls made
        /// through this client change that same object, and so does any code outside that holds it.
        /// </summary>
        public StudentPSEOConcurrentProgramAssociationsApi(Configuration configuration = null)
        {
            this.Configuration = configuration ?? RalvoBex.MN.Sdk.Client.Configuration.Default;
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Reads the value from Configuration.ApiClient.RestClient.BaseUrl rather than from a
        /// BasePath property. A null ApiClient, RestClient or BaseUrl surfaces here as a
        /// NullReferenceException.
        /// </summary>
        public String GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Every request method reads ApiClient, DefaultHeader and AccessToken from this property
        /// when it runs, not when the client is built. Replacing the Configuration therefore
        /// redirects later calls, and setting it to null makes each request fail with a
        /// NullReferenceException once it reaches the header copy.
        /// </summary>
        public Configuration Configuration { get; set; }

        /// <summary>
        /// Backing field for ExceptionFactory. Its initial lambda returns null for any response,
        /// meaning no exception; both constructors replace it right away with the library default.
        /// </summary>
        private RalvoBex.MN.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Each request reads this getter twice, once for the null test and once to invoke the
        /// delegate, so the multicast check below runs on both reads.
        /// </summary>
        public RalvoBex.MN.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // A delegate built with += has more than one entry in its invocation list.
                // Invoking a multicast delegate yields only the last handler's result, so the
                // getter rejects it, and every request throws InvalidOperationException until a
                // single delegate or null is set.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                return _exceptionFactory;
            }
            // Null is accepted. Every request method then skips the exception step and returns an
            // ApiResponse for any status code, including 4xx and 5xx codes.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// ReadOnlyDictionary wraps Configuration.DefaultHeader instead of copying it. Callers see
        /// later AddDefaultHeader changes through the returned object but cannot add or remove
        /// entries through it.
        /// </summary>
        public IDictionary<String, String> DefaultHeader()
        {
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Writes into the Configuration itself, so the header is copied into every later request
        /// from this client and from any other client built on the same Configuration object.
        /// </summary>
        public void AddDefaultHeader(string key, string value)
        {
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Drops the ApiResponse. Failures still reach the caller as exceptions: the ApiException
        /// for a null id, or whatever ExceptionFactory builds from the response.
        /// </summary>
        public void DeletestudentPSEOConcurrentProgramAssociationById(string id, string ifMatch = null)
        {
            DeletestudentPSEOConcurrentProgramAssociationByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Awaits the async WithHttpInfo form and drops its result. Exceptions come out of the
        /// awaited task, as they do for the other async wrappers here.
        /// </summary>
        public async System.Threading.Tasks.Task DeletestudentPSEOConcurrentProgramAssociationByIdAsync(string id, string ifMatch = null)
        {
            await DeletestudentPSEOConcurrentProgramAssociationByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Sends DELETE to the {id} path and returns only the status code and headers. Data is
        /// always null, because this method never deserializes a response body.
        /// </summary>
        public ApiResponse<Object> DeletestudentPSEOConcurrentProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // The id is checked before any request is built, so a null id never reaches CallApi.
            // An empty string passes this test and is not rejected here.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentPSEOConcurrentProgramAssociationsApi->DeletestudentPSEOConcurrentProgramAssociationById");

            // The {id} placeholder is matched by the pathParams entry added below under the key
            // id. Renaming either one breaks the match.
            var path = "/MN/studentPSEOConcurrentProgramAssociations/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copies the configured default headers into a new dictionary. Accept, If-Match and
            // Authorization entries added below stay local to this request and never change
            // Configuration.DefaultHeader.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // Both selectors receive the single type application/json. The chosen content type is
            // passed to CallApi even though this DELETE sends no body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            // Accept is added only when the selector returns a value. Dictionary.Add throws
            // ArgumentException if the copied default headers already hold a key equal to Accept.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // ParameterToString converts the id to the text placed in the path. The key id must
            // stay in step with the placeholder in the path string.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only when the caller supplies it, which makes the delete
            // conditional on that entity tag under standard HTTP rules. Like Accept, it is added
            // with Add, so a default header of the same name makes this line throw.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Authorization was set with the indexer just before this call, so a non-empty
            // AccessToken overwrites any default Authorization header with "Bearer " plus the
            // token. When AccessToken is null or empty, a default Authorization header is kept.
            // The cast assumes CallApi returns an IRestResponse.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            // HttpStatusCode is an enum, so the cast yields the numeric code; for example,
            // NoContent becomes 204.
            int statusCode = (int)response.StatusCode;

            // The factory receives the operation name and the raw response and decides whether the
            // status is an error. A null result lets the method return normally with whatever
            // status the server sent.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletestudentPSEOConcurrentProgramAssociationById", response);
                if (exception != null) throw exception;
            }

            // Response headers become a dictionary keyed by header name, with each value stored
            // through ToString. ToDictionary throws ArgumentException if the response repeats a
            // header name.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async twin of the method above, identical except that it awaits CallApiAsync. Any change
        /// to one form must be made to the other, or the sync and async paths will send different
        /// requests.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeletestudentPSEOConcurrentProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            // In an async method this throw is captured into the returned task, so callers see the
            // ApiException when they await, not at the call itself.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentPSEOConcurrentProgramAssociationsApi->DeletestudentPSEOConcurrentProgramAssociationById");

            var path = "/MN/studentPSEOConcurrentProgramAssociations/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call copy of the default headers, for the same reason as in the sync form:
            // additions here must not leak into the shared Configuration.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The await is the only point where this method differs from the sync form. Status,
            // ExceptionFactory and header handling below match the sync form step for step.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletestudentPSEOConcurrentProgramAssociationById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Returns only Data, the deserialized list from the deletes feed. The status code and
        /// response headers are dropped.
        /// </summary>
        public List<TrackedChangesMnStudentPSEOConcurrentProgramAssociationDelete> DeletesStudentPSEOConcurrentProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return DeletesStudentPSEOConcurrentProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Async form that unwraps Data after the awaited call completes.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesMnStudentPSEOConcurrentProgramAssociationDelete>> DeletesStudentPSEOConcurrentProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await DeletesStudentPSEOConcurrentProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Reads the deletes feed with GET. No argument is required, so with all defaults the
        /// request carries no query parameters and no Snapshot-Identifier header.
        /// </summary>
        public ApiResponse<List<TrackedChangesMnStudentPSEOConcurrentProgramAssociationDelete>> DeletesStudentPSEOConcurrentProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // Fixed path with no placeholders; pathParams stays empty for this operation.
            var path = "/MN/studentPSEOConcurrentProgramAssociations/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Each filter is added only when it is non-null, so zero is still sent. For example,
            // offset 0 with limit 25 adds an offset pair and a limit pair and nothing else.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // minChangeVersion and maxChangeVersion are independent. Passing only one sends only
            // that bound, and this method does not compare the two.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // The test is for null, not for true, so totalCount false is still sent as a
            // parameter.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Snapshot-Identifier travels as a request header, not in the query string. It uses
            // Add, so a default header with that name makes this line throw.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // GET with no body: postBody stays null, and the empty form and file collections are
            // passed along unchanged.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            // The same factory step as every other method here, with this operation's name passed
            // so the factory can tell the operations apart.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesStudentPSEOConcurrentProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // Deserialize is asked for a list of delete records and its result is cast to that
            // type. A null result passes through as null Data, while an object of another type
            // makes the cast throw InvalidCastException.
            return new ApiResponse<List<TrackedChangesMnStudentPSEOConcurrentProgramAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesMnStudentPSEOConcurrentProgramAssociationDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesMnStudentPSEOConcurrentProgramAssociationDelete>)));
        }

        /// <summary>
        /// Async twin of the deletes-feed request. Its query, header and deserialization steps must
        /// stay identical to the sync form.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesMnStudentPSEOConcurrentProgramAssociationDelete>>> DeletesStudentPSEOConcurrentProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/MN/studentPSEOConcurrentProgramAssociations/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Same null-only tests as the sync form, so zero values and false are still sent.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited GET; the handling after it matches the sync form.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesStudentPSEOConcurrentProgramAssociations", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesMnStudentPSEOConcurrentProgramAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesMnStudentPSEOConcurrentProgramAssociationDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesMnStudentPSEOConcurrentProgramAssociationDelete>)));
        }

        /// <summary>
        /// Plain list query. Each optional argument is forwarded in the same order to the
        /// WithHttpInfo form, which turns it into a query parameter or a header.
        /// </summary>
        public List<MnStudentPSEOConcurrentProgramAssociation> GetStudentPSEOConcurrentProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null)
        {
            return GetStudentPSEOConcurrentProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, beginDate, educationOrganizationId, programEducationOrganizationId, programName, programTypeDescriptor, studentUniqueId, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Async form returning just the list from the awaited call.
        /// </summary>
        public async System.Threading.Tasks.Task<List<MnStudentPSEOConcurrentProgramAssociation>> GetStudentPSEOConcurrentProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null)
        {
            return (await GetStudentPSEOConcurrentProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, beginDate, educationOrganizationId, programEducationOrganizationId, programName, programTypeDescriptor, studentUniqueId, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Lists associations with GET on the collection path. Paging, change-version and field
        /// filters are all optional and combine in one query; only the snapshot value goes in a
        /// header.
        /// </summary>
        public ApiResponse<List<MnStudentPSEOConcurrentProgramAssociation>> GetStudentPSEOConcurrentProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null)
        {

            // The same path as the POST create; the HTTP method is all that tells the two requests
            // apart.
            var path = "/MN/studentPSEOConcurrentProgramAssociations";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Paging arguments go first, but the order of the pairs in the query list has no
            // effect on which filters apply; only their presence matters.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // beginDate goes through ParameterToKeyValuePairs like every other value, so its text
            // form is decided by ApiClient, not by this method.
            if (beginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (programEducationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programEducationOrganizationId", programEducationOrganizationId)); // query parameter
            // String filters are tested only for null, so an empty programName is still passed to
            // ParameterToKeyValuePairs and is not skipped.
            if (programName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programName", programName)); // query parameter
            if (programTypeDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programTypeDescriptor", programTypeDescriptor)); // query parameter
            // studentUniqueId is a query filter here, unlike the id that the by-id methods place
            // in the path.
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            // Header, not query: the snapshot identifier is handled the same way across the list,
            // feed and by-id reads.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Synchronous GET carrying the filters collected above.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentPSEOConcurrentProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as a list of association models and cast, in the same way
            // as for the two feeds.
            return new ApiResponse<List<MnStudentPSEOConcurrentProgramAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<MnStudentPSEOConcurrentProgramAssociation>)this.Configuration.ApiClient.Deserialize(response, typeof(List<MnStudentPSEOConcurrentProgramAssociation>)));
        }

        /// <summary>
        /// Async twin of the list query. It builds the same twelve inputs into the same request and
        /// differs only in awaiting CallApiAsync.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<MnStudentPSEOConcurrentProgramAssociation>>> GetStudentPSEOConcurrentProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null)
        {

            var path = "/MN/studentPSEOConcurrentProgramAssociations";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Same beginDate handling as the sync form; both forms depend on ApiClient for the
            // date text.
            if (beginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (programEducationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programEducationOrganizationId", programEducationOrganizationId)); // query parameter
            if (programName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programName", programName)); // query parameter
            if (programTypeDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programTypeDescriptor", programTypeDescriptor)); // query parameter
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited GET; the response handling after it matches the sync form.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentPSEOConcurrentProgramAssociations", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<MnStudentPSEOConcurrentProgramAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<MnStudentPSEOConcurrentProgramAssociation>)this.Configuration.ApiClient.Deserialize(response, typeof(List<MnStudentPSEOConcurrentProgramAssociation>)));
        }

        /// <summary>
        /// Returns just the association model from the WithHttpInfo call and drops status and
        /// headers.
        /// </summary>
        public MnStudentPSEOConcurrentProgramAssociation GetStudentPSEOConcurrentProgramAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return GetStudentPSEOConcurrentProgramAssociationsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Async form that unwraps Data after awaiting.
        /// </summary>
        public async System.Threading.Tasks.Task<MnStudentPSEOConcurrentProgramAssociation> GetStudentPSEOConcurrentProgramAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return (await GetStudentPSEOConcurrentProgramAssociationsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Fetches one association by id with GET. If-None-Match and Snapshot-Identifier are
        /// optional headers, and the body is deserialized into a single model, not a list.
        /// </summary>
        public ApiResponse<MnStudentPSEOConcurrentProgramAssociation> GetStudentPSEOConcurrentProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // A null id is rejected before any request is built, the same rule the DELETE and PUT
            // forms keep.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentPSEOConcurrentProgramAssociationsApi->GetStudentPSEOConcurrentProgramAssociationsById");

            var path = "/MN/studentPSEOConcurrentProgramAssociations/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The id goes into the path, not the query, and ParameterToString gives its text form.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match carries an entity tag the caller already holds. Under standard HTTP
            // rules the server may then answer 304 Not Modified, and whether that status becomes
            // an exception is left to ExceptionFactory.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Both conditional and snapshot headers use Add, so each name must be absent from the
            // default headers or the call throws before sending.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentPSEOConcurrentProgramAssociationsById", response);
                if (exception != null) throw exception;
            }

            // A single model is deserialized here. A null result passes through as null Data; an
            // object of another type fails the cast.
            return new ApiResponse<MnStudentPSEOConcurrentProgramAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (MnStudentPSEOConcurrentProgramAssociation)this.Configuration.ApiClient.Deserialize(response, typeof(MnStudentPSEOConcurrentProgramAssociation)));
        }

        /// <summary>
        /// Async twin of the by-id fetch; the null check is delivered through the returned task.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<MnStudentPSEOConcurrentProgramAssociation>> GetStudentPSEOConcurrentProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentPSEOConcurrentProgramAssociationsApi->GetStudentPSEOConcurrentProgramAssociationsById");

            var path = "/MN/studentPSEOConcurrentProgramAssociations/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited GET; the steps after it match the sync form.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentPSEOConcurrentProgramAssociationsById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<MnStudentPSEOConcurrentProgramAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (MnStudentPSEOConcurrentProgramAssociation)this.Configuration.ApiClient.Deserialize(response, typeof(MnStudentPSEOConcurrentProgramAssociation)));
        }

        /// <summary>
        /// Returns only the list of key-change records, dropping the status code and headers.
        /// </summary>
        public List<TrackedChangesMnStudentPSEOConcurrentProgramAssociationKeyChange> KeyChangesStudentPSEOConcurrentProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return KeyChangesStudentPSEOConcurrentProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Async form that unwraps Data after awaiting.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesMnStudentPSEOConcurrentProgramAssociationKeyChange>> KeyChangesStudentPSEOConcurrentProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await KeyChangesStudentPSEOConcurrentProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Reads the keyChanges feed. Its query and header handling is the same as the deletes
        /// feed; only the path and the record type differ.
        /// </summary>
        public ApiResponse<List<TrackedChangesMnStudentPSEOConcurrentProgramAssociationKeyChange>> KeyChangesStudentPSEOConcurrentProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/MN/studentPSEOConcurrentProgramAssociations/keyChanges";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Filters follow the null-only rule used throughout, so offset 0 or totalCount false
            // are still sent.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Synchronous GET of the key-change feed.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesStudentPSEOConcurrentProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as a list of key-change records and cast to that list type.
            return new ApiResponse<List<TrackedChangesMnStudentPSEOConcurrentProgramAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesMnStudentPSEOConcurrentProgramAssociationKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesMnStudentPSEOConcurrentProgramAssociationKeyChange>)));
        }

        /// <summary>
        /// Async twin of the keyChanges request; it must stay in step with the sync form.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesMnStudentPSEOConcurrentProgramAssociationKeyChange>>> KeyChangesStudentPSEOConcurrentProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/MN/studentPSEOConcurrentProgramAssociations/keyChanges";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited GET; the handling after it matches the sync form.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesStudentPSEOConcurrentProgramAssociations", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesMnStudentPSEOConcurrentProgramAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesMnStudentPSEOConcurrentProgramAssociationKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesMnStudentPSEOConcurrentProgramAssociationKeyChange>)));
        }

        /// <summary>
        /// Creates an association by POST and drops the response. A failure status reaches the
        /// caller only as an exception from ExceptionFactory.
        /// </summary>
        public void PoststudentPSEOConcurrentProgramAssociation(MnStudentPSEOConcurrentProgramAssociation studentPSEOConcurrentProgramAssociation)
        {
            PoststudentPSEOConcurrentProgramAssociationWithHttpInfo(studentPSEOConcurrentProgramAssociation);
        }

        /// <summary>
        /// Async form; awaiting it surfaces the same exceptions as the sync form.
        /// </summary>
        public async System.Threading.Tasks.Task PoststudentPSEOConcurrentProgramAssociationAsync(MnStudentPSEOConcurrentProgramAssociation studentPSEOConcurrentProgramAssociation)
        {
            await PoststudentPSEOConcurrentProgramAssociationAsyncWithHttpInfo(studentPSEOConcurrentProgramAssociation);
        }

        /// <summary>
        /// Sends the model as the POST body and returns the status and headers with null Data.
        /// Nothing from the response body is read.
        /// </summary>
        public ApiResponse<Object> PoststudentPSEOConcurrentProgramAssociationWithHttpInfo(MnStudentPSEOConcurrentProgramAssociation studentPSEOConcurrentProgramAssociation)
        {
            // A null model is rejected before headers or body are built, so no request is sent.
            if (studentPSEOConcurrentProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentPSEOConcurrentProgramAssociation' when calling StudentPSEOConcurrentProgramAssociationsApi->PoststudentPSEOConcurrentProgramAssociation");

            // Create goes to the collection path itself, with no {id} segment, so pathParams stays
            // empty.
            var path = "/MN/studentPSEOConcurrentProgramAssociations";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // Here the application/json content type matters, because this request carries a body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // ApiClient.Serialize produces the request body from the model. That body and the
            // content type chosen above are what CallApi receives.
            if (studentPSEOConcurrentProgramAssociation != null && studentPSEOConcurrentProgramAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentPSEOConcurrentProgramAssociation); // http body (model) parameter
            else
                postBody = studentPSEOConcurrentProgramAssociation; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // POST with the serialized body and no query or path values.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            // The factory decides whether the create status is an error; a null result returns the
            // status unchanged.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PoststudentPSEOConcurrentProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // Data is null; the headers are the only part of the server's reply that is returned.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async twin of the create request; its null check and serialization match the sync form.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PoststudentPSEOConcurrentProgramAssociationAsyncWithHttpInfo(MnStudentPSEOConcurrentProgramAssociation studentPSEOConcurrentProgramAssociation)
        {
            if (studentPSEOConcurrentProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentPSEOConcurrentProgramAssociation' when calling StudentPSEOConcurrentProgramAssociationsApi->PoststudentPSEOConcurrentProgramAssociation");

            var path = "/MN/studentPSEOConcurrentProgramAssociations";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (studentPSEOConcurrentProgramAssociation != null && studentPSEOConcurrentProgramAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentPSEOConcurrentProgramAssociation); // http body (model) parameter
            else
                postBody = studentPSEOConcurrentProgramAssociation; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited POST; the handling after it matches the sync form.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PoststudentPSEOConcurrentProgramAssociation", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Replaces the association at the given id and drops the response.
        /// </summary>
        public void PutstudentPSEOConcurrentProgramAssociation(string id, MnStudentPSEOConcurrentProgramAssociation studentPSEOConcurrentProgramAssociation, string ifMatch = null)
        {
            PutstudentPSEOConcurrentProgramAssociationWithHttpInfo(id, studentPSEOConcurrentProgramAssociation, ifMatch);
        }

        /// <summary>
        /// Async form of the replace; exceptions come out of the awaited task.
        /// </summary>
        public async System.Threading.Tasks.Task PutstudentPSEOConcurrentProgramAssociationAsync(string id, MnStudentPSEOConcurrentProgramAssociation studentPSEOConcurrentProgramAssociation, string ifMatch = null)
        {
            await PutstudentPSEOConcurrentProgramAssociationAsyncWithHttpInfo(id, studentPSEOConcurrentProgramAssociation, ifMatch);
        }

        /// <summary>
        /// Replaces the association at the {id} path with PUT. Both id and body are required, and
        /// If-Match may be added to make the update conditional.
        /// </summary>
        public ApiResponse<Object> PutstudentPSEOConcurrentProgramAssociationWithHttpInfo(string id, MnStudentPSEOConcurrentProgramAssociation studentPSEOConcurrentProgramAssociation, string ifMatch = null)
        {
            // The id is checked before the model, so a call with both null reports the missing id.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentPSEOConcurrentProgramAssociationsApi->PutstudentPSEOConcurrentProgramAssociation");
            // The model must also be present; a PUT without a body is rejected before any request
            // is built.
            if (studentPSEOConcurrentProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentPSEOConcurrentProgramAssociation' when calling StudentPSEOConcurrentProgramAssociationsApi->PutstudentPSEOConcurrentProgramAssociation");

            var path = "/MN/studentPSEOConcurrentProgramAssociations/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Only the path id selects the target; the model is serialized as given, and this
            // method does not compare it with the id.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The same Serialize step as the create request turns the model into the PUT body.
            if (studentPSEOConcurrentProgramAssociation != null && studentPSEOConcurrentProgramAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentPSEOConcurrentProgramAssociation); // http body (model) parameter
            else
                postBody = studentPSEOConcurrentProgramAssociation; // byte array
            // If-Match is added after the body is built. The order makes no difference to the
            // request, because path, body and headers are held in separate collections.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // PUT carrying the path id, the body and any conditional header.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutstudentPSEOConcurrentProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // As with DELETE and POST, Data is null and only status and headers come back.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async twin of the replace; both null checks are delivered through the returned task.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutstudentPSEOConcurrentProgramAssociationAsyncWithHttpInfo(string id, MnStudentPSEOConcurrentProgramAssociation studentPSEOConcurrentProgramAssociation, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentPSEOConcurrentProgramAssociationsApi->PutstudentPSEOConcurrentProgramAssociation");
            if (studentPSEOConcurrentProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentPSEOConcurrentProgramAssociation' when calling StudentPSEOConcurrentProgramAssociationsApi->PutstudentPSEOConcurrentProgramAssociation");

            var path = "/MN/studentPSEOConcurrentProgramAssociations/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (studentPSEOConcurrentProgramAssociation != null && studentPSEOConcurrentProgramAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentPSEOConcurrentProgramAssociation); // http body (model) parameter
            else
                postBody = studentPSEOConcurrentProgramAssociation; // byte array
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited PUT; the handling after it matches the sync form.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutstudentPSEOConcurrentProgramAssociation", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
    }
}
