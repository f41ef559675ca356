/*
 * Wraps the HTTP endpoints for student CTE program associations: a filtered page of records, one
 * record by id, create with POST, replace with PUT, delete by id, and the deletes and keyChanges
 * tracking feeds. The real work is in each WithHttpInfo method, which rejects missing required
 * arguments and copies the configuration's default headers. It then adds Accept, optional query
 * filters, optional headers and a bearer token, and sends through Configuration.ApiClient. It
 * passes the response to ExceptionFactory and wraps status code, response headers and any
 * deserialized body in an ApiResponse. All calls read the Configuration and ExceptionFactory held
 * by the instance at the moment they run.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;
using RestSharp;

namespace RalvoBex.MN.Sdk.Apis.Resources
{
    /// <summary>
    /// Client for the studentCTEProgramAssociations endpoints (/ralvobex/studentCTEProgramAssociations). Every operation comes in four forms: plain and
    /// WithHttpInfo, each sync and async.
    /// </summary>
    public class StudentCTEProgramAssociationsApi : IStudentCTEProgramAssociationsApi, IApiAccessor
    {
        /// <summary>
        /// Builds a fresh Configuration that carries only the given base path, so this client does
        /// not share header or token state with Configuration.Default. Error mapping is switched
        /// from the field's do-nothing default to the library's default exception factory.
        /// </summary>
        public StudentCTEProgramAssociationsApi(String basePath)
        {
            // BasePath is set through an object initializer, so every other Configuration member
            // keeps whatever value the Configuration constructor gives it.
            this.Configuration = new Configuration { BasePath = basePath };
            // The field initializer's lambda returns null for every response, which would let
            // failed calls return normally. Assigning the default factory here makes non-success
            // responses raise exceptions unless a caller replaces it.
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// With no argument or with null, the object returned by Configuration.Default is used as
        /// is. It is not copied, so AddDefaultHeader calls on this client write into that same
        /// object and are seen by anything else holding it.
        /// </summary>
        public StudentCTEProgramAssociationsApi(Configuration configuration = null)
        {
            // The null-coalescing operator picks the caller's configuration when one is given;
            // otherwise Configuration.Default is used.
            this.Configuration = configuration ?? RalvoBex.MN.Sdk.Client.Configuration.Default;
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Reports the base URL of the RestClient owned by the configuration's ApiClient, rather
        /// than reading Configuration.BasePath. It dereferences ApiClient, RestClient and BaseUrl
        /// in turn, so it throws NullReferenceException if any of them is null.
        /// </summary>
        public String GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Read on every request for headers, access token and ApiClient. Replacing it after
        /// construction redirects all later calls, including ones started after the assignment on
        /// other threads.
        /// </summary>
        public Configuration Configuration { get; set; }

        /// <summary>
        /// Start value for the backing field; it returns null for any operation name and response.
        /// Both constructors overwrite it, so it applies only if the setter is bypassed.
        /// </summary>
        private RalvoBex.MN.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Called after every response with the operation name and the raw IRestResponse. A
        /// non-null return is thrown; null lets the method continue to build the ApiResponse.
        /// Setting it to null disables the check entirely, so error statuses come back as ordinary
        /// ApiResponse values.
        /// </summary>
        public RalvoBex.MN.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // A delegate combined from several handlers would return only the last handler's
                // exception, so the getter refuses any invocation list longer than one. The guard
                // runs on every read, and each request reads the property twice.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// ReadOnlyDictionary wraps the configuration's dictionary as a view, not a copy. Headers
        /// added later through AddDefaultHeader show up in a previously returned result, and
        /// callers cannot add entries through it.
        /// </summary>
        public IDictionary<String, String> DefaultHeader()
        {
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Writes into the shared Configuration, so the header is copied into the header set of
        /// every later request made through any client that holds the same Configuration.
        /// </summary>
        public void AddDefaultHeader(string key, string value)
        {
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Discards the ApiResponse; success is signalled only by returning without an exception,
        /// which depends on ExceptionFactory being set to throw on error statuses.
        /// </summary>
        public void DeleteStudentCTEProgramAssociationById(string id, string ifMatch = null)
        {
            DeleteStudentCTEProgramAssociationByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Awaiting the WithHttpInfo task lets ApiException or a factory-created exception surface
        /// to the caller through this method's own task.
        /// </summary>
        public async System.Threading.Tasks.Task DeleteStudentCTEProgramAssociationByIdAsync(string id, string ifMatch = null)
        {
            await DeleteStudentCTEProgramAssociationByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Sends DELETE to the single-record path. ifMatch, when given, becomes an If-Match header
        /// so the server can reject the delete if the stored version differs. The returned
        /// ApiResponse carries status and headers with null Data, since no body is read.
        /// </summary>
        public ApiResponse<Object> DeleteStudentCTEProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // Only null is rejected, and it is rejected before any request is built; an empty
            // string id passes this check and is put into the path unchanged.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentCTEProgramAssociationsApi->DeleteStudentCTEProgramAssociationById");

            var path = "/ralvobex/studentCTEProgramAssociations/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The default headers are copied into a new dictionary per request, so per-call
            // headers such as Accept, If-Match or Authorization never leak back into
            // Configuration.DefaultHeader.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // Both content type and Accept are chosen from the single candidate application/json;
            // the selected content type is handed to CallApi even though DELETE sends no body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            // Dictionary.Add throws ArgumentException if the default headers already contain an
            // Accept key with the same casing, so such a default header makes this call fail
            // before sending.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The key "id" matches the {id} placeholder in the path template; ParameterToString
            // turns the argument into the text placed there.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Added with Add rather than the indexer, so a default header already named If-Match
            // causes ArgumentException instead of being replaced.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Synchronous call through the configuration's ApiClient; the result is cast to
            // IRestResponse, and the empty query, form and file collections are still passed
            // because CallApi takes them positionally.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            // HttpStatusCode is an enum, so the cast gives its numeric value, for example 204 for
            // NoContent or 404 for NotFound.
            int statusCode = (int)response.StatusCode;

            // Runs before any body handling; if the factory throws for this response, no
            // ApiResponse is built and the caller sees only the exception.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteStudentCTEProgramAssociationById", response);
                if (exception != null) throw exception;
            }

            // ToDictionary throws ArgumentException if the response has two headers with the same
            // name. Each value is stored as its ToString text.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async twin of the method above with identical validation and header rules; only the
        /// transport call is awaited, and exceptions from validation or the factory are stored in
        /// the returned task.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentCTEProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentCTEProgramAssociationsApi->DeleteStudentCTEProgramAssociationById");

            var path = "/ralvobex/studentCTEProgramAssociations/{id}";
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

            // CallApiAsync returns a task of object; the awaited result is cast to IRestResponse
            // before its status is read.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteStudentCTEProgramAssociationById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Returns only the deserialized list of delete records from the deletes feed; status code
        /// and headers are dropped.
        /// </summary>
        public List<TrackedChangesRalvoBexStudentCTEProgramAssociationDelete> DeletesStudentCTEProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return DeletesStudentCTEProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentCTEProgramAssociationDelete>> DeletesStudentCTEProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await DeletesStudentCTEProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Reads the /deletes sub-path with GET. Paging and change-version bounds are sent as query
        /// parameters only when non-null, and snapshotIdentifier travels as a header. No argument
        /// is required, so a call with all nulls sends a bare request.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexStudentCTEProgramAssociationDelete>> DeletesStudentCTEProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/studentCTEProgramAssociations/deletes";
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

            // A null check rather than a value check: offset 0 and limit 25 add two pairs named
            // offset and limit in that order, while a null minChangeVersion adds nothing. The
            // empty first argument to ParameterToKeyValuePairs names no collection format.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Sent as the Snapshot-Identifier header, not in the query; added with Add, so a
            // default header of that name causes ArgumentException.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // GET sends no body; postBody stays null and the chosen content type is still passed
            // along.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesStudentCTEProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // Deserialization happens after the ExceptionFactory check, so only responses the
            // factory let through reach Deserialize. The result is cast to the list type; if the
            // cast does not match, InvalidCastException is raised here.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentCTEProgramAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentCTEProgramAssociationDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentCTEProgramAssociationDelete>)));
        }

        /// <summary>
        /// Async form of the deletes feed request; the query, header and deserialization rules
        /// match the synchronous method.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentCTEProgramAssociationDelete>>> DeletesStudentCTEProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/studentCTEProgramAssociations/deletes";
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

            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesStudentCTEProgramAssociations", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexStudentCTEProgramAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentCTEProgramAssociationDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentCTEProgramAssociationDelete>)));
        }

        /// <summary>
        /// Returns one page of association records matching the given filters, without status or
        /// headers.
        /// </summary>
        public List<RalvoBexStudentCTEProgramAssociation> GetStudentCTEProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null)
        {
            return GetStudentCTEProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, beginDate, educationOrganizationId, programEducationOrganizationId, programName, programTypeDescriptor, studentUniqueId, snapshotIdentifier).Data;
        }

        public async System.Threading.Tasks.Task<List<RalvoBexStudentCTEProgramAssociation>> GetStudentCTEProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null)
        {
            return (await GetStudentCTEProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, beginDate, educationOrganizationId, programEducationOrganizationId, programName, programTypeDescriptor, studentUniqueId, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// GET on the collection path. Each non-null filter adds one query pair in a fixed order:
        /// paging, change versions, totalCount, then beginDate, the two organization ids,
        /// programName, programTypeDescriptor and studentUniqueId. Only snapshotIdentifier is a
        /// header. With every argument null, the request carries no filters at all.
        /// </summary>
        public ApiResponse<List<RalvoBexStudentCTEProgramAssociation>> GetStudentCTEProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/studentCTEProgramAssociations";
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
            // DateTime values are formatted by ParameterToKeyValuePairs, so the text the server
            // sees depends on that client method, not on this one.
            if (beginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            // educationOrganizationId and programEducationOrganizationId are distinct query names;
            // passing a value for one does not fill the other.
            if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (programEducationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programEducationOrganizationId", programEducationOrganizationId)); // query parameter
            // String filters are sent whenever non-null, so an empty string still produces a
            // programName pair with an empty value.
            if (programName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programName", programName)); // query parameter
            if (programTypeDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programTypeDescriptor", programTypeDescriptor)); // query parameter
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Synchronous transport call for the filtered page; the built query list is passed
            // positionally with the empty form and file collections.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentCTEProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized into a list of association models and cast to that list
            // type; the status code and header dictionary are taken from the same response.
            return new ApiResponse<List<RalvoBexStudentCTEProgramAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentCTEProgramAssociation>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentCTEProgramAssociation>)));
        }

        /// <summary>
        /// Async form of the filtered page request; parameter order and query names match the
        /// synchronous method exactly.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentCTEProgramAssociation>>> GetStudentCTEProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/studentCTEProgramAssociations";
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

            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentCTEProgramAssociations", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<RalvoBexStudentCTEProgramAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentCTEProgramAssociation>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentCTEProgramAssociation>)));
        }

        /// <summary>
        /// Returns only the single deserialized association for the given id.
        /// </summary>
        public RalvoBexStudentCTEProgramAssociation GetStudentCTEProgramAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return GetStudentCTEProgramAssociationsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier).Data;
        }

        public async System.Threading.Tasks.Task<RalvoBexStudentCTEProgramAssociation> GetStudentCTEProgramAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return (await GetStudentCTEProgramAssociationsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// GET of one record by id. ifNoneMatch becomes an If-None-Match header, and
        /// snapshotIdentifier is sent as a header as well. A null id is rejected with ApiException
        /// 400 before anything is sent.
        /// </summary>
        public ApiResponse<RalvoBexStudentCTEProgramAssociation> GetStudentCTEProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentCTEProgramAssociationsApi->GetStudentCTEProgramAssociationsById");

            var path = "/ralvobex/studentCTEProgramAssociations/{id}";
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
            // Conditional header added only when non-null; Add throws ArgumentException if the
            // default headers already define If-None-Match.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentCTEProgramAssociationsById", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized into a single association model. Whether a status the
            // factory lets through, such as a not-modified reply, yields a null model depends on
            // Deserialize.
            return new ApiResponse<RalvoBexStudentCTEProgramAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentCTEProgramAssociation)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentCTEProgramAssociation)));
        }

        /// <summary>
        /// Async form of the by-id read with the same null check on id and the same header
        /// handling.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentCTEProgramAssociation>> GetStudentCTEProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentCTEProgramAssociationsApi->GetStudentCTEProgramAssociationsById");

            var path = "/ralvobex/studentCTEProgramAssociations/{id}";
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

            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentCTEProgramAssociationsById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<RalvoBexStudentCTEProgramAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentCTEProgramAssociation)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentCTEProgramAssociation)));
        }

        /// <summary>
        /// Returns only the deserialized key change records; status code and headers are dropped.
        /// </summary>
        public List<TrackedChangesRalvoBexStudentCTEProgramAssociationKeyChange> KeyChangesStudentCTEProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return KeyChangesStudentCTEProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentCTEProgramAssociationKeyChange>> KeyChangesStudentCTEProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await KeyChangesStudentCTEProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Reads the /keyChanges sub-path with GET and the same six optional arguments as the
        /// deletes feed, each sent only when non-null. The response is deserialized as a list of
        /// key change records.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexStudentCTEProgramAssociationKeyChange>> KeyChangesStudentCTEProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // Sub-path of the collection endpoint; no path parameters are used, so pathParams
            // stays empty.
            var path = "/ralvobex/studentCTEProgramAssociations/keyChanges";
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

            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesStudentCTEProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // Deserialize is asked for the key change list type, and its result is cast to that
            // type before wrapping.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentCTEProgramAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentCTEProgramAssociationKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentCTEProgramAssociationKeyChange>)));
        }

        /// <summary>
        /// Async form of the key changes feed request, with the same query and header rules as the
        /// synchronous method.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentCTEProgramAssociationKeyChange>>> KeyChangesStudentCTEProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/studentCTEProgramAssociations/keyChanges";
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

            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesStudentCTEProgramAssociations", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexStudentCTEProgramAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentCTEProgramAssociationKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentCTEProgramAssociationKeyChange>)));
        }

        /// <summary>
        /// Sends the model as a new record and discards the response; completion without an
        /// exception is the only success signal.
        /// </summary>
        public void PostStudentCTEProgramAssociation(RalvoBexStudentCTEProgramAssociation studentCTEProgramAssociation)
        {
            PostStudentCTEProgramAssociationWithHttpInfo(studentCTEProgramAssociation);
        }

        public async System.Threading.Tasks.Task PostStudentCTEProgramAssociationAsync(RalvoBexStudentCTEProgramAssociation studentCTEProgramAssociation)
        {
            await PostStudentCTEProgramAssociationAsyncWithHttpInfo(studentCTEProgramAssociation);
        }

        /// <summary>
        /// POST to the collection path with the serialized model as body. The model is required;
        /// the ApiResponse carries status and headers with null Data, since no body is read.
        /// </summary>
        public ApiResponse<Object> PostStudentCTEProgramAssociationWithHttpInfo(RalvoBexStudentCTEProgramAssociation studentCTEProgramAssociation)
        {
            // Rejects a null model before any request is built, with ApiException status 400.
            if (studentCTEProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentCTEProgramAssociation' when calling StudentCTEProgramAssociationsApi->PostStudentCTEProgramAssociation");

            var path = "/ralvobex/studentCTEProgramAssociations";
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

            // A model instance is passed to ApiClient.Serialize and the result becomes the request
            // body sent with the application/json content type chosen above.
            if (studentCTEProgramAssociation != null && studentCTEProgramAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentCTEProgramAssociation); // http body (model) parameter
            else
                postBody = studentCTEProgramAssociation; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // POST carries postBody; CallApi receives the selected content type alongside it.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostStudentCTEProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // No body is deserialized for POST, so Data is null; callers read the status code and
            // response headers from this value.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async form of the POST with the same null check, serialization and header rules.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentCTEProgramAssociationAsyncWithHttpInfo(RalvoBexStudentCTEProgramAssociation studentCTEProgramAssociation)
        {
            if (studentCTEProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentCTEProgramAssociation' when calling StudentCTEProgramAssociationsApi->PostStudentCTEProgramAssociation");

            var path = "/ralvobex/studentCTEProgramAssociations";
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

            if (studentCTEProgramAssociation != null && studentCTEProgramAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentCTEProgramAssociation); // http body (model) parameter
            else
                postBody = studentCTEProgramAssociation; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostStudentCTEProgramAssociation", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Replaces the record at the given id with the model and discards the response.
        /// </summary>
        public void PutStudentCTEProgramAssociation(string id, RalvoBexStudentCTEProgramAssociation studentCTEProgramAssociation, string ifMatch = null)
        {
            PutStudentCTEProgramAssociationWithHttpInfo(id, studentCTEProgramAssociation, ifMatch);
        }

        public async System.Threading.Tasks.Task PutStudentCTEProgramAssociationAsync(string id, RalvoBexStudentCTEProgramAssociation studentCTEProgramAssociation, string ifMatch = null)
        {
            await PutStudentCTEProgramAssociationAsyncWithHttpInfo(id, studentCTEProgramAssociation, ifMatch);
        }

        /// <summary>
        /// PUT to the single-record path with the serialized model as body. ifMatch becomes an
        /// If-Match header when given. Both id and model are required; Data in the result is null.
        /// </summary>
        public ApiResponse<Object> PutStudentCTEProgramAssociationWithHttpInfo(string id, RalvoBexStudentCTEProgramAssociation studentCTEProgramAssociation, string ifMatch = null)
        {
            // id is checked before the model, so when both are null the ApiException message names
            // id.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentCTEProgramAssociationsApi->PutStudentCTEProgramAssociation");
            if (studentCTEProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentCTEProgramAssociation' when calling StudentCTEProgramAssociationsApi->PutStudentCTEProgramAssociation");

            var path = "/ralvobex/studentCTEProgramAssociations/{id}";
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
            // Serialization happens after the id path parameter is set; the two are independent,
            // so their order does not change the request.
            if (studentCTEProgramAssociation != null && studentCTEProgramAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentCTEProgramAssociation); // http body (model) parameter
            else
                postBody = studentCTEProgramAssociation; // byte array
            // Same conditional header as the delete call; a default header named If-Match makes
            // Add throw ArgumentException.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // PUT carries the serialized body and the id path parameter in one transport call.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutStudentCTEProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // No body is read for PUT; only status code and headers are returned, with null Data.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async form of the PUT with the same argument checks in the same order, the same
        /// serialization and the same header rules.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentCTEProgramAssociationAsyncWithHttpInfo(string id, RalvoBexStudentCTEProgramAssociation studentCTEProgramAssociation, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentCTEProgramAssociationsApi->PutStudentCTEProgramAssociation");
            if (studentCTEProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentCTEProgramAssociation' when calling StudentCTEProgramAssociationsApi->PutStudentCTEProgramAssociation");

            var path = "/ralvobex/studentCTEProgramAssociations/{id}";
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
            if (studentCTEProgramAssociation != null && studentCTEProgramAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentCTEProgramAssociation); // http body (model) parameter
            else
                postBody = studentCTEProgramAssociation; // byte array
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutStudentCTEProgramAssociation", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
    }
}
