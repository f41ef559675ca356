/*
 * Wraps the MN studentEarlyEducationProgramAssociations REST resource with read operations
 * (collection query, fetch by id, and the deletes and keyChanges lists) and write operations
 * (POST, PUT, DELETE). Each plain method returns .Data from its WithHttpInfo twin. Each
 * WithHttpInfo method builds path, query and header collections and passes them to
 * Configuration.ApiClient.CallApi or CallApiAsync. ExceptionFactory may then turn the response
 * into an exception; otherwise the body is deserialized into an ApiResponse. Every request reads
 * the Configuration property and the ExceptionFactory delegate at call time, so changing either
 * affects all later calls on the instance, while the per-request collections are built fresh each
 * time.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;
using System.Threading.Tasks;
using RestSharp;

namespace RalvoBex.MN.Sdk.Apis.Mnprofile
{
    /// <summary>
    /// Client for the studentEarlyEducationProgramAssociations endpoints (/MN/studentEarlyEducationProgramAssociations). Every operation comes in four forms: plain and
    /// WithHttpInfo, each sync and async.
    /// </summary>
    public class StudentEarlyEducationProgramAssociationsApi : IStudentEarlyEducationProgramAssociationsApi, IApiAccessor
    {
        /// <summary>
        /// Builds a new Configuration whose only explicitly set value is the given base path. It
        /// then installs the static default exception factory, replacing the null-returning
        /// initializer of _exceptionFactory before any request can run.
        /// </summary>
        public StudentEarlyEducationProgramAssociationsApi(String basePath)
        {
            this.Configuration = new Configuration { BasePath = basePath };
            // Without this line a new client would keep the field initializer's lambda, which
            // returns null for every response and so never raises an error.
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// When called with no argument or null, it uses Configuration.Default instead of creating
        /// a new Configuration. AddDefaultHeader on this client then writes into whatever object
        /// Default returns.
        /// </summary>
        public StudentEarlyEducationProgramAssociationsApi(Configuration configuration = null)
        {
            // The ?? operator only replaces null, and a supplied Configuration is stored by
            // reference, not copied, so later changes made through either reference are seen by
            // both.
            this.Configuration = configuration ?? RalvoBex.MN.Sdk.Client.Configuration.Default;
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Reads the URL from Configuration.ApiClient.RestClient.BaseUrl rather than from
        /// Configuration.BasePath. A null anywhere along that member chain throws
        /// NullReferenceException.
        /// </summary>
        public String GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Every request method reads this afresh. Replacing it redirects all later calls, and
        /// setting it to null makes the next request throw NullReferenceException as soon as it
        /// reaches Configuration.
        /// </summary>
        public Configuration Configuration { get; set; }

        /// <summary>
        /// This initializer returns null, meaning no error for any response, but both constructors
        /// overwrite it before a request can use it.
        /// </summary>
        private RalvoBex.MN.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// The per-request error hook. The setter stores any value, including null, and null turns
        /// off the error check in every request method because each one tests ExceptionFactory !=
        /// null before invoking it.
        /// </summary>
        public RalvoBex.MN.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // A multicast delegate is rejected when read, not when set. Because requests read
                // this property only after CallApi returns, a combined delegate lets the HTTP
                // request go out and then throws InvalidOperationException instead of returning.
                // Example: combining two factories with + gives an invocation list of length 2,
                // which trips this check.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Returns a read-only view over Configuration.DefaultHeader, not a copy, so later
        /// AddDefaultHeader calls appear in it. Add or indexer writes through the returned
        /// IDictionary throw NotSupportedException, and a null DefaultHeader makes the wrapper
        /// constructor throw ArgumentNullException.
        /// </summary>
        public IDictionary<String, String> DefaultHeader()
        {
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// The header goes into the shared Configuration and is copied into every later request's
        /// header dictionary. Its key must not equal, case-sensitively, Accept, If-Match,
        /// If-None-Match or Snapshot-Identifier when a request also adds that header, because those
        /// are added with Dictionary.Add, which throws ArgumentException on an existing key.
        /// Authorization is assigned by indexer and replaces a default one.
        /// </summary>
        public void AddDefaultHeader(string key, string value)
        {
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Plain form of the deletes query. It returns only the deserialized list and drops the
        /// status code and headers. All six parameters are optional, and each one left null is left
        /// out of the request.
        /// </summary>
        public List<TrackedChangesMnStudentEarlyEducationProgramAssociationDelete> DeletesStudentEarlyEducationProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return DeletesStudentEarlyEducationProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Async twin of the method above. Any exception from building or checking the request is
        /// stored in the returned task and surfaces when the caller awaits it.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesMnStudentEarlyEducationProgramAssociationDelete>> DeletesStudentEarlyEducationProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await DeletesStudentEarlyEducationProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Sends GET to the deletes path. The steps run in order: copy the default headers, choose
        /// Content-Type and Accept, append each non-null filter, add the bearer token, call
        /// CallApi, let ExceptionFactory inspect the response, then deserialize a list of
        /// TrackedChangesMnStudentEarlyEducationProgramAssociationDelete.
        /// </summary>
        public ApiResponse<List<TrackedChangesMnStudentEarlyEducationProgramAssociationDelete>> DeletesStudentEarlyEducationProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // The path is passed to CallApi as is. pathParams stays empty because this path has no
            // placeholder.
            var path = "/MN/studentEarlyEducationProgramAssociations/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The defaults are copied so that per-request entries such as Accept,
            // Snapshot-Identifier or Authorization never end up in Configuration.DefaultHeader.
            // This copy constructor uses the default case-sensitive key comparer.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // Stays null because this GET sends no body.
            Object postBody = null;

            // A Content-Type is chosen even though there is no body; the value is only handed
            // through to CallApi.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            // Accept is added only when SelectHeaderAccept returns a value. Add throws
            // ArgumentException if the copied defaults already hold an Accept key.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Each filter is appended only when it has a value, in this fixed order. Example: with
            // offset 100, limit 25 and the rest null, queryParams holds the pairs returned for
            // offset followed by those for limit, and nothing else. AddRange takes whatever pairs
            // ParameterToKeyValuePairs yields for each name.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The two change-version bounds are sent as independent filters, and the client does
            // not compare them, so a minimum above the maximum reaches the server unchanged.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Unlike the filters above, the snapshot identifier is sent as a header. It is added
            // with Add, so a default header of the same name makes this line throw
            // ArgumentException.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // headerParams is complete at this point. The block above assigns Authorization
            // through the indexer, so a non-empty token replaces any default entry; for example,
            // token abc gives Bearer abc. A null or empty AccessToken leaves a default
            // Authorization, if any, untouched. CallApi returns object, so the cast throws
            // InvalidCastException if it is not an IRestResponse.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            // HttpStatusCode values equal their numeric codes, so OK becomes 200 and NotFound
            // becomes 404.
            int statusCode = (int)response.StatusCode;

            // This check runs before deserialization, so an error response becomes an exception
            // without being parsed. When the factory returns null, the response is treated as
            // usable whatever its status.
            if (ExceptionFactory != null)
            {
                // The factory receives the operation name and the raw response. The sync and async
                // forms pass the same name, so the factory cannot tell which form made the call.
                Exception exception = ExceptionFactory("DeletesStudentEarlyEducationProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // Response headers are keyed by name and each value is turned into text; ToDictionary
            // throws ArgumentException if two headers share a name. The deserialized body is cast
            // to the list type, so a null result gives null Data rather than an error.
            return new ApiResponse<List<TrackedChangesMnStudentEarlyEducationProgramAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesMnStudentEarlyEducationProgramAssociationDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesMnStudentEarlyEducationProgramAssociationDelete>)));
        }

        /// <summary>
        /// Builds the same request as the sync deletes method and differs only in awaiting
        /// CallApiAsync. Argument and header errors thrown before the await are stored in the task.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesMnStudentEarlyEducationProgramAssociationDelete>>> DeletesStudentEarlyEducationProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/MN/studentEarlyEducationProgramAssociations/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Each call gets its own copy, so concurrent calls on one instance do not share
            // per-request header entries.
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
            // Header, not query string, as in the sync form; a duplicate default
            // Snapshot-Identifier throws at this point.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited without ConfigureAwait, so the rest of the method resumes on the captured
            // synchronization context when one exists.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            // The property is read twice here, once for the test and once for the call, and each
            // read repeats the multicast check.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesStudentEarlyEducationProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // The list is built exactly as in the sync form, including the duplicate-header-name
            // rule for ToDictionary.
            return new ApiResponse<List<TrackedChangesMnStudentEarlyEducationProgramAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesMnStudentEarlyEducationProgramAssociationDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesMnStudentEarlyEducationProgramAssociationDelete>)));
        }

        /// <summary>
        /// Returns nothing. A successful delete is known only by the absence of an exception,
        /// because the status code and headers from the WithHttpInfo call are discarded.
        /// </summary>
        public void DeletestudentEarlyEducationProgramAssociationById(string id, string ifMatch = null)
        {
            DeletestudentEarlyEducationProgramAssociationByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Async twin; it awaits the WithHttpInfo task and discards its ApiResponse.
        /// </summary>
        public async System.Threading.Tasks.Task DeletestudentEarlyEducationProgramAssociationByIdAsync(string id, string ifMatch = null)
        {
            await DeletestudentEarlyEducationProgramAssociationByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Sends DELETE to the record's id path. The returned ApiResponse always has null Data, so
        /// only the status code and headers reach the caller.
        /// </summary>
        public ApiResponse<object> DeletestudentEarlyEducationProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // Only null is rejected, and this happens before anything is built; an empty id
            // passes. The exception carries code 400 even though no request has left the client.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentEarlyEducationProgramAssociationsApi->DeletestudentEarlyEducationProgramAssociationById");

            // The key added to pathParams below matches the {id} placeholder, and the path string
            // itself is passed to CallApi unchanged.
            var path = "/MN/studentEarlyEducationProgramAssociations/{id}";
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

            // The id is converted with ParameterToString and stored under the key id; no escaping
            // is applied in this method.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Under HTTP rules, If-Match makes the delete conditional: the server applies it only
            // when the current entity tag matches and may otherwise answer 412 Precondition
            // Failed.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // DELETE with a null body; the response body is never read here.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletestudentEarlyEducationProgramAssociationById", response);
                if (exception != null) throw exception;
            }

            // Data is null here, so callers that need the outcome must read StatusCode or Headers.
            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async form of the conditional delete. The null-id check still runs first, but its
        /// ApiException reaches the caller only when the task is awaited.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<object>> DeletestudentEarlyEducationProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentEarlyEducationProgramAssociationsApi->DeletestudentEarlyEducationProgramAssociationById");

            var path = "/MN/studentEarlyEducationProgramAssociations/{id}";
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

            // Same path-parameter rule as the sync form: the key must stay id to match the
            // placeholder.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaits the DELETE; after that, the flow matches the sync form line for line.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletestudentEarlyEducationProgramAssociationById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Plain collection query with sixteen optional parameters, forwarded by position. A
        /// parameter inserted in one signature must be inserted at the same place in the call, or
        /// values shift between same-typed neighbours such as the int? identifiers.
        /// </summary>
        public List<MnStudentEarlyEducationProgramAssociation> GetStudentEarlyEducationProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string calendarCode = null, int? schoolId = null, int? schoolYear = null, string programSectionDescriptor = null, string snapshotIdentifier = null)
        {
            return GetStudentEarlyEducationProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, beginDate, educationOrganizationId, programEducationOrganizationId, programName, programTypeDescriptor, studentUniqueId, calendarCode, schoolId, schoolYear, programSectionDescriptor, snapshotIdentifier).Data;
        }

        public async System.Threading.Tasks.Task<List<MnStudentEarlyEducationProgramAssociation>> GetStudentEarlyEducationProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string calendarCode = null, int? schoolId = null, int? schoolYear = null, string programSectionDescriptor = null, string snapshotIdentifier = null)
        {
            return (await GetStudentEarlyEducationProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, beginDate, educationOrganizationId, programEducationOrganizationId, programName, programTypeDescriptor, studentUniqueId, calendarCode, schoolId, schoolYear, programSectionDescriptor, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// GET on the collection path. Beyond paging and change-version filters, it accepts record
        /// fields as filters. Only non-null ones are added, so a call with every argument null
        /// reaches CallApi with queryParams empty.
        /// </summary>
        public ApiResponse<List<MnStudentEarlyEducationProgramAssociation>> GetStudentEarlyEducationProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string calendarCode = null, int? schoolId = null, int? schoolYear = null, string programSectionDescriptor = null, string snapshotIdentifier = null)
        {

            var path = "/MN/studentEarlyEducationProgramAssociations";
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

            // Same paging and change-version handling as the deletes query; the remaining lines
            // add the record-field filters in declaration order.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // beginDate is handed over as a DateTime; how it becomes text is decided by
            // ParameterToKeyValuePairs, not by this method.
            if (beginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            // Value-type filters such as this int? are tested against null, not zero, so passing 0
            // still sends educationOrganizationId.
            if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (programEducationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programEducationOrganizationId", programEducationOrganizationId)); // query parameter
            // String filters are sent whenever they are non-null, even when empty, because only
            // null is tested.
            if (programName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programName", programName)); // query parameter
            if (programTypeDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programTypeDescriptor", programTypeDescriptor)); // query parameter
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (calendarCode != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "calendarCode", calendarCode)); // query parameter
            if (schoolId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (schoolYear != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolYear", schoolYear)); // query parameter
            if (programSectionDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programSectionDescriptor", programSectionDescriptor)); // query parameter
            // The snapshot identifier goes into headers here too, so the same duplicate-key rule
            // applies.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // GET on the collection path with the filters built above and a null body.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentEarlyEducationProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as a list of MnStudentEarlyEducationProgramAssociation; a
            // null result from Deserialize gives null Data.
            return new ApiResponse<List<MnStudentEarlyEducationProgramAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<MnStudentEarlyEducationProgramAssociation>)this.Configuration.ApiClient.Deserialize(response, typeof(List<MnStudentEarlyEducationProgramAssociation>)));
        }

        /// <summary>
        /// Async twin of the collection query. It takes the same sixteen parameters in the same
        /// order and differs only in the awaited CallApiAsync.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<MnStudentEarlyEducationProgramAssociation>>> GetStudentEarlyEducationProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string calendarCode = null, int? schoolId = null, int? schoolYear = null, string programSectionDescriptor = null, string snapshotIdentifier = null)
        {

            var path = "/MN/studentEarlyEducationProgramAssociations";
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
            // Date formatting is again left to ParameterToKeyValuePairs, so the sync and async
            // forms produce the same text.
            if (beginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (programEducationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programEducationOrganizationId", programEducationOrganizationId)); // query parameter
            if (programName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programName", programName)); // query parameter
            if (programTypeDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programTypeDescriptor", programTypeDescriptor)); // query parameter
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (calendarCode != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "calendarCode", calendarCode)); // query parameter
            // As with every int? filter here, a value of 0 is still sent; only null is skipped.
            if (schoolId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (schoolYear != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolYear", schoolYear)); // query parameter
            if (programSectionDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programSectionDescriptor", programSectionDescriptor)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaits the collection GET; exceptions from the factory below surface through the
            // returned task.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentEarlyEducationProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // Built the same way as the sync result, with the same cast of a possibly null list.
            return new ApiResponse<List<MnStudentEarlyEducationProgramAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<MnStudentEarlyEducationProgramAssociation>)this.Configuration.ApiClient.Deserialize(response, typeof(List<MnStudentEarlyEducationProgramAssociation>)));
        }

        /// <summary>
        /// Fetches a single record by id and returns only the deserialized resource.
        /// </summary>
        public MnStudentEarlyEducationProgramAssociation GetStudentEarlyEducationProgramAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return GetStudentEarlyEducationProgramAssociationsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Async twin; awaits the WithHttpInfo form and returns its Data.
        /// </summary>
        public async System.Threading.Tasks.Task<MnStudentEarlyEducationProgramAssociation> GetStudentEarlyEducationProgramAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return (await GetStudentEarlyEducationProgramAssociationsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// GET on the id path, with optional If-None-Match and Snapshot-Identifier headers and no
        /// query parameters.
        /// </summary>
        public ApiResponse<MnStudentEarlyEducationProgramAssociation> GetStudentEarlyEducationProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // A null id is rejected with ApiException before any path or header work.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentEarlyEducationProgramAssociationsApi->GetStudentEarlyEducationProgramAssociationsById");

            var path = "/MN/studentEarlyEducationProgramAssociations/{id}";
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
            // Under HTTP rules, If-None-Match makes the GET conditional: when the tag still
            // matches, the server may answer 304 Not Modified with no body. Callers that send it
            // should check StatusCode in the WithHttpInfo form instead of relying on Data.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // The two optional headers are independent, and each is added with Add only when
            // non-null.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // GET on the id path with headers only and a null body.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name passed here differs from the collection query's, so a factory
                // can tell the two reads apart.
                Exception exception = ExceptionFactory("GetStudentEarlyEducationProgramAssociationsById", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as one MnStudentEarlyEducationProgramAssociation, not as
            // the list type the collection query uses.
            return new ApiResponse<MnStudentEarlyEducationProgramAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (MnStudentEarlyEducationProgramAssociation)this.Configuration.ApiClient.Deserialize(response, typeof(MnStudentEarlyEducationProgramAssociation)));
        }

        /// <summary>
        /// Async form of the fetch by id. The id check, headers and result type match the sync
        /// form.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<MnStudentEarlyEducationProgramAssociation>> GetStudentEarlyEducationProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentEarlyEducationProgramAssociationsApi->GetStudentEarlyEducationProgramAssociationsById");

            var path = "/MN/studentEarlyEducationProgramAssociations/{id}";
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
            // Same conditional-GET header as the sync form; a default header with this key throws
            // on Add.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaits the single-record GET.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentEarlyEducationProgramAssociationsById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<MnStudentEarlyEducationProgramAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (MnStudentEarlyEducationProgramAssociation)this.Configuration.ApiClient.Deserialize(response, typeof(MnStudentEarlyEducationProgramAssociation)));
        }

        /// <summary>
        /// Plain form of the keyChanges query, built like the deletes query except for the path and
        /// the result type.
        /// </summary>
        public List<TrackedChangesMnStudentEarlyEducationProgramAssociationKeyChange> KeyChangesStudentEarlyEducationProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return KeyChangesStudentEarlyEducationProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Async twin; awaits the WithHttpInfo form and returns its Data.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesMnStudentEarlyEducationProgramAssociationKeyChange>> KeyChangesStudentEarlyEducationProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await KeyChangesStudentEarlyEducationProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Sends GET to the keyChanges path with the same six optional parameters as the deletes
        /// query.
        /// </summary>
        public ApiResponse<List<TrackedChangesMnStudentEarlyEducationProgramAssociationKeyChange>> KeyChangesStudentEarlyEducationProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // Only this last path segment and the result type differ from the deletes request; the
            // filters and headers are built identically.
            var path = "/MN/studentEarlyEducationProgramAssociations/keyChanges";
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
            // The snapshot identifier is sent as a header here too, not in the query string.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // GET with a null body; pathParams stays empty because this path has no placeholder.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesStudentEarlyEducationProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // The body becomes a list of
            // TrackedChangesMnStudentEarlyEducationProgramAssociationKeyChange.
            return new ApiResponse<List<TrackedChangesMnStudentEarlyEducationProgramAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesMnStudentEarlyEducationProgramAssociationKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesMnStudentEarlyEducationProgramAssociationKeyChange>)));
        }

        /// <summary>
        /// Async twin of the keyChanges request; it differs only in awaiting CallApiAsync.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesMnStudentEarlyEducationProgramAssociationKeyChange>>> KeyChangesStudentEarlyEducationProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/MN/studentEarlyEducationProgramAssociations/keyChanges";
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

            // Awaits the keyChanges GET.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesStudentEarlyEducationProgramAssociations", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesMnStudentEarlyEducationProgramAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesMnStudentEarlyEducationProgramAssociationKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesMnStudentEarlyEducationProgramAssociationKeyChange>)));
        }

        /// <summary>
        /// Creates a record. It returns nothing, so success means only that no exception was
        /// thrown.
        /// </summary>
        public void PoststudentEarlyEducationProgramAssociation(MnStudentEarlyEducationProgramAssociation studentEarlyEducationProgramAssociation)
        {
            PoststudentEarlyEducationProgramAssociationWithHttpInfo(studentEarlyEducationProgramAssociation);
        }

        /// <summary>
        /// Async twin; awaits the WithHttpInfo form and discards its response.
        /// </summary>
        public async System.Threading.Tasks.Task PoststudentEarlyEducationProgramAssociationAsync(MnStudentEarlyEducationProgramAssociation studentEarlyEducationProgramAssociation)
        {
            await PoststudentEarlyEducationProgramAssociationAsyncWithHttpInfo(studentEarlyEducationProgramAssociation);
        }

        /// <summary>
        /// Sends POST to the collection path with the model serialized as the body. The response
        /// body is not read, and Data is always null.
        /// </summary>
        public ApiResponse<object> PoststudentEarlyEducationProgramAssociationWithHttpInfo(MnStudentEarlyEducationProgramAssociation studentEarlyEducationProgramAssociation)
        {
            // A null model is rejected here, before any request is built.
            if (studentEarlyEducationProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentEarlyEducationProgramAssociation' when calling StudentEarlyEducationProgramAssociationsApi->PoststudentEarlyEducationProgramAssociation");

            var path = "/MN/studentEarlyEducationProgramAssociations";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // Starts null and is replaced by the serialized model below.
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The model is passed through ApiClient.Serialize, and the serialized form becomes
            // postBody for CallApi.
            if (studentEarlyEducationProgramAssociation != null && studentEarlyEducationProgramAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentEarlyEducationProgramAssociation); // http body (model) parameter
            else
                postBody = studentEarlyEducationProgramAssociation; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // POST with the serialized body and the Content-Type chosen above; no query or path
            // parameters are sent.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name identifies the create call to the factory, so a factory can
                // treat create failures separately.
                Exception exception = ExceptionFactory("PoststudentEarlyEducationProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // Data is null; any information the server returns, such as a location header, is
            // available only through Headers.
            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async form of the create call. The null check's exception surfaces when the task is
        /// awaited.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<object>> PoststudentEarlyEducationProgramAssociationAsyncWithHttpInfo(MnStudentEarlyEducationProgramAssociation studentEarlyEducationProgramAssociation)
        {
            if (studentEarlyEducationProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentEarlyEducationProgramAssociation' when calling StudentEarlyEducationProgramAssociationsApi->PoststudentEarlyEducationProgramAssociation");

            var path = "/MN/studentEarlyEducationProgramAssociations";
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

            // Serialized exactly as in the sync form.
            if (studentEarlyEducationProgramAssociation != null && studentEarlyEducationProgramAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentEarlyEducationProgramAssociation); // http body (model) parameter
            else
                postBody = studentEarlyEducationProgramAssociation; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaits the POST.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PoststudentEarlyEducationProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // Same result as the sync form: status and headers, with null Data.
            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Replaces the record at id. It returns nothing, so only exceptions report failure.
        /// </summary>
        public void PutstudentEarlyEducationProgramAssociation(string id, MnStudentEarlyEducationProgramAssociation studentEarlyEducationProgramAssociation, string ifMatch = null)
        {
            PutstudentEarlyEducationProgramAssociationWithHttpInfo(id, studentEarlyEducationProgramAssociation, ifMatch);
        }

        /// <summary>
        /// Async twin; awaits the WithHttpInfo form and discards its response.
        /// </summary>
        public async System.Threading.Tasks.Task PutstudentEarlyEducationProgramAssociationAsync(string id, MnStudentEarlyEducationProgramAssociation studentEarlyEducationProgramAssociation, string ifMatch = null)
        {
            await PutstudentEarlyEducationProgramAssociationAsyncWithHttpInfo(id, studentEarlyEducationProgramAssociation, ifMatch);
        }

        /// <summary>
        /// Sends PUT to the id path with the full model as the body and an optional If-Match
        /// header. The id and the model are checked for null in that order, so a call with both
        /// null reports the missing id.
        /// </summary>
        public ApiResponse<object> PutstudentEarlyEducationProgramAssociationWithHttpInfo(string id, MnStudentEarlyEducationProgramAssociation studentEarlyEducationProgramAssociation, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentEarlyEducationProgramAssociationsApi->PutstudentEarlyEducationProgramAssociation");
            // This second check runs only once the id is known to be non-null.
            if (studentEarlyEducationProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentEarlyEducationProgramAssociation' when calling StudentEarlyEducationProgramAssociationsApi->PutstudentEarlyEducationProgramAssociation");

            var path = "/MN/studentEarlyEducationProgramAssociations/{id}";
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

            // The path parameter, body and If-Match are set in this order, but none depends on
            // another, so reordering them does not change the request.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (studentEarlyEducationProgramAssociation != null && studentEarlyEducationProgramAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentEarlyEducationProgramAssociation); // http body (model) parameter
            else
                postBody = studentEarlyEducationProgramAssociation; // byte array
            // Under HTTP rules, If-Match lets the server refuse the update with 412 when the
            // stored tag differs, so a stale copy does not overwrite a newer one.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // PUT with path parameter, body and headers; the response body is not deserialized.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutstudentEarlyEducationProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // Data is null; the outcome is carried by StatusCode and Headers.
            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async form of the update. Both null checks run before the first await, and their
        /// exceptions surface when the task is awaited.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<object>> PutstudentEarlyEducationProgramAssociationAsyncWithHttpInfo(string id, MnStudentEarlyEducationProgramAssociation studentEarlyEducationProgramAssociation, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentEarlyEducationProgramAssociationsApi->PutstudentEarlyEducationProgramAssociation");
            if (studentEarlyEducationProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentEarlyEducationProgramAssociation' when calling StudentEarlyEducationProgramAssociationsApi->PutstudentEarlyEducationProgramAssociation");

            var path = "/MN/studentEarlyEducationProgramAssociations/{id}";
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
            // Same serialization as the sync form.
            if (studentEarlyEducationProgramAssociation != null && studentEarlyEducationProgramAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentEarlyEducationProgramAssociation); // http body (model) parameter
            else
                postBody = studentEarlyEducationProgramAssociation; // byte array
            // Optional conditional header, added with Add only when non-null.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaits the PUT; after it, the flow matches the sync form.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutstudentEarlyEducationProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // Returns status and headers with null Data, ending the last of the four forms of the
            // update.
            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
    }
}
