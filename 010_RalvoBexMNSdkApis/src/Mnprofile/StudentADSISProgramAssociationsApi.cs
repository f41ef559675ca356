/*
 * Gives typed access to the MN studentADSISProgramAssociations REST resource: list, fetch by id,
 * create, replace and delete records, plus two change feeds for deletions and key changes. Every
 * request travels the same route: check required arguments, copy the default headers, add Accept
 * and any optional query or header values, serialize a body where there is one, and attach a
 * bearer token when one is set. The request then goes out through ApiClient.CallApi or
 * CallApiAsync, the raw response goes to ExceptionFactory, and status, flattened headers and
 * deserialized data are wrapped in an ApiResponse. The plain and Async methods only unwrap Data
 * from their WithHttpInfo counterparts. The only state is the Configuration and ExceptionFactory
 * properties, and both are read afresh on each call, so replacing either changes every later
 * request.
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
    /// Client for the studentADSISProgramAssociations endpoints (/MN/studentADSISProgramAssociations). Every operation comes in four forms: plain and
    /// WithHttpInfo, each sync and async.
    /// </summary>
    public class StudentADSISProgramAssociationsApi : IStudentADSISProgramAssociationsApi, IApiAccessor
    {
        /// <summary>
        /// Builds a new Configuration that holds only the given base path, so this instance does
        /// not pick up headers or a token set on Configuration.Default.
        /// </summary>
        public StudentADSISProgramAssociationsApi(String basePath)
        {
            this.Configuration = new Configuration { BasePath = basePath };
            // Replaces the field's initial lambda; without this the factory would return null for
            // every response and no request method would ever throw from its factory check.
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// A null argument falls back to whatever Configuration.Default returns. Anything later set
        /// on that object, such as headers or an access token, is read by every request this client
        /// builds, because each request reads this.Configuration at call time.
        /// </summary>
        public StudentADSISProgramAssociationsApi(Configuration configuration = null)
        {
            // Only the reference is stored, so changes made to the passed configuration after
            // construction still reach this client's requests.
            this.Configuration = configuration ?? RalvoBex.MN.Sdk.Client.Configuration.Default;
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Reads the URL held by the RestClient inside Configuration.ApiClient, not
        /// Configuration.BasePath. A null ApiClient, RestClient or BaseUrl makes this throw
        /// NullReferenceException.
        /// </summary>
        public String GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Each request method dereferences this property several times per call. Assigning another
        /// Configuration redirects later requests, headers and token; a null value makes the next
        /// call throw NullReferenceException.
        /// </summary>
        public Configuration Configuration { get; set; }

        /// <summary>
        /// Initial value is a lambda that returns null for every call, which would let every
        /// response through unchecked; both constructors overwrite it.
        /// </summary>
        private RalvoBex.MN.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Hook each request method calls with its operation name and the raw IRestResponse. A
        /// non-null return is thrown as is; null lets the method go on to build its ApiResponse.
        /// </summary>
        public RalvoBex.MN.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // A delegate combined with += holds several targets, and invoking it would return
                // only the last target's result, so more than one target is rejected. The check
                // runs on every read, and every request reads the property, so all calls fail
                // until a single-target factory or null is assigned.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                return _exceptionFactory;
            }
            // Null is accepted and switches the error check off: each request method then builds
            // its ApiResponse whatever the status code.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Returns a read-only view over Configuration.DefaultHeader, not a copy. Headers added to
        /// the configuration later appear through it, while writing through it throws
        /// NotSupportedException.
        /// </summary>
        public IDictionary<String, String> DefaultHeader()
        {
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Delegates to the configuration, so the header is copied into every later request of any
        /// client holding the same Configuration object. Request methods add Accept and some other
        /// headers with Dictionary.Add, so a default header with one of those exact names collides
        /// (see the Accept step below).
        /// </summary>
        public void AddDefaultHeader(string key, string value)
        {
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Returns only the deserialized list from the WithHttpInfo form, dropping status code and
        /// headers. A failure reaches the caller only as whatever exception ExceptionFactory
        /// produced.
        /// </summary>
        public List<TrackedChangesMnStudentADSISProgramAssociationDelete> DeletesStudentADSISProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return DeletesStudentADSISProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Awaits the async WithHttpInfo form and reads Data, giving the same list without blocking
        /// the calling thread during the network call.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesMnStudentADSISProgramAssociationDelete>> DeletesStudentADSISProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await DeletesStudentADSISProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// GET on the deletes feed of this resource. Results are paged by offset and limit and
        /// narrowed by an optional change-version range, and the body is deserialized as a list of
        /// tracked-change delete records.
        /// </summary>
        public RalvoBex.MN.Sdk.Client.ApiResponse<List<TrackedChangesMnStudentADSISProgramAssociationDelete>> DeletesStudentADSISProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // Fixed path with no placeholders, so pathParams stays empty for this call.
            var path = "/MN/studentADSISProgramAssociations/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call copy of the configured default headers. Accept, Snapshot-Identifier and
            // Authorization are added to this copy, never to the configuration, so one request's
            // headers do not carry into the next.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // Stays null because this GET sends no body; formParams and fileParams are likewise
            // handed over empty.
            Object postBody = null;

            // A content type is still chosen from the single JSON option and passed to CallApi,
            // even though nothing is sent in the body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            // Accept is set only when SelectHeaderAccept returns a value. Dictionary.Add throws
            // ArgumentException if the copied defaults already hold the exact key Accept. The
            // Authorization step further down uses the indexer instead and simply overwrites.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Each optional value is added only when non-null, so a call with every argument left
            // null sends a bare GET. Pairs enter the list in statement order: offset, limit,
            // minChangeVersion, maxChangeVersion, totalCount. Example: offset 0 and limit 100 give
            // two ParameterToKeyValuePairs calls and the other three are skipped; zero is still
            // sent because only null is tested.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Snapshot-Identifier goes in a header, not the query string. It is added with Add, so
            // a default header of the same exact name makes this line throw.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // When AccessToken is null or empty, the check just above adds nothing, and the
            // request leaves with no Authorization header unless a default header supplies one.
            // CallApi receives every collection, including the empty ones, and its result is cast
            // to IRestResponse.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            // Casting the HttpStatusCode enum keeps its numeric value, so a 404 is recorded as
            // 404. Nothing in this method judges it; deciding success is left to ExceptionFactory.
            int statusCode = (int)response.StatusCode;

            // Reading the property runs its multicast check. With a null factory the status is
            // never inspected, and an error body goes straight on to deserialization.
            if (ExceptionFactory != null)
            {
                // Passes the plain method's name, which its sync, async and WithHttpInfo forms all
                // share, so a factory cannot tell which form made the call.
                Exception exception = ExceptionFactory("DeletesStudentADSISProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // ToDictionary flattens headers into name-to-string pairs and throws ArgumentException
            // if the response repeats a header name. The body goes through ApiClient.Deserialize
            // and a cast to the list type, which yields null Data when Deserialize returns null.
            return new ApiResponse<List<TrackedChangesMnStudentADSISProgramAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesMnStudentADSISProgramAssociationDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesMnStudentADSISProgramAssociationDelete>)));
        }

        /// <summary>
        /// Builds the same request as the synchronous WithHttpInfo form. The only difference is
        /// awaiting CallApiAsync, and a factory exception surfaces when the returned task is
        /// awaited.
        /// </summary>
        public async System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<List<TrackedChangesMnStudentADSISProgramAssociationDelete>>> DeletesStudentADSISProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/MN/studentADSISProgramAssociations/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A fresh copy per call, as in the sync form, so each in-flight request works on its
            // own header set.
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

            // Everything after this await (factory check, header flattening, deserialization) runs
            // once the response arrives, possibly on a different thread from the one that started
            // the call.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesStudentADSISProgramAssociations", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesMnStudentADSISProgramAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesMnStudentADSISProgramAssociationDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesMnStudentADSISProgramAssociationDelete>)));
        }

        /// <summary>
        /// Discards the ApiResponse entirely. The caller learns of failure only through the null-id
        /// check or an exception from ExceptionFactory.
        /// </summary>
        public void DeletestudentADSISProgramAssociationById(string id, string ifMatch = null)
        {
            DeletestudentADSISProgramAssociationByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Awaits the async WithHttpInfo form and drops its result, so the returned Task carries no
        /// value.
        /// </summary>
        public async System.Threading.Tasks.Task DeletestudentADSISProgramAssociationByIdAsync(string id, string ifMatch = null)
        {
            await DeletestudentADSISProgramAssociationByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// DELETE of one record by id, optionally conditioned by If-Match. The response body is
        /// never read, so Data is always null and only status and headers come back.
        /// </summary>
        public RalvoBex.MN.Sdk.Client.ApiResponse<System.Object> DeletestudentADSISProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // A null id fails before any header or request is built, with a status 400
            // ApiException raised locally rather than by the server. An empty string passes this
            // check and is sent as given.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentADSISProgramAssociationsApi->DeletestudentADSISProgramAssociationById");

            // The {id} token matches the key of the entry added to pathParams below; CallApi
            // receives both the template and that dictionary.
            var path = "/MN/studentADSISProgramAssociations/{id}";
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

            // ParameterToString converts the id before it goes into pathParams. No escaping is
            // done in this method, so any encoding is up to ApiClient.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is the standard HTTP conditional header: with an entity tag, the server
            // should delete only if the stored record still matches it. Leaving it null sends an
            // unconditional delete.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Same dispatch as the GET methods, but with Method.DELETE and postBody still null.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletestudentADSISProgramAssociationById", response);
                if (exception != null) throw exception;
            }

            // Data is passed as null, which is why the plain wrapper above has nothing to return
            // and is declared void.
            return new ApiResponse<System.Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async form of the by-id delete, with the same checks and headers; it awaits CallApiAsync
        /// instead of calling CallApi.
        /// </summary>
        public async System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<System.Object>> DeletestudentADSISProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            // This async entry point does not go through the sync one, so it repeats the null
            // check. Because the method is async, the exception is stored in the returned task and
            // thrown when that task is awaited.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentADSISProgramAssociationsApi->DeletestudentADSISProgramAssociationById");

            var path = "/MN/studentADSISProgramAssociations/{id}";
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
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Method.DELETE again, with no body; the await frees the caller's thread until the
            // server answers.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Uses the same operation name as the sync delete, so one factory handles both
                // forms identically.
                Exception exception = ExceptionFactory("DeletestudentADSISProgramAssociationById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<System.Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Returns only the deserialized page of records; use the WithHttpInfo form to read the
        /// status code or response headers.
        /// </summary>
        public List<MnStudentADSISProgramAssociation> GetStudentADSISProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, System.DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null)
        {
            return GetStudentADSISProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, beginDate, educationOrganizationId, programEducationOrganizationId, programName, programTypeDescriptor, studentUniqueId, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Async version of the list call that unwraps Data after awaiting; arguments pass through
        /// in the same order.
        /// </summary>
        public async System.Threading.Tasks.Task<List<MnStudentADSISProgramAssociation>> GetStudentADSISProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, System.DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null)
        {
            return (await GetStudentADSISProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, beginDate, educationOrganizationId, programEducationOrganizationId, programName, programTypeDescriptor, studentUniqueId, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// GET on the collection with paging, a change-version range, a totalCount flag and six key
        /// filters. Every filter is optional and independent of the others, and the body is
        /// deserialized as a list of records.
        /// </summary>
        public RalvoBex.MN.Sdk.Client.ApiResponse<List<MnStudentADSISProgramAssociation>> GetStudentADSISProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, System.DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null)
        {

            // Same base path the create method posts to; only the HTTP method tells the two apart.
            var path = "/MN/studentADSISProgramAssociations";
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

            // Example: offset 0, limit 25 and studentUniqueId set, all else null, gives three
            // ParameterToKeyValuePairs calls, for offset, limit and studentUniqueId in that order.
            // The other eight query arguments add nothing, and snapshotIdentifier would go to the
            // headers instead.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // beginDate is a nullable DateTime. Its text form in the query string is decided by
            // ParameterToKeyValuePairs, not here.
            if (beginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (programEducationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programEducationOrganizationId", programEducationOrganizationId)); // query parameter
            // String filters are tested only against null, so an empty string is still handed to
            // ParameterToKeyValuePairs as a filter.
            if (programName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programName", programName)); // query parameter
            if (programTypeDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programTypeDescriptor", programTypeDescriptor)); // query parameter
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // A GET with only query parameters and headers; path and body collections are empty.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentADSISProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // The list cast yields null Data when Deserialize returns null, for instance if it
            // cannot produce a list from the body.
            return new ApiResponse<List<MnStudentADSISProgramAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<MnStudentADSISProgramAssociation>)this.Configuration.ApiClient.Deserialize(response, typeof(List<MnStudentADSISProgramAssociation>)));
        }

        /// <summary>
        /// Async list request built exactly like the sync one, with the same twelve optional
        /// arguments checked in the same order.
        /// </summary>
        public async System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<List<MnStudentADSISProgramAssociation>>> GetStudentADSISProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, System.DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null)
        {

            var path = "/MN/studentADSISProgramAssociations";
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

            // Awaited send of the list GET. The factory check and list deserialization that follow
            // match the sync form.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentADSISProgramAssociations", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<MnStudentADSISProgramAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<MnStudentADSISProgramAssociation>)this.Configuration.ApiClient.Deserialize(response, typeof(List<MnStudentADSISProgramAssociation>)));
        }

        /// <summary>
        /// Fetches one record by id and returns only the deserialized model.
        /// </summary>
        public MnStudentADSISProgramAssociation GetStudentADSISProgramAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return GetStudentADSISProgramAssociationsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Async single-record fetch returning only Data once the awaited WithHttpInfo call
        /// completes.
        /// </summary>
        public async System.Threading.Tasks.Task<MnStudentADSISProgramAssociation> GetStudentADSISProgramAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return (await GetStudentADSISProgramAssociationsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// GET of a single record with optional If-None-Match and Snapshot-Identifier headers. The
        /// body is deserialized as one model, not a list.
        /// </summary>
        public RalvoBex.MN.Sdk.Client.ApiResponse<MnStudentADSISProgramAssociation> GetStudentADSISProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // Required-id check, raised locally with status 400 before any request work is done.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentADSISProgramAssociationsApi->GetStudentADSISProgramAssociationsById");

            var path = "/MN/studentADSISProgramAssociations/{id}";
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

            // Fills the {id} placeholder's entry; this GET carries no query parameters at all.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match carries an entity tag the caller already holds. Under HTTP rules the
            // server may then answer 304 Not Modified with an empty body, and what Data becomes
            // then depends on how Deserialize treats that body.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Snapshot-Identifier and If-None-Match are both added with Add, so each collides with
            // a default header of the same exact name.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentADSISProgramAssociationsById", response);
                if (exception != null) throw exception;
            }

            // Deserialized as a single MnStudentADSISProgramAssociation; the cast yields null if
            // Deserialize returns null.
            return new ApiResponse<MnStudentADSISProgramAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (MnStudentADSISProgramAssociation)this.Configuration.ApiClient.Deserialize(response, typeof(MnStudentADSISProgramAssociation)));
        }

        /// <summary>
        /// Async single-record fetch; header handling and the null-id rule match the sync form.
        /// </summary>
        public async System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<MnStudentADSISProgramAssociation>> GetStudentADSISProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // Thrown inside the async method, so it surfaces when the returned task is awaited,
            // not at the call.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentADSISProgramAssociationsApi->GetStudentADSISProgramAssociationsById");

            var path = "/MN/studentADSISProgramAssociations/{id}";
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

            // Awaited GET of the single record; the response feeds the same factory check and
            // single-model deserialization.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentADSISProgramAssociationsById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<MnStudentADSISProgramAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (MnStudentADSISProgramAssociation)this.Configuration.ApiClient.Deserialize(response, typeof(MnStudentADSISProgramAssociation)));
        }

        /// <summary>
        /// Returns only the deserialized key-change list from the WithHttpInfo form.
        /// </summary>
        public List<TrackedChangesMnStudentADSISProgramAssociationKeyChange> KeyChangesStudentADSISProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return KeyChangesStudentADSISProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Async key-change feed call that unwraps Data after awaiting.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesMnStudentADSISProgramAssociationKeyChange>> KeyChangesStudentADSISProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await KeyChangesStudentADSISProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Same shape as the deletes feed, aimed at the keyChanges path, with the body deserialized
        /// as tracked key-change records; parameters and header handling match that method.
        /// </summary>
        public RalvoBex.MN.Sdk.Client.ApiResponse<List<TrackedChangesMnStudentADSISProgramAssociationKeyChange>> KeyChangesStudentADSISProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // Fixed sub-path beside /deletes; no path parameters are needed.
            var path = "/MN/studentADSISProgramAssociations/keyChanges";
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

            // Same five optional query values as the deletes feed, added only when non-null and in
            // the same order.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Plain GET with query and header values only.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesStudentADSISProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // The cast yields null Data if Deserialize returns null, just as in the other list
            // methods.
            return new ApiResponse<List<TrackedChangesMnStudentADSISProgramAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesMnStudentADSISProgramAssociationKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesMnStudentADSISProgramAssociationKeyChange>)));
        }

        /// <summary>
        /// Async form of the key-change feed; request building is identical and only the send is
        /// awaited.
        /// </summary>
        public async System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<List<TrackedChangesMnStudentADSISProgramAssociationKeyChange>>> KeyChangesStudentADSISProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/MN/studentADSISProgramAssociations/keyChanges";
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

            // Awaited send; exceptions from the factory below are stored in the returned task.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesStudentADSISProgramAssociations", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesMnStudentADSISProgramAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesMnStudentADSISProgramAssociationKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesMnStudentADSISProgramAssociationKeyChange>)));
        }

        /// <summary>
        /// Creates a record and discards the WithHttpInfo result, so success is silent and failure
        /// shows only as an exception.
        /// </summary>
        public void PoststudentADSISProgramAssociation(MnStudentADSISProgramAssociation studentADSISProgramAssociation)
        {
            PoststudentADSISProgramAssociationWithHttpInfo(studentADSISProgramAssociation);
        }

        /// <summary>
        /// Awaits the async create and returns a Task with no value.
        /// </summary>
        public async System.Threading.Tasks.Task PoststudentADSISProgramAssociationAsync(MnStudentADSISProgramAssociation studentADSISProgramAssociation)
        {
            await PoststudentADSISProgramAssociationAsyncWithHttpInfo(studentADSISProgramAssociation);
        }

        /// <summary>
        /// POST of a new record: the model is serialized into the body and the response body is
        /// ignored, so Data is null. Any header the server sets in reply is reachable only through
        /// Headers in this WithHttpInfo form.
        /// </summary>
        public RalvoBex.MN.Sdk.Client.ApiResponse<System.Object> PoststudentADSISProgramAssociationWithHttpInfo(MnStudentADSISProgramAssociation studentADSISProgramAssociation)
        {
            // The model is required; null raises a local status 400 ApiException and nothing is
            // sent.
            if (studentADSISProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentADSISProgramAssociation' when calling StudentADSISProgramAssociationsApi->PoststudentADSISProgramAssociation");

            // POST targets the collection path itself, the same path the list GET reads.
            var path = "/MN/studentADSISProgramAssociations";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // Starts null and is replaced a few lines below by the serialized model.
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The model goes through ApiClient.Serialize, and the result becomes postBody, handed
            // to CallApi together with the JSON content type chosen above.
            if (studentADSISProgramAssociation != null && studentADSISProgramAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentADSISProgramAssociation); // http body (model) parameter
            else
                postBody = studentADSISProgramAssociation; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Method.POST with an empty pathParams, since the new record has no id in the URL.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PoststudentADSISProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // Returns status and headers only; Data is null whatever the response body holds.
            return new ApiResponse<System.Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async create; validation, serialization and headers are the same as the sync POST.
        /// </summary>
        public async System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<System.Object>> PoststudentADSISProgramAssociationAsyncWithHttpInfo(MnStudentADSISProgramAssociation studentADSISProgramAssociation)
        {
            // Because the method is async, this exception reaches the caller when the task is
            // awaited.
            if (studentADSISProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentADSISProgramAssociation' when calling StudentADSISProgramAssociationsApi->PoststudentADSISProgramAssociation");

            var path = "/MN/studentADSISProgramAssociations";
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

            // Serialized through ApiClient.Serialize exactly as in the sync POST.
            if (studentADSISProgramAssociation != null && studentADSISProgramAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentADSISProgramAssociation); // http body (model) parameter
            else
                postBody = studentADSISProgramAssociation; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited POST; the factory check and the Data-less ApiResponse follow as in the sync
            // form.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PoststudentADSISProgramAssociation", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<System.Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Replaces the record at id and discards the WithHttpInfo result; failures appear only as
        /// exceptions.
        /// </summary>
        public void PutstudentADSISProgramAssociation(string id, MnStudentADSISProgramAssociation studentADSISProgramAssociation, string ifMatch = null)
        {
            PutstudentADSISProgramAssociationWithHttpInfo(id, studentADSISProgramAssociation, ifMatch);
        }

        /// <summary>
        /// Awaits the async replace and returns a Task with no value.
        /// </summary>
        public async System.Threading.Tasks.Task PutstudentADSISProgramAssociationAsync(string id, MnStudentADSISProgramAssociation studentADSISProgramAssociation, string ifMatch = null)
        {
            await PutstudentADSISProgramAssociationAsyncWithHttpInfo(id, studentADSISProgramAssociation, ifMatch);
        }

        /// <summary>
        /// PUT that replaces the record at id with the given model, optionally conditioned by
        /// If-Match. Both arguments are required and checked in order, so a call with both null
        /// reports the missing id.
        /// </summary>
        public RalvoBex.MN.Sdk.Client.ApiResponse<System.Object> PutstudentADSISProgramAssociationWithHttpInfo(string id, MnStudentADSISProgramAssociation studentADSISProgramAssociation, string ifMatch = null)
        {
            // Checked first, before the model, and raised locally with status 400.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentADSISProgramAssociationsApi->PutstudentADSISProgramAssociation");
            // Second required argument; reached only when the id check passed.
            if (studentADSISProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentADSISProgramAssociation' when calling StudentADSISProgramAssociationsApi->PutstudentADSISProgramAssociation");

            // Same path template as the by-id GET and DELETE, so pathParams must hold an id entry.
            var path = "/MN/studentADSISProgramAssociations/{id}";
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

            // The id in the path picks the record to replace. Nothing here compares it with
            // identifiers inside the model, so the server receives both exactly as given.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Serialized through ApiClient.Serialize as in the POST methods; the result becomes
            // the request body.
            if (studentADSISProgramAssociation != null && studentADSISProgramAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentADSISProgramAssociation); // http body (model) parameter
            else
                postBody = studentADSISProgramAssociation; // byte array
            // With an entity tag, the server should replace the record only if its current tag
            // matches, which guards against overwriting a change made since the caller read it.
            // Null sends an unconditional replace.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Method.PUT with path parameter, body and headers all filled; query parameters stay
            // empty.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutstudentADSISProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // As with POST and DELETE, Data is null and only status and headers are returned.
            return new ApiResponse<System.Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async replace; the same required-argument order, body serialization and If-Match
        /// handling as the sync PUT.
        /// </summary>
        public async System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<System.Object>> PutstudentADSISProgramAssociationAsyncWithHttpInfo(string id, MnStudentADSISProgramAssociation studentADSISProgramAssociation, string ifMatch = null)
        {
            // Id is checked before the model here too; the exception surfaces when the task is
            // awaited.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentADSISProgramAssociationsApi->PutstudentADSISProgramAssociation");
            if (studentADSISProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentADSISProgramAssociation' when calling StudentADSISProgramAssociationsApi->PutstudentADSISProgramAssociation");

            var path = "/MN/studentADSISProgramAssociations/{id}";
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
            if (studentADSISProgramAssociation != null && studentADSISProgramAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentADSISProgramAssociation); // http body (model) parameter
            else
                postBody = studentADSISProgramAssociation; // byte array
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited PUT. The factory receives the same operation name as the sync form.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutstudentADSISProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // Completes the async PUT with the same status-and-headers wrapper and null Data as
            // the sync form.
            return new ApiResponse<System.Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
    }
}
