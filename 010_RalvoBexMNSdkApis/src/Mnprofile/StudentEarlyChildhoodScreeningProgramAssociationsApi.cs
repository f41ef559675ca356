/*
 * Wraps one REST collection of student early-childhood screening program associations in typed
 * calls that each build an HTTP request, send it through the configured ApiClient and hand back a
 * decoded result. Each call copies the default headers, sets Accept, adds non-null optional
 * parameters as query pairs or headers, and adds a Bearer token when one is configured. After the
 * response arrives it runs the ExceptionFactory, which may throw, before packing status, headers
 * and body into an ApiResponse. The plain forms delegate to the WithHttpInfo forms and keep only
 * Data. The Configuration property is the only state the requests share, and it is read on each
 * call, so changes to it affect later calls.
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
    /// Client for the studentEarlyChildhoodScreeningProgramAssociations endpoints (/MN/studentEarlyChildhoodScreeningProgramAssociations). Every operation comes in four forms: plain and
    /// WithHttpInfo, each sync and async.
    /// </summary>
    public class StudentEarlyChildhoodScreeningProgramAssociationsApi : IStudentEarlyChildhoodScreeningProgramAssociationsApi, IApiAccessor
    {
        /// <summary>
        /// Builds a fresh Configuration holding only the given base path, so this client does not
        /// use the static default configuration or its settings.
        /// </summary>
        public StudentEarlyChildhoodScreeningProgramAssociationsApi(String basePath)
        {
            // Only BasePath is set here; headers, token and ApiClient come from whatever a new
            // Configuration holds by default.
            this.Configuration = new Configuration { BasePath = basePath };
            // Replaces the field initializer's null-returning factory, so responses are checked by
            // the shared default factory unless a caller sets another one later.
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// With no argument, or with null, the client falls back to Configuration.Default, so
        /// settings made there also reach this instance.
        /// </summary>
        public StudentEarlyChildhoodScreeningProgramAssociationsApi(Configuration configuration = null)
        {
            // The null-coalescing operator picks the static Configuration.Default only when no
            // configuration was passed in.
            this.Configuration = configuration ?? RalvoBex.MN.Sdk.Client.Configuration.Default;
            // Same factory choice as the other constructor, so both ways of building the client
            // check responses alike.
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Returns the URL the underlying RestSharp client will call, read from the ApiClient
        /// rather than from Configuration.BasePath.
        /// </summary>
        public String GetBasePath()
        {
            // Goes through ApiClient.RestClient.BaseUrl, so it reports what the HTTP client
            // actually uses.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Read on every request for headers, token and ApiClient; assigning a new Configuration
        /// redirects all later calls made on this instance.
        /// </summary>
        public Configuration Configuration { get; set; }

        /// <summary>
        /// Starts as a delegate that returns null for every response, meaning no exception; both
        /// constructors overwrite it with the default factory.
        /// </summary>
        private RalvoBex.MN.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Each request reads this property after receiving a response and throws any exception it
        /// returns; setting it to null turns off that check entirely.
        /// </summary>
        public RalvoBex.MN.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // A delegate combined with += has more than one entry in its invocation list; the
                // getter rejects that because only a single returned exception can be used.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                // Every request method reads this getter, so a multicast factory makes each call
                // throw InvalidOperationException after the HTTP exchange has already happened.
                return _exceptionFactory;
            }
            // No check runs on assignment; a multicast delegate is stored here and only fails when
            // the getter is next read.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Gives callers a view of the default headers that they cannot modify directly; changes go
        /// through AddDefaultHeader.
        /// </summary>
        public IDictionary<String, String> DefaultHeader()
        {
            // ReadOnlyDictionary wraps the existing dictionary instead of copying it, so headers
            // added later show up in a view already handed out.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Adds a header to the shared configuration, so it is sent by every later request that
        /// uses that configuration, including from other clients sharing it.
        /// </summary>
        public void AddDefaultHeader(string key, string value)
        {
            // Delegates to Configuration; the copy each request makes of DefaultHeader picks the
            // new value up on its next call.
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Lists deleted records as tracked changes; the status code and response headers are
        /// dropped, leaving only the decoded list.
        /// </summary>
        public List<TrackedChangesMnStudentEarlyChildhoodScreeningProgramAssociationDelete> DeletesStudentEarlyChildhoodScreeningProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // Errors surface as exceptions from the WithHttpInfo call, so a null here means the
            // body decoded to null rather than that the request failed.
            return DeletesStudentEarlyChildhoodScreeningProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Async form of the deletes query; awaits the full ApiResponse and unwraps Data.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesMnStudentEarlyChildhoodScreeningProgramAssociationDelete>> DeletesStudentEarlyChildhoodScreeningProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // The await is wrapped in parentheses so Data is read from the completed ApiResponse
            // rather than from the Task.
            return (await DeletesStudentEarlyChildhoodScreeningProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Builds a GET to the deletes sub-path, optionally paged and bounded by change versions,
        /// and returns status, headers and the decoded list.
        /// </summary>
        public ApiResponse<List<TrackedChangesMnStudentEarlyChildhoodScreeningProgramAssociationDelete>> DeletesStudentEarlyChildhoodScreeningProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // Fixed path with no placeholders, so pathParams stays empty for this operation.
            var path = "/MN/studentEarlyChildhoodScreeningProgramAssociations/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copies the default headers into a new dictionary, so the per-request headers added
            // below never change Configuration.DefaultHeader.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // The content type is chosen from JSON even though a GET sends no body; CallApi
            // receives it with the other request parts.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            // SelectHeaderAccept can return null, and then no Accept header is added;
            // Dictionary.Add throws ArgumentException if the copied defaults already contain
            // Accept.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Only non-null values are sent, so the server's own paging applies when offset or
            // limit is omitted; offset 0 is not null and is sent, e.g. offset 0 and limit 25
            // append two pairs, offset then limit.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot identifier travels as a header, not a query pair; Add throws if the
            // defaults already carry a Snapshot-Identifier entry.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Synchronous call; the result is cast to IRestResponse so status and headers can be
            // read.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            // Casts the HttpStatusCode enum to its number, e.g. NotFound becomes 404, for storing
            // in ApiResponse.
            int statusCode = (int)response.StatusCode;

            // A null factory skips this block, so failed responses then reach deserialization and
            // are returned without an exception.
            if (ExceptionFactory != null)
            {
                // The operation name lets a shared factory report which call failed; the async
                // form passes the same name.
                Exception exception = ExceptionFactory("DeletesStudentEarlyChildhoodScreeningProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // Response headers become a name-to-string map; ToDictionary throws ArgumentException
            // if two headers share a name, and the body is decoded as a list of delete records.
            return new ApiResponse<List<TrackedChangesMnStudentEarlyChildhoodScreeningProgramAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesMnStudentEarlyChildhoodScreeningProgramAssociationDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesMnStudentEarlyChildhoodScreeningProgramAssociationDelete>)));
        }

        /// <summary>
        /// Same request as the synchronous deletes call, sent with CallApiAsync and awaited.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesMnStudentEarlyChildhoodScreeningProgramAssociationDelete>>> DeletesStudentEarlyChildhoodScreeningProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // Must stay equal to the synchronous path; the two forms are kept in step by hand.
            var path = "/MN/studentEarlyChildhoodScreeningProgramAssociations/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A fresh copy per call, so concurrent async requests do not share one header
            // dictionary.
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

            // Only the network call is awaited; the request parts are built synchronously before
            // it.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            // Checked after the await, so a factory exception is raised when the returned task
            // completes rather than when the call starts.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesStudentEarlyChildhoodScreeningProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // Deserialize runs on the completed response just as in the synchronous form.
            return new ApiResponse<List<TrackedChangesMnStudentEarlyChildhoodScreeningProgramAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesMnStudentEarlyChildhoodScreeningProgramAssociationDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesMnStudentEarlyChildhoodScreeningProgramAssociationDelete>)));
        }

        /// <summary>
        /// Deletes one record by id and discards the response; failures appear only as exceptions.
        /// </summary>
        public void DeletestudentEarlyChildhoodScreeningProgramAssociationById(string id, string ifMatch = null)
        {
            DeletestudentEarlyChildhoodScreeningProgramAssociationByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Awaits the delete so exceptions from the factory or the id check surface to the caller.
        /// </summary>
        public async System.Threading.Tasks.Task DeletestudentEarlyChildhoodScreeningProgramAssociationByIdAsync(string id, string ifMatch = null)
        {
            await DeletestudentEarlyChildhoodScreeningProgramAssociationByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Sends DELETE to the record path and returns an ApiResponse whose Data is always null,
        /// since no body is decoded.
        /// </summary>
        public ApiResponse<object> DeletestudentEarlyChildhoodScreeningProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // A null id fails on the client with status 400 before any header is built or request
            // is sent.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentEarlyChildhoodScreeningProgramAssociationsApi->DeletestudentEarlyChildhoodScreeningProgramAssociationById");

            // The {id} placeholder is filled from the pathParams entry added below under the same
            // name.
            var path = "/MN/studentEarlyChildhoodScreeningProgramAssociations/{id}";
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

            // ParameterToString turns the id into the text placed in the path.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match makes the delete conditional on the entity tag under HTTP rules; left out
            // when null, so the delete is unconditional.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // DELETE carries postBody, which stays null here, so no request body is sent.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletestudentEarlyChildhoodScreeningProgramAssociationById", response);
                if (exception != null) throw exception;
            }

            // The third argument is null, so callers get only status and headers even if the
            // server returns a body.
            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async form of the delete by id, with the same checks and the same null Data.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<object>> DeletestudentEarlyChildhoodScreeningProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            // Runs before the first await, so inside this async method the ApiException is stored
            // on the returned task.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentEarlyChildhoodScreeningProgramAssociationsApi->DeletestudentEarlyChildhoodScreeningProgramAssociationById");

            var path = "/MN/studentEarlyChildhoodScreeningProgramAssociations/{id}";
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

            // Same path substitution as the synchronous delete.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Same optional concurrency header; an empty string is not null and is still sent.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited DELETE with no body.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletestudentEarlyChildhoodScreeningProgramAssociationById", response);
                if (exception != null) throw exception;
            }

            // Data is null here as in the synchronous form.
            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Queries the collection with optional filters and paging and returns the decoded records
        /// only.
        /// </summary>
        public List<MnStudentEarlyChildhoodScreeningProgramAssociation> GetStudentEarlyChildhoodScreeningProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string earlyChildhoodScreenerDescriptor = null, string earlyChildhoodScreeningExitStatusDescriptor = null, string snapshotIdentifier = null)
        {
            return GetStudentEarlyChildhoodScreeningProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, beginDate, educationOrganizationId, programEducationOrganizationId, programName, programTypeDescriptor, studentUniqueId, earlyChildhoodScreenerDescriptor, earlyChildhoodScreeningExitStatusDescriptor, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Async form of the filtered query; unwraps Data after awaiting.
        /// </summary>
        public async System.Threading.Tasks.Task<List<MnStudentEarlyChildhoodScreeningProgramAssociation>> GetStudentEarlyChildhoodScreeningProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string earlyChildhoodScreenerDescriptor = null, string earlyChildhoodScreeningExitStatusDescriptor = null, string snapshotIdentifier = null)
        {
            return (await GetStudentEarlyChildhoodScreeningProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, beginDate, educationOrganizationId, programEducationOrganizationId, programName, programTypeDescriptor, studentUniqueId, earlyChildhoodScreenerDescriptor, earlyChildhoodScreeningExitStatusDescriptor, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Builds a GET on the collection root with any mix of paging, change-version and field
        /// filters; every filter left null is left out of the query string.
        /// </summary>
        public ApiResponse<List<MnStudentEarlyChildhoodScreeningProgramAssociation>> GetStudentEarlyChildhoodScreeningProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string earlyChildhoodScreenerDescriptor = null, string earlyChildhoodScreeningExitStatusDescriptor = null, string snapshotIdentifier = null)
        {

            // Same root path that the post call uses; only the HTTP method differs.
            var path = "/MN/studentEarlyChildhoodScreeningProgramAssociations";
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

            // Each non-null argument adds its own pair, so with studentUniqueId and limit 10 set
            // and nothing else, the query holds limit and studentUniqueId only.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The date is converted by ParameterToKeyValuePairs, so its text form depends on the
            // ApiClient.
            if (beginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (programEducationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programEducationOrganizationId", programEducationOrganizationId)); // query parameter
            if (programName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programName", programName)); // query parameter
            if (programTypeDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programTypeDescriptor", programTypeDescriptor)); // query parameter
            // Filters are sent as separate pairs, and how the server combines them is up to the
            // server.
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (earlyChildhoodScreenerDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "earlyChildhoodScreenerDescriptor", earlyChildhoodScreenerDescriptor)); // query parameter
            if (earlyChildhoodScreeningExitStatusDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "earlyChildhoodScreeningExitStatusDescriptor", earlyChildhoodScreeningExitStatusDescriptor)); // query parameter
            // Header, not query; same duplicate-key rule as for Accept.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Synchronous GET with the filters carried in queryParams.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Name passed to the factory for the filtered list call.
                Exception exception = ExceptionFactory("GetStudentEarlyChildhoodScreeningProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // Decodes the body as a list of association models; a body that does not match is
            // handled by Deserialize, not here.
            return new ApiResponse<List<MnStudentEarlyChildhoodScreeningProgramAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<MnStudentEarlyChildhoodScreeningProgramAssociation>)this.Configuration.ApiClient.Deserialize(response, typeof(List<MnStudentEarlyChildhoodScreeningProgramAssociation>)));
        }

        /// <summary>
        /// Async form of the filtered query, building the same parameters in the same order.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<MnStudentEarlyChildhoodScreeningProgramAssociation>>> GetStudentEarlyChildhoodScreeningProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string earlyChildhoodScreenerDescriptor = null, string earlyChildhoodScreeningExitStatusDescriptor = null, string snapshotIdentifier = null)
        {

            var path = "/MN/studentEarlyChildhoodScreeningProgramAssociations";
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
            // Same date handling as the synchronous form.
            if (beginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (programEducationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programEducationOrganizationId", programEducationOrganizationId)); // query parameter
            if (programName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programName", programName)); // query parameter
            if (programTypeDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programTypeDescriptor", programTypeDescriptor)); // query parameter
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (earlyChildhoodScreenerDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "earlyChildhoodScreenerDescriptor", earlyChildhoodScreenerDescriptor)); // query parameter
            if (earlyChildhoodScreeningExitStatusDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "earlyChildhoodScreeningExitStatusDescriptor", earlyChildhoodScreeningExitStatusDescriptor)); // query parameter
            // Same snapshot header as the synchronous form.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited GET with the same query pairs.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentEarlyChildhoodScreeningProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // Same decoding into a list of association models.
            return new ApiResponse<List<MnStudentEarlyChildhoodScreeningProgramAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<MnStudentEarlyChildhoodScreeningProgramAssociation>)this.Configuration.ApiClient.Deserialize(response, typeof(List<MnStudentEarlyChildhoodScreeningProgramAssociation>)));
        }

        /// <summary>
        /// Fetches one record by id and returns only the decoded model.
        /// </summary>
        public MnStudentEarlyChildhoodScreeningProgramAssociation GetStudentEarlyChildhoodScreeningProgramAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return GetStudentEarlyChildhoodScreeningProgramAssociationsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Async single-record fetch; unwraps Data after the await.
        /// </summary>
        public async System.Threading.Tasks.Task<MnStudentEarlyChildhoodScreeningProgramAssociation> GetStudentEarlyChildhoodScreeningProgramAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return (await GetStudentEarlyChildhoodScreeningProgramAssociationsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Sends GET to the record path with optional conditional and snapshot headers and returns
        /// the decoded model with status and headers.
        /// </summary>
        public ApiResponse<MnStudentEarlyChildhoodScreeningProgramAssociation> GetStudentEarlyChildhoodScreeningProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // Client-side check: a null id throws 400 without a network call.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentEarlyChildhoodScreeningProgramAssociationsApi->GetStudentEarlyChildhoodScreeningProgramAssociationsById");

            var path = "/MN/studentEarlyChildhoodScreeningProgramAssociations/{id}";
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

            // The id fills the {id} placeholder, so the record path is complete only after this
            // line.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match asks the server to skip a body when the entity tag still matches under
            // HTTP rules; then Deserialize sees an empty body.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Both optional headers can be sent together; each is added only when non-null.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Synchronous GET of one record.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentEarlyChildhoodScreeningProgramAssociationsById", response);
                if (exception != null) throw exception;
            }

            // Decodes a single model rather than a list.
            return new ApiResponse<MnStudentEarlyChildhoodScreeningProgramAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (MnStudentEarlyChildhoodScreeningProgramAssociation)this.Configuration.ApiClient.Deserialize(response, typeof(MnStudentEarlyChildhoodScreeningProgramAssociation)));
        }

        /// <summary>
        /// Async single-record fetch with the same checks and headers.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<MnStudentEarlyChildhoodScreeningProgramAssociation>> GetStudentEarlyChildhoodScreeningProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // Same 400 check as the synchronous form, before any request parts are built.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentEarlyChildhoodScreeningProgramAssociationsApi->GetStudentEarlyChildhoodScreeningProgramAssociationsById");

            var path = "/MN/studentEarlyChildhoodScreeningProgramAssociations/{id}";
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
            // Same conditional header as the synchronous form.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited GET of one record.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentEarlyChildhoodScreeningProgramAssociationsById", response);
                if (exception != null) throw exception;
            }

            // Same single-model decoding.
            return new ApiResponse<MnStudentEarlyChildhoodScreeningProgramAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (MnStudentEarlyChildhoodScreeningProgramAssociation)this.Configuration.ApiClient.Deserialize(response, typeof(MnStudentEarlyChildhoodScreeningProgramAssociation)));
        }

        /// <summary>
        /// Lists records whose key values changed, returning only the decoded list.
        /// </summary>
        public List<TrackedChangesMnStudentEarlyChildhoodScreeningProgramAssociationKeyChange> KeyChangesStudentEarlyChildhoodScreeningProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return KeyChangesStudentEarlyChildhoodScreeningProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Async form of the key-changes query.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesMnStudentEarlyChildhoodScreeningProgramAssociationKeyChange>> KeyChangesStudentEarlyChildhoodScreeningProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await KeyChangesStudentEarlyChildhoodScreeningProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Builds a GET on the keyChanges sub-path with the same paging, change-version and
        /// snapshot arguments as the deletes call.
        /// </summary>
        public ApiResponse<List<TrackedChangesMnStudentEarlyChildhoodScreeningProgramAssociationKeyChange>> KeyChangesStudentEarlyChildhoodScreeningProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // Differs from the deletes call only in this sub-path and in the model type decoded
            // below.
            var path = "/MN/studentEarlyChildhoodScreeningProgramAssociations/keyChanges";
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

            // Null paging and version bounds are left out; a minChangeVersion of 0 is sent because
            // only null is skipped.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Synchronous GET of key changes.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesStudentEarlyChildhoodScreeningProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // Decodes a list of key-change records.
            return new ApiResponse<List<TrackedChangesMnStudentEarlyChildhoodScreeningProgramAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesMnStudentEarlyChildhoodScreeningProgramAssociationKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesMnStudentEarlyChildhoodScreeningProgramAssociationKeyChange>)));
        }

        /// <summary>
        /// Async form of the key-changes query.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesMnStudentEarlyChildhoodScreeningProgramAssociationKeyChange>>> KeyChangesStudentEarlyChildhoodScreeningProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // Same sub-path as the synchronous form.
            var path = "/MN/studentEarlyChildhoodScreeningProgramAssociations/keyChanges";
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

            // Awaited GET of key changes.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesStudentEarlyChildhoodScreeningProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // Same list decoding as the synchronous form.
            return new ApiResponse<List<TrackedChangesMnStudentEarlyChildhoodScreeningProgramAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesMnStudentEarlyChildhoodScreeningProgramAssociationKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesMnStudentEarlyChildhoodScreeningProgramAssociationKeyChange>)));
        }

        /// <summary>
        /// Creates a record from the given model and discards the response.
        /// </summary>
        public void PoststudentEarlyChildhoodScreeningProgramAssociation(MnStudentEarlyChildhoodScreeningProgramAssociation studentEarlyChildhoodScreeningProgramAssociation)
        {
            PoststudentEarlyChildhoodScreeningProgramAssociationWithHttpInfo(studentEarlyChildhoodScreeningProgramAssociation);
        }

        /// <summary>
        /// Async create; awaiting surfaces the null check and factory exceptions.
        /// </summary>
        public async System.Threading.Tasks.Task PoststudentEarlyChildhoodScreeningProgramAssociationAsync(MnStudentEarlyChildhoodScreeningProgramAssociation studentEarlyChildhoodScreeningProgramAssociation)
        {
            await PoststudentEarlyChildhoodScreeningProgramAssociationAsyncWithHttpInfo(studentEarlyChildhoodScreeningProgramAssociation);
        }

        /// <summary>
        /// Sends POST to the collection root with the model as a JSON body and returns status and
        /// headers, with null Data.
        /// </summary>
        public ApiResponse<object> PoststudentEarlyChildhoodScreeningProgramAssociationWithHttpInfo(MnStudentEarlyChildhoodScreeningProgramAssociation studentEarlyChildhoodScreeningProgramAssociation)
        {
            // A null model is rejected with 400 before serialization.
            if (studentEarlyChildhoodScreeningProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentEarlyChildhoodScreeningProgramAssociation' when calling StudentEarlyChildhoodScreeningProgramAssociationsApi->PoststudentEarlyChildhoodScreeningProgramAssociation");

            var path = "/MN/studentEarlyChildhoodScreeningProgramAssociations";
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

            // The model is passed through ApiClient.Serialize and the result is used as the
            // request body.
            if (studentEarlyChildhoodScreeningProgramAssociation != null && studentEarlyChildhoodScreeningProgramAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentEarlyChildhoodScreeningProgramAssociation); // http body (model) parameter
            else
                postBody = studentEarlyChildhoodScreeningProgramAssociation; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // POST carries the serialized body built above.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PoststudentEarlyChildhoodScreeningProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // Any body returned by the server is not decoded; Data is null.
            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async create with the same checks and body.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<object>> PoststudentEarlyChildhoodScreeningProgramAssociationAsyncWithHttpInfo(MnStudentEarlyChildhoodScreeningProgramAssociation studentEarlyChildhoodScreeningProgramAssociation)
        {
            // Same required-model check, raised before the first await.
            if (studentEarlyChildhoodScreeningProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentEarlyChildhoodScreeningProgramAssociation' when calling StudentEarlyChildhoodScreeningProgramAssociationsApi->PoststudentEarlyChildhoodScreeningProgramAssociation");

            var path = "/MN/studentEarlyChildhoodScreeningProgramAssociations";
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

            // Same serialization step as the synchronous create.
            if (studentEarlyChildhoodScreeningProgramAssociation != null && studentEarlyChildhoodScreeningProgramAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentEarlyChildhoodScreeningProgramAssociation); // http body (model) parameter
            else
                postBody = studentEarlyChildhoodScreeningProgramAssociation; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited POST with the serialized body.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PoststudentEarlyChildhoodScreeningProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // Same status-and-headers result, Data null.
            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Replaces the record with the given id using the supplied model and discards the
        /// response.
        /// </summary>
        public void PutstudentEarlyChildhoodScreeningProgramAssociation(string id, MnStudentEarlyChildhoodScreeningProgramAssociation studentEarlyChildhoodScreeningProgramAssociation, string ifMatch = null)
        {
            PutstudentEarlyChildhoodScreeningProgramAssociationWithHttpInfo(id, studentEarlyChildhoodScreeningProgramAssociation, ifMatch);
        }

        /// <summary>
        /// Async replace; awaiting surfaces validation and factory exceptions.
        /// </summary>
        public async System.Threading.Tasks.Task PutstudentEarlyChildhoodScreeningProgramAssociationAsync(string id, MnStudentEarlyChildhoodScreeningProgramAssociation studentEarlyChildhoodScreeningProgramAssociation, string ifMatch = null)
        {
            await PutstudentEarlyChildhoodScreeningProgramAssociationAsyncWithHttpInfo(id, studentEarlyChildhoodScreeningProgramAssociation, ifMatch);
        }

        /// <summary>
        /// Sends PUT to the record path with the model as body and an optional If-Match header,
        /// returning status and headers with null Data.
        /// </summary>
        public ApiResponse<object> PutstudentEarlyChildhoodScreeningProgramAssociationWithHttpInfo(string id, MnStudentEarlyChildhoodScreeningProgramAssociation studentEarlyChildhoodScreeningProgramAssociation, string ifMatch = null)
        {
            // The id is checked first, so when both arguments are null the message names id.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentEarlyChildhoodScreeningProgramAssociationsApi->PutstudentEarlyChildhoodScreeningProgramAssociation");
            // A null model is rejected with 400 after the id check.
            if (studentEarlyChildhoodScreeningProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentEarlyChildhoodScreeningProgramAssociation' when calling StudentEarlyChildhoodScreeningProgramAssociationsApi->PutstudentEarlyChildhoodScreeningProgramAssociation");

            var path = "/MN/studentEarlyChildhoodScreeningProgramAssociations/{id}";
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

            // The id fills the path while the model fills the body.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Same serialization of the model as in the create call.
            if (studentEarlyChildhoodScreeningProgramAssociation != null && studentEarlyChildhoodScreeningProgramAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentEarlyChildhoodScreeningProgramAssociation); // http body (model) parameter
            else
                postBody = studentEarlyChildhoodScreeningProgramAssociation; // byte array
            // Conditional replace under HTTP rules when an entity tag is given; unconditional when
            // null.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // PUT carries both the path id and the serialized body.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutstudentEarlyChildhoodScreeningProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // No body is decoded from the response.
            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async replace with the same order of checks and the same request parts.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<object>> PutstudentEarlyChildhoodScreeningProgramAssociationAsyncWithHttpInfo(string id, MnStudentEarlyChildhoodScreeningProgramAssociation studentEarlyChildhoodScreeningProgramAssociation, string ifMatch = null)
        {
            // Same id check, raised before any request part is built.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentEarlyChildhoodScreeningProgramAssociationsApi->PutstudentEarlyChildhoodScreeningProgramAssociation");
            // Same model check, after the id check.
            if (studentEarlyChildhoodScreeningProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentEarlyChildhoodScreeningProgramAssociation' when calling StudentEarlyChildhoodScreeningProgramAssociationsApi->PutstudentEarlyChildhoodScreeningProgramAssociation");

            var path = "/MN/studentEarlyChildhoodScreeningProgramAssociations/{id}";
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

            // The id fills the path placeholder as in the synchronous form.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (studentEarlyChildhoodScreeningProgramAssociation != null && studentEarlyChildhoodScreeningProgramAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentEarlyChildhoodScreeningProgramAssociation); // http body (model) parameter
            else
                postBody = studentEarlyChildhoodScreeningProgramAssociation; // byte array
            // Optional If-Match, added only when non-null.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited PUT with the path id and the serialized body.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutstudentEarlyChildhoodScreeningProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // Same result shape: status and headers, with null Data.
            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
    }
}
