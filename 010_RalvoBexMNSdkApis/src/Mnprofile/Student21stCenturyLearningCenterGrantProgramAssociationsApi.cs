/*
 * Wraps the /MN/student21stCenturyLearningCenterGrantProgramAssociations REST resource: listing,
 * fetching by id, creating, updating and deleting records, plus reading the deletes and keyChanges
 * feeds. Each plain method calls its WithHttpInfo twin and returns only the Data part. Each
 * WithHttpInfo method builds fresh path, query, header, form and file collections, adds Accept,
 * optional parameters and a bearer token, then sends them through Configuration.ApiClient. It
 * hands the raw response to ExceptionFactory, which may turn it into a thrown exception, and
 * otherwise wraps status code, headers and deserialized body in an ApiResponse. The async variants
 * differ only in awaiting CallApiAsync instead of calling CallApi.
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
    /// Client for the student21stCenturyLearningCenterGrantProgramAssociations endpoints (/MN/student21stCenturyLearningCenterGrantProgramAssociations). Every operation comes in four forms: plain and
    /// WithHttpInfo, each sync and async.
    /// </summary>
    public class Student21stCenturyLearningCenterGrantProgramAssociationsApi : IStudent21stCenturyLearningCenterGrantProgramAssociationsApi, IApiAccessor
    {
        /// <summary>
        /// Builds a private Configuration that holds only the given base path, so this client does
        /// not share state with Configuration.Default or with other clients built the same way.
        /// </summary>
        public Student21stCenturyLearningCenterGrantProgramAssociationsApi(String basePath)
        {
            this.Configuration = new Configuration { BasePath = basePath };
            // Overwrites the field initializer's lambda, which returns null for every response and
            // so would never raise an error; the default factory from Configuration is used
            // instead.
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// A null or omitted argument falls back to the shared Configuration.Default object, so
        /// every client built this way sees the same headers, access token and ApiClient, and a
        /// change made through one of them reaches all the others.
        /// </summary>
        public Student21stCenturyLearningCenterGrantProgramAssociationsApi(Configuration configuration = null)
        {
            // The null-coalescing operator keeps a passed Configuration by reference; later edits
            // the caller makes to that object also affect requests sent by this client.
            this.Configuration = configuration ?? RalvoBex.MN.Sdk.Client.Configuration.Default;
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Reads the URL from the RestClient inside ApiClient, not from Configuration.BasePath, so
        /// it reports the address the HTTP client targets; it throws NullReferenceException if
        /// ApiClient, RestClient or BaseUrl is null.
        /// </summary>
        public String GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Every request method reads Configuration afresh for DefaultHeader, ApiClient and
        /// AccessToken, so replacing it between calls redirects later calls. Setting it to null
        /// makes the next request throw NullReferenceException at the first dereference.
        /// </summary>
        public Configuration Configuration { get; set; }

        /// <summary>
        /// Backing field for the ExceptionFactory property; its initial lambda maps every response
        /// to null, meaning no error, but both constructors replace it before any request can run.
        /// </summary>
        private RalvoBex.MN.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        public RalvoBex.MN.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // A delegate with several targets returns only the last target's result, so
                // exceptions built by the earlier factories would be lost; the getter throws
                // instead. Because each request reads this property twice, once to test for null
                // and once to invoke it, the check runs twice per call.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                return _exceptionFactory;
            }
            // The setter stores any value without checking it: a multicast delegate is only
            // rejected on the next read. Null is allowed and turns off error mapping, so every
            // response, including error statuses, then goes straight to deserialization.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// ReadOnlyDictionary wraps the live Configuration.DefaultHeader rather than copying it, so
        /// headers added later show through this view, while writing through it throws
        /// NotSupportedException.
        /// </summary>
        public IDictionary<String, String> DefaultHeader()
        {
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Each request copies DefaultHeader when it starts, so a header added here applies only to
        /// requests begun after this call; with a shared Configuration.Default it also applies to
        /// every other client sharing it.
        /// </summary>
        public void AddDefaultHeader(string key, string value)
        {
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Discards the status code and response headers and returns only the deserialized list of
        /// deleted-record entries, which can be null if Deserialize yields null.
        /// </summary>
        public List<TrackedChangesMnStudent21stCenturyLearningCenterGrantProgramAssociationDelete> DeletesStudent21stCenturyLearningCenterGrantProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return DeletesStudent21stCenturyLearningCenterGrantProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Awaits the async WithHttpInfo form before reading Data; the parentheses make the await
        /// finish before the property access.
        /// </summary>
        public async Task<List<TrackedChangesMnStudent21stCenturyLearningCenterGrantProgramAssociationDelete>> DeletesStudent21stCenturyLearningCenterGrantProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await DeletesStudent21stCenturyLearningCenterGrantProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Sends a GET to the deletes feed for this resource. Every argument is optional and is
        /// sent only when non-null; there is no required-parameter check, so calling with no
        /// arguments sends a bare request with just Accept, default and authorization headers.
        /// </summary>
        public ApiResponse<List<TrackedChangesMnStudent21stCenturyLearningCenterGrantProgramAssociationDelete>> DeletesStudent21stCenturyLearningCenterGrantProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // The path has no placeholders, so pathParams stays empty for this call.
            var path = "/MN/student21stCenturyLearningCenterGrantProgramAssociations/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copying the defaults into a new dictionary keeps per-call headers such as Accept,
            // Snapshot-Identifier and Authorization out of Configuration.DefaultHeader, so one
            // request's headers do not leak into the next.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // A content type is selected even though a GET sends no body; it is passed on to
            // CallApi with the other request parts.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            // Accept is added only when SelectHeaderAccept returns a value; with null the request
            // goes without it.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The test is against null, not zero: offset 0 with limit 25 still adds both pairs, in
            // the order offset then limit, while a null offset adds nothing.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The change-version bounds are independent: either, both or neither may be sent, and
            // nothing here checks that the minimum is below the maximum.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // A false totalCount is still sent because only null is skipped; pass null to leave
            // the parameter out entirely.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot identifier travels as a request header, not in the query string, and is
            // converted with ParameterToString rather than ParameterToKeyValuePairs.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Before this call, Authorization was set through the indexer only when AccessToken is
            // non-empty, replacing any Authorization entry copied from the defaults; with a null
            // or empty token the request carries no bearer header from this method.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            // The status enum is cast to its numeric value, for example NotFound becomes 404, and
            // that number is stored in the ApiResponse.
            int statusCode = (int)response.StatusCode;

            // With a null factory this block is skipped and the response is deserialized whatever
            // its status.
            if (ExceptionFactory != null)
            {
                // The operation name lets the factory build a message naming the call; a non-null
                // result is thrown here, before any deserialization.
                Exception exception = ExceptionFactory("DeletesStudent21stCenturyLearningCenterGrantProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // Headers are flattened to a name-to-string dictionary, and the body is deserialized
            // into the list type and cast; a null result from Deserialize passes through the cast
            // as null.
            return new ApiResponse<List<TrackedChangesMnStudent21stCenturyLearningCenterGrantProgramAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesMnStudent21stCenturyLearningCenterGrantProgramAssociationDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesMnStudent21stCenturyLearningCenterGrantProgramAssociationDelete>)));
        }

        /// <summary>
        /// Same request as the synchronous deletes call, built step for step; only the send is
        /// awaited, so the whole header and query setup runs synchronously before the first await.
        /// </summary>
        public async Task<ApiResponse<List<TrackedChangesMnStudent21stCenturyLearningCenterGrantProgramAssociationDelete>>> DeletesStudent21stCenturyLearningCenterGrantProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/MN/student21stCenturyLearningCenterGrantProgramAssociations/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A separate copy per call also keeps concurrent async requests on the same client
            // from seeing each other's added headers.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Same null-only filter as the synchronous form: offset 0 is sent, a null offset is
            // omitted.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The Snapshot-Identifier header is added with Add on the copied dictionary.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // CallApiAsync is awaited and its result cast to IRestResponse; the ExceptionFactory
            // check and deserialization run after the await completes.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name passed here matches the synchronous form, so a factory cannot
                // tell sync from async calls by name.
                Exception exception = ExceptionFactory("DeletesStudent21stCenturyLearningCenterGrantProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // Builds the result exactly as the synchronous form does: numeric status, flattened
            // headers and the cast deserialized list.
            return new ApiResponse<List<TrackedChangesMnStudent21stCenturyLearningCenterGrantProgramAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesMnStudent21stCenturyLearningCenterGrantProgramAssociationDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesMnStudent21stCenturyLearningCenterGrantProgramAssociationDelete>)));
        }

        /// <summary>
        /// Runs the delete and ignores the returned ApiResponse; failures reach the caller only as
        /// exceptions thrown by the id check or by ExceptionFactory.
        /// </summary>
        public void Deletestudent21stCenturyLearningCenterGrantProgramAssociationById(string id, string ifMatch = null)
        {
            Deletestudent21stCenturyLearningCenterGrantProgramAssociationByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Awaits the async WithHttpInfo form and drops its ApiResponse, so the returned Task
        /// completes once the request and error check are done.
        /// </summary>
        public async System.Threading.Tasks.Task Deletestudent21stCenturyLearningCenterGrantProgramAssociationByIdAsync(string id, string ifMatch = null)
        {
            await Deletestudent21stCenturyLearningCenterGrantProgramAssociationByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Sends a DELETE for a single record. The id check runs before anything else, so a null id
        /// never reaches the network; an empty string passes the check and is sent as is.
        /// </summary>
        public ApiResponse<object> Deletestudent21stCenturyLearningCenterGrantProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // The ApiException carries 400 and is raised locally, not by the server, so callers
            // catching ApiException see the same type for this client-side check and for server
            // errors the factory maps.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling Student21stCenturyLearningCenterGrantProgramAssociationsApi->Deletestudent21stCenturyLearningCenterGrantProgramAssociationById");

            // The {id} placeholder is filled from pathParams, whose key "id" below matches the
            // placeholder name.
            var path = "/MN/student21stCenturyLearningCenterGrantProgramAssociations/{id}";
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

            // The id is converted with ParameterToString and stored under "id"; this entry is what
            // places the record identifier in the URL.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is added only when given; it carries a version tag for the server to
            // compare under standard HTTP conditional-request rules, so the delete can be refused
            // if the record changed.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // DELETE with no body: postBody stays null, and only path, headers and authorization
            // matter.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // A non-null exception from the factory is thrown here and nothing is returned to
                // the caller.
                Exception exception = ExceptionFactory("Deletestudent21stCenturyLearningCenterGrantProgramAssociationById", response);
                if (exception != null) throw exception;
            }

            // No body is deserialized for a delete; Data is null and only status code and headers
            // are reported.
            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async twin of the delete by id: the same null check throws synchronously within the
        /// method before any await, so a null id faults the returned Task without any network
        /// traffic.
        /// </summary>
        public async Task<ApiResponse<object>> Deletestudent21stCenturyLearningCenterGrantProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling Student21stCenturyLearningCenterGrantProgramAssociationsApi->Deletestudent21stCenturyLearningCenterGrantProgramAssociationById");

            var path = "/MN/student21stCenturyLearningCenterGrantProgramAssociations/{id}";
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

            // Same path parameter and optional If-Match header as the synchronous form.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The awaited send is the only difference from the synchronous delete.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("Deletestudent21stCenturyLearningCenterGrantProgramAssociationById", response);
                if (exception != null) throw exception;
            }

            // Returns null data with the numeric status and flattened response headers.
            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Lists records of this resource, forwarding every filter unchanged to the WithHttpInfo
        /// form and returning only the deserialized list.
        /// </summary>
        public List<MnStudent21stCenturyLearningCenterGrantProgramAssociation> GetStudent21stCenturyLearningCenterGrantProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, int? attendanceDays = null, double? attendanceHours = null, string snapshotIdentifier = null)
        {
            return GetStudent21stCenturyLearningCenterGrantProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, beginDate, educationOrganizationId, programEducationOrganizationId, programName, programTypeDescriptor, studentUniqueId, attendanceDays, attendanceHours, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Awaits the async WithHttpInfo form and returns its Data, which may be null if
        /// deserialization yields null.
        /// </summary>
        public async Task<List<MnStudent21stCenturyLearningCenterGrantProgramAssociation>> GetStudent21stCenturyLearningCenterGrantProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, int? attendanceDays = null, double? attendanceHours = null, string snapshotIdentifier = null)
        {
            return (await GetStudent21stCenturyLearningCenterGrantProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, beginDate, educationOrganizationId, programEducationOrganizationId, programName, programTypeDescriptor, studentUniqueId, attendanceDays, attendanceHours, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Sends a GET to the collection path. Paging, change-version, count and the record filters
        /// all become query pairs when non-null, while the snapshot identifier becomes a header; no
        /// argument is required.
        /// </summary>
        public ApiResponse<List<MnStudent21stCenturyLearningCenterGrantProgramAssociation>> GetStudent21stCenturyLearningCenterGrantProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, int? attendanceDays = null, double? attendanceHours = null, string snapshotIdentifier = null)
        {

            // Same base path as create, but this call sends GET, so the path alone does not decide
            // the operation.
            var path = "/MN/student21stCenturyLearningCenterGrantProgramAssociations";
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

            // Query pairs are appended in the order of these lines; for offset 50 and limit 25 the
            // list holds the offset pair before the limit pair, and any null arguments in between
            // are skipped.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The DateTime is handed to ParameterToKeyValuePairs as is; its text form in the URL
            // is decided there, not here.
            if (beginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (programEducationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programEducationOrganizationId", programEducationOrganizationId)); // query parameter
            // String filters are skipped only when null; an empty string still adds a pair with an
            // empty value.
            if (programName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programName", programName)); // query parameter
            if (programTypeDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programTypeDescriptor", programTypeDescriptor)); // query parameter
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            // Numeric filters follow the null-only rule, so attendanceDays 0 or attendanceHours
            // 0.0 are sent as filters.
            if (attendanceDays != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "attendanceDays", attendanceDays)); // query parameter
            if (attendanceHours != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "attendanceHours", attendanceHours)); // query parameter
            // Snapshot-Identifier goes into the headers, unlike every other filter of this method.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Synchronous GET; after it returns, the status is read and the response goes to the
            // factory before deserialization.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // A non-null exception from the factory aborts the call here.
                Exception exception = ExceptionFactory("GetStudent21stCenturyLearningCenterGrantProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as a list of the record model; headers and numeric status
            // travel with it in the ApiResponse.
            return new ApiResponse<List<MnStudent21stCenturyLearningCenterGrantProgramAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<MnStudent21stCenturyLearningCenterGrantProgramAssociation>)this.Configuration.ApiClient.Deserialize(response, typeof(List<MnStudent21stCenturyLearningCenterGrantProgramAssociation>)));
        }

        /// <summary>
        /// Async twin of the list call, with the same parameter handling; only the send is awaited.
        /// </summary>
        public async Task<ApiResponse<List<MnStudent21stCenturyLearningCenterGrantProgramAssociation>>> GetStudent21stCenturyLearningCenterGrantProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, int? attendanceDays = null, double? attendanceHours = null, string snapshotIdentifier = null)
        {

            var path = "/MN/student21stCenturyLearningCenterGrantProgramAssociations";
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

            // The same ordered, null-only query building as the synchronous form: zero, false and
            // empty string are all sent.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (beginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (programEducationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programEducationOrganizationId", programEducationOrganizationId)); // query parameter
            if (programName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programName", programName)); // query parameter
            if (programTypeDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programTypeDescriptor", programTypeDescriptor)); // query parameter
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (attendanceDays != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "attendanceDays", attendanceDays)); // query parameter
            if (attendanceHours != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "attendanceHours", attendanceHours)); // query parameter
            // Snapshot identifier again goes into the copied header dictionary, leaving the
            // defaults untouched.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited send; the factory check and deserialization run after it completes.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudent21stCenturyLearningCenterGrantProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // Result wrapping is identical to the synchronous list call.
            return new ApiResponse<List<MnStudent21stCenturyLearningCenterGrantProgramAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<MnStudent21stCenturyLearningCenterGrantProgramAssociation>)this.Configuration.ApiClient.Deserialize(response, typeof(List<MnStudent21stCenturyLearningCenterGrantProgramAssociation>)));
        }

        /// <summary>
        /// Returns the single deserialized record only; status and headers from the ApiResponse are
        /// dropped.
        /// </summary>
        public MnStudent21stCenturyLearningCenterGrantProgramAssociation GetStudent21stCenturyLearningCenterGrantProgramAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return GetStudent21stCenturyLearningCenterGrantProgramAssociationsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Awaits the async by-id form and returns its Data.
        /// </summary>
        public async Task<MnStudent21stCenturyLearningCenterGrantProgramAssociation> GetStudent21stCenturyLearningCenterGrantProgramAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return (await GetStudent21stCenturyLearningCenterGrantProgramAssociationsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Fetches one record by id with GET. The id is required and checked first; If-None-Match
        /// and Snapshot-Identifier are optional headers.
        /// </summary>
        public ApiResponse<MnStudent21stCenturyLearningCenterGrantProgramAssociation> GetStudent21stCenturyLearningCenterGrantProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // A null id raises a local ApiException with 400 before any request is built.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling Student21stCenturyLearningCenterGrantProgramAssociationsApi->GetStudent21stCenturyLearningCenterGrantProgramAssociationsById");

            var path = "/MN/student21stCenturyLearningCenterGrantProgramAssociations/{id}";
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

            // The id fills the {id} placeholder of the path through the "id" key.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match lets the server answer a conditional GET under standard HTTP rules
            // when the client's version tag still matches; whatever comes back still passes
            // through the factory and Deserialize below.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Both optional headers are independent; either, both or neither may be present.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Synchronous GET of the single record.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory sees the raw response, so it decides whether a status such as 404
                // becomes an exception.
                Exception exception = ExceptionFactory("GetStudent21stCenturyLearningCenterGrantProgramAssociationsById", response);
                if (exception != null) throw exception;
            }

            // Deserializes into a single model instance rather than a list.
            return new ApiResponse<MnStudent21stCenturyLearningCenterGrantProgramAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (MnStudent21stCenturyLearningCenterGrantProgramAssociation)this.Configuration.ApiClient.Deserialize(response, typeof(MnStudent21stCenturyLearningCenterGrantProgramAssociation)));
        }

        /// <summary>
        /// Async by-id fetch: the id check runs before the first await, then the request is built
        /// and sent as in the synchronous form.
        /// </summary>
        public async Task<ApiResponse<MnStudent21stCenturyLearningCenterGrantProgramAssociation>> GetStudent21stCenturyLearningCenterGrantProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling Student21stCenturyLearningCenterGrantProgramAssociationsApi->GetStudent21stCenturyLearningCenterGrantProgramAssociationsById");

            var path = "/MN/student21stCenturyLearningCenterGrantProgramAssociations/{id}";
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

            // Path parameter and both optional headers are set exactly as in the synchronous form.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited GET; nothing after this line runs until the response arrives.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudent21stCenturyLearningCenterGrantProgramAssociationsById", response);
                if (exception != null) throw exception;
            }

            // Same single-model deserialization and wrapping as the synchronous by-id call.
            return new ApiResponse<MnStudent21stCenturyLearningCenterGrantProgramAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (MnStudent21stCenturyLearningCenterGrantProgramAssociation)this.Configuration.ApiClient.Deserialize(response, typeof(MnStudent21stCenturyLearningCenterGrantProgramAssociation)));
        }

        /// <summary>
        /// Returns only the deserialized list of key-change entries from the keyChanges feed.
        /// </summary>
        public List<TrackedChangesMnStudent21stCenturyLearningCenterGrantProgramAssociationKeyChange> KeyChangesStudent21stCenturyLearningCenterGrantProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return KeyChangesStudent21stCenturyLearningCenterGrantProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Awaits the async keyChanges form and returns its Data.
        /// </summary>
        public async Task<List<TrackedChangesMnStudent21stCenturyLearningCenterGrantProgramAssociationKeyChange>> KeyChangesStudent21stCenturyLearningCenterGrantProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await KeyChangesStudent21stCenturyLearningCenterGrantProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Sends a GET to the keyChanges feed; its parameters and handling match the deletes feed,
        /// differing only in path and in the entry type deserialized.
        /// </summary>
        public ApiResponse<List<TrackedChangesMnStudent21stCenturyLearningCenterGrantProgramAssociationKeyChange>> KeyChangesStudent21stCenturyLearningCenterGrantProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // Fixed path without placeholders, so pathParams stays empty.
            var path = "/MN/student21stCenturyLearningCenterGrantProgramAssociations/keyChanges";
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

            // Paging values are sent whenever non-null; offset 0 is still included.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // Version bounds are forwarded separately, with no check on their order or range.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Snapshot identifier becomes a header, not a query pair.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Synchronous send of the keyChanges request.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The name passed to the factory identifies this as the keyChanges operation.
                Exception exception = ExceptionFactory("KeyChangesStudent21stCenturyLearningCenterGrantProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // Deserializes the body as a list of key-change entries and wraps it with status and
            // headers.
            return new ApiResponse<List<TrackedChangesMnStudent21stCenturyLearningCenterGrantProgramAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesMnStudent21stCenturyLearningCenterGrantProgramAssociationKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesMnStudent21stCenturyLearningCenterGrantProgramAssociationKeyChange>)));
        }

        /// <summary>
        /// Async twin of the keyChanges call; request building is synchronous and only the send is
        /// awaited.
        /// </summary>
        public async Task<ApiResponse<List<TrackedChangesMnStudent21stCenturyLearningCenterGrantProgramAssociationKeyChange>>> KeyChangesStudent21stCenturyLearningCenterGrantProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/MN/student21stCenturyLearningCenterGrantProgramAssociations/keyChanges";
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

            // Same null-only query building as the synchronous keyChanges form.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited send; factory check and deserialization follow it.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesStudent21stCenturyLearningCenterGrantProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // Wraps the deserialized key-change list exactly as the synchronous form does.
            return new ApiResponse<List<TrackedChangesMnStudent21stCenturyLearningCenterGrantProgramAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesMnStudent21stCenturyLearningCenterGrantProgramAssociationKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesMnStudent21stCenturyLearningCenterGrantProgramAssociationKeyChange>)));
        }

        /// <summary>
        /// Creates a record and ignores the ApiResponse; errors surface only as exceptions from the
        /// null check or from ExceptionFactory.
        /// </summary>
        public void Poststudent21stCenturyLearningCenterGrantProgramAssociation(MnStudent21stCenturyLearningCenterGrantProgramAssociation student21stCenturyLearningCenterGrantProgramAssociation)
        {
            Poststudent21stCenturyLearningCenterGrantProgramAssociationWithHttpInfo(student21stCenturyLearningCenterGrantProgramAssociation);
        }

        /// <summary>
        /// Awaits the async create and drops its ApiResponse.
        /// </summary>
        public async System.Threading.Tasks.Task Poststudent21stCenturyLearningCenterGrantProgramAssociationAsync(MnStudent21stCenturyLearningCenterGrantProgramAssociation student21stCenturyLearningCenterGrantProgramAssociation)
        {
            await Poststudent21stCenturyLearningCenterGrantProgramAssociationAsyncWithHttpInfo(student21stCenturyLearningCenterGrantProgramAssociation);
        }

        /// <summary>
        /// Sends the model as the body of a POST to the collection path. A null model is rejected
        /// first with a local 400 ApiException; no query or path parameters are used.
        /// </summary>
        public ApiResponse<object> Poststudent21stCenturyLearningCenterGrantProgramAssociationWithHttpInfo(MnStudent21stCenturyLearningCenterGrantProgramAssociation student21stCenturyLearningCenterGrantProgramAssociation)
        {
            if (student21stCenturyLearningCenterGrantProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'student21stCenturyLearningCenterGrantProgramAssociation' when calling Student21stCenturyLearningCenterGrantProgramAssociationsApi->Poststudent21stCenturyLearningCenterGrantProgramAssociation");

            // Same path as the list call; the POST method below is what makes this a create.
            var path = "/MN/student21stCenturyLearningCenterGrantProgramAssociations";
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

            // A model that is not a byte array is turned into the body by ApiClient.Serialize;
            // otherwise the object itself becomes the body.
            if (student21stCenturyLearningCenterGrantProgramAssociation != null && student21stCenturyLearningCenterGrantProgramAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(student21stCenturyLearningCenterGrantProgramAssociation); // http body (model) parameter
            else
                postBody = student21stCenturyLearningCenterGrantProgramAssociation; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // POST carries the serialized body together with the content type chosen above.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory decides from the raw response whether the create failed; a returned
                // exception is thrown here.
                Exception exception = ExceptionFactory("Poststudent21stCenturyLearningCenterGrantProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // A create returns no deserialized body: Data is null, and status and headers are the
            // only results.
            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async create: the null check runs before any await, then the body is serialized and sent
        /// as in the synchronous form.
        /// </summary>
        public async Task<ApiResponse<object>> Poststudent21stCenturyLearningCenterGrantProgramAssociationAsyncWithHttpInfo(MnStudent21stCenturyLearningCenterGrantProgramAssociation student21stCenturyLearningCenterGrantProgramAssociation)
        {
            if (student21stCenturyLearningCenterGrantProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'student21stCenturyLearningCenterGrantProgramAssociation' when calling Student21stCenturyLearningCenterGrantProgramAssociationsApi->Poststudent21stCenturyLearningCenterGrantProgramAssociation");

            var path = "/MN/student21stCenturyLearningCenterGrantProgramAssociations";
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

            // Same body choice as the synchronous create: serialize the model unless it is a byte
            // array.
            if (student21stCenturyLearningCenterGrantProgramAssociation != null && student21stCenturyLearningCenterGrantProgramAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(student21stCenturyLearningCenterGrantProgramAssociation); // http body (model) parameter
            else
                postBody = student21stCenturyLearningCenterGrantProgramAssociation; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited POST; the factory check follows once it completes.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("Poststudent21stCenturyLearningCenterGrantProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // Returns null data with status code and headers, matching the synchronous create.
            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Replaces the record with the given id and ignores the ApiResponse.
        /// </summary>
        public void Putstudent21stCenturyLearningCenterGrantProgramAssociation(string id, MnStudent21stCenturyLearningCenterGrantProgramAssociation student21stCenturyLearningCenterGrantProgramAssociation, string ifMatch = null)
        {
            Putstudent21stCenturyLearningCenterGrantProgramAssociationWithHttpInfo(id, student21stCenturyLearningCenterGrantProgramAssociation, ifMatch);
        }

        /// <summary>
        /// Awaits the async update and drops its ApiResponse.
        /// </summary>
        public async System.Threading.Tasks.Task Putstudent21stCenturyLearningCenterGrantProgramAssociationAsync(string id, MnStudent21stCenturyLearningCenterGrantProgramAssociation student21stCenturyLearningCenterGrantProgramAssociation, string ifMatch = null)
        {
            await Putstudent21stCenturyLearningCenterGrantProgramAssociationAsyncWithHttpInfo(id, student21stCenturyLearningCenterGrantProgramAssociation, ifMatch);
        }

        /// <summary>
        /// Sends a PUT of the serialized model to the record's path. Both id and model are required
        /// and are checked in that order, so with both null the error names id.
        /// </summary>
        public ApiResponse<object> Putstudent21stCenturyLearningCenterGrantProgramAssociationWithHttpInfo(string id, MnStudent21stCenturyLearningCenterGrantProgramAssociation student21stCenturyLearningCenterGrantProgramAssociation, string ifMatch = null)
        {
            // A null id is rejected locally with a 400 ApiException before the model is examined.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling Student21stCenturyLearningCenterGrantProgramAssociationsApi->Putstudent21stCenturyLearningCenterGrantProgramAssociation");
            // A null model is rejected next, also before any request is built.
            if (student21stCenturyLearningCenterGrantProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'student21stCenturyLearningCenterGrantProgramAssociation' when calling Student21stCenturyLearningCenterGrantProgramAssociationsApi->Putstudent21stCenturyLearningCenterGrantProgramAssociation");

            var path = "/MN/student21stCenturyLearningCenterGrantProgramAssociations/{id}";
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

            // The id fills the {id} placeholder; the model in the body is sent separately, and
            // nothing here checks that the two agree.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The body is chosen as in the create call: serialized unless it is a byte array.
            if (student21stCenturyLearningCenterGrantProgramAssociation != null && student21stCenturyLearningCenterGrantProgramAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(student21stCenturyLearningCenterGrantProgramAssociation); // http body (model) parameter
            else
                postBody = student21stCenturyLearningCenterGrantProgramAssociation; // byte array
            // If-Match is optional; when given, it carries a version tag for the server to compare
            // under HTTP conditional-request rules before replacing the record.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // PUT with path parameter, body and headers; the send is synchronous.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // A non-null exception from the factory aborts the update here.
                Exception exception = ExceptionFactory("Putstudent21stCenturyLearningCenterGrantProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // An update returns no deserialized body; Data is null.
            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async update: both null checks run before the first await, in the same order as the
        /// synchronous form.
        /// </summary>
        public async Task<ApiResponse<object>> Putstudent21stCenturyLearningCenterGrantProgramAssociationAsyncWithHttpInfo(string id, MnStudent21stCenturyLearningCenterGrantProgramAssociation student21stCenturyLearningCenterGrantProgramAssociation, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling Student21stCenturyLearningCenterGrantProgramAssociationsApi->Putstudent21stCenturyLearningCenterGrantProgramAssociation");
            if (student21stCenturyLearningCenterGrantProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'student21stCenturyLearningCenterGrantProgramAssociation' when calling Student21stCenturyLearningCenterGrantProgramAssociationsApi->Putstudent21stCenturyLearningCenterGrantProgramAssociation");

            var path = "/MN/student21stCenturyLearningCenterGrantProgramAssociations/{id}";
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

            // Path parameter, body and optional If-Match are set exactly as in the synchronous
            // update.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (student21stCenturyLearningCenterGrantProgramAssociation != null && student21stCenturyLearningCenterGrantProgramAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(student21stCenturyLearningCenterGrantProgramAssociation); // http body (model) parameter
            else
                postBody = student21stCenturyLearningCenterGrantProgramAssociation; // byte array
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited PUT; the factory check runs after it completes.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("Putstudent21stCenturyLearningCenterGrantProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // Returns null data with status code and flattened headers, as the synchronous update
            // does.
            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
    }
}
