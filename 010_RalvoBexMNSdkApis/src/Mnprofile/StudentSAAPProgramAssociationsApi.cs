/*
 * Sends HTTP requests for the student SAAP program association resource and turns the replies into
 * typed results, across seven operations: listing records, reading one by id, listing deletions,
 * listing key changes, creating, replacing and deleting. Each plain method calls its WithHttpInfo
 * partner and keeps only Data. Each WithHttpInfo method fills path, query and header collections,
 * adds a bearer token when the Configuration holds one, hands everything to
 * Configuration.ApiClient, and passes the raw response to ExceptionFactory before building an
 * ApiResponse. All calls read one shared Configuration, so its default headers, access token and
 * ApiClient shape every request made through the instance. The sync and async versions of an
 * operation differ only in calling CallApi or awaiting CallApiAsync.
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
    /// Client for the studentSAAPProgramAssociations endpoints (/MN/studentSAAPProgramAssociations). Every operation comes in four forms: plain and
    /// WithHttpInfo, each sync and async.
    /// </summary>
    public class StudentSAAPProgramAssociationsApi : IStudentSAAPProgramAssociationsApi, IApiAccessor
    {
        /// <summary>
        /// Builds a fresh Configuration that has only BasePath set, so this instance does not read
        /// the object returned by Configuration.Default. ExceptionFactory is replaced with the
        /// library default, which overrides the field initializer's factory that never throws.
        /// </summary>
        public StudentSAAPProgramAssociationsApi(String basePath)
        {
            // Object initializer syntax: every other Configuration setting keeps whatever value
            // the Configuration constructor gives it.
            this.Configuration = new Configuration { BasePath = basePath };
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// With no argument, or with an explicit null, the instance reads whatever
        /// Configuration.Default returns. Header changes made later through AddDefaultHeader then
        /// go to that object, not to one private to this instance.
        /// </summary>
        public StudentSAAPProgramAssociationsApi(Configuration configuration = null)
        {
            this.Configuration = configuration ?? RalvoBex.MN.Sdk.Client.Configuration.Default;
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Reads the base URL from the RestClient held by the ApiClient, not from
        /// Configuration.BasePath. The result therefore reflects the address requests are actually
        /// sent to, and it depends on ApiClient and RestClient being non-null.
        /// </summary>
        public String GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Every request method reads this property afresh on each call, so replacing it after
        /// construction changes the headers, token and ApiClient used by all later calls.
        /// </summary>
        public Configuration Configuration { get; set; }

        /// <summary>
        /// The initializer returns null for any response, which would mean no errors are raised,
        /// but both constructors overwrite it before the instance can be used.
        /// </summary>
        private RalvoBex.MN.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Each WithHttpInfo method calls this getter after the response arrives; a non-null
        /// exception from the delegate is thrown to the caller, and a null delegate turns the check
        /// off completely.
        /// </summary>
        public RalvoBex.MN.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // A delegate built by combining several handlers has an invocation list longer
                // than one; the getter refuses it with InvalidOperationException, so reading the
                // property fails and every request method fails after its request has already been
                // sent.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// ReadOnlyDictionary wraps the configuration's dictionary instead of copying it, so the
        /// returned view shows later changes but callers cannot add or remove entries through it;
        /// AddDefaultHeader is the way to change them.
        /// </summary>
        public IDictionary<String, String> DefaultHeader()
        {
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Writes into the shared Configuration, so the header is copied into the starting header
        /// set of every later request made through any object that holds the same Configuration.
        /// </summary>
        public void AddDefaultHeader(string key, string value)
        {
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Blocks until the request completes and returns only the deserialized list, discarding
        /// status code and headers; errors surface as exceptions thrown by ExceptionFactory.
        /// </summary>
        public List<TrackedChangesMnStudentSAAPProgramAssociationDelete> DeletesStudentSAAPProgramAssociations(int? offset= null, int? limit= null, long? minChangeVersion= null, long? maxChangeVersion= null, bool? totalCount= null, string snapshotIdentifier= null)
        {
            return DeletesStudentSAAPProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Awaits the async WithHttpInfo variant and unwraps Data, so callers that need the
        /// response headers should call that variant directly.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesMnStudentSAAPProgramAssociationDelete>> DeletesStudentSAAPProgramAssociationsAsync(int? offset= null, int? limit= null, long? minChangeVersion= null, long? maxChangeVersion= null, bool? totalCount= null, string snapshotIdentifier= null)
        {
            return (await DeletesStudentSAAPProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Lists deleted records from the deletes sub-path with the same paging and change-version
        /// filters as the key-change listing. No argument is required, so unlike the by-id methods
        /// there is no local check that throws before the request.
        /// </summary>
        public ApiResponse<List<TrackedChangesMnStudentSAAPProgramAssociationDelete>> DeletesStudentSAAPProgramAssociationsWithHttpInfo(int? offset= null, int? limit= null, long? minChangeVersion= null, long? maxChangeVersion= null, bool? totalCount= null, string snapshotIdentifier= null)
        {

            // Relative path only; the ApiClient adds it to its base URL, the one GetBasePath
            // reports.
            var path = "/MN/studentSAAPProgramAssociations/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copies the configuration's default headers into a new dictionary, so the Accept,
            // Snapshot-Identifier and Authorization entries added below stay local to this request
            // and never leak into the shared defaults.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // Both selections are offered only application/json; whatever the ApiClient picks is
            // passed to CallApi as the content type and, when not null, sent as the Accept header.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            // Add throws ArgumentException if the copied default headers already hold a key named
            // Accept, since Dictionary.Add rejects duplicate keys; the Authorization line further
            // down uses the indexer instead and so replaces any existing entry.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Parameters are tested against null, not against zero or false, so offset 0 or
            // totalCount false is still sent. For offset 50 and limit 25 with all else null,
            // queryParams ends with just the offset and limit entries, in that order.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Sent as a header, not in the query string; it is added only when the caller passes a
            // value, and Add throws if the default headers already define Snapshot-Identifier.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // All seven collections are passed positionally; keeping them in this order matters
            // because the path, query, body, header, form, file and path-parameter arguments are
            // distinguished only by position.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            // Casting the HttpStatusCode enum yields the numeric code, for example 200, that
            // becomes ApiResponse.StatusCode.
            int statusCode = (int)response.StatusCode;

            // The factory receives the operation name and raw response and decides whether the
            // call failed; only a non-null return stops the method, so deserialization is skipped
            // when an exception is thrown.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesStudentSAAPProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // Response headers are flattened into name-to-string pairs, and the body is
            // deserialized as a list of deletion records; the cast assumes Deserialize returned
            // that list type or null.
            return new ApiResponse<List<TrackedChangesMnStudentSAAPProgramAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesMnStudentSAAPProgramAssociationDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesMnStudentSAAPProgramAssociationDelete>)));
        }

        /// <summary>
        /// Mirrors the synchronous deletes method step for step; the only await is on CallApiAsync,
        /// so parameter and header building run synchronously on the caller's thread before the
        /// first await.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesMnStudentSAAPProgramAssociationDelete>>> DeletesStudentSAAPProgramAssociationsAsyncWithHttpInfo(int? offset= null, int? limit= null, long? minChangeVersion= null, long? maxChangeVersion= null, bool? totalCount= null, string snapshotIdentifier= null)
        {

            var path = "/MN/studentSAAPProgramAssociations/deletes";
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

            // The returned task's result is cast to IRestResponse exactly as in the sync path,
            // after which status, factory check and deserialization run unchanged.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesStudentSAAPProgramAssociations", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesMnStudentSAAPProgramAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesMnStudentSAAPProgramAssociationDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesMnStudentSAAPProgramAssociationDelete>)));
        }

        /// <summary>
        /// Performs a DELETE and ignores the ApiResponse, so success is signalled only by returning
        /// without an exception from ExceptionFactory.
        /// </summary>
        public void DeletestudentSAAPProgramAssociationById(string id, string ifMatch= null)
        {
            DeletestudentSAAPProgramAssociationByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Awaits the async WithHttpInfo form and drops its ApiResponse; a missing id faults the
        /// returned task with ApiException.
        /// </summary>
        public async System.Threading.Tasks.Task DeletestudentSAAPProgramAssociationByIdAsync(string id, string ifMatch= null)
        {
            await DeletestudentSAAPProgramAssociationByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Deletes one record addressed by id; ifMatch, when given, is sent as the standard
        /// If-Match header, which asks the server to act only if the stored version matches that
        /// entity tag.
        /// </summary>
        public ApiResponse<Object> DeletestudentSAAPProgramAssociationByIdWithHttpInfo(string id, string ifMatch= null)
        {
            // Fails locally with a 400 ApiException before any header or network work, so a null
            // id never reaches the server; an empty string passes this check.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSAAPProgramAssociationsApi->DeletestudentSAAPProgramAssociationById");

            var path = "/MN/studentSAAPProgramAssociations/{id}";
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

            // The value is stored under the key id, matching the {id} placeholder in path, for the
            // ApiClient to place into the URL.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Optional; without it the request carries no If-Match header unless the
            // configuration's default headers already supply one.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Uses DELETE with a null body; the content type chosen above is still passed along.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletestudentSAAPProgramAssociationById", response);
                if (exception != null) throw exception;
            }

            // Data is always null here because a delete response body is never deserialized;
            // callers get only the status code and headers.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async twin of the by-id delete with the same null check, which throws inside the async
        /// method and so reaches callers through the returned task.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeletestudentSAAPProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch= null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSAAPProgramAssociationsApi->DeletestudentSAAPProgramAssociationById");

            var path = "/MN/studentSAAPProgramAssociations/{id}";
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

            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletestudentSAAPProgramAssociationById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Convenience form of the filtered listing; any argument left null is simply left out of
        /// the query string, so calling it with no arguments requests the listing with no filters.
        /// </summary>
        public List<MnStudentSAAPProgramAssociation> GetStudentSAAPProgramAssociations(int? offset= null, int? limit= null, long? minChangeVersion= null, long? maxChangeVersion= null, bool? totalCount= null, DateTime? beginDate= null, int? educationOrganizationId= null, int? programEducationOrganizationId= null, string programName= null, string programTypeDescriptor= null, string studentUniqueId= null, bool? independentStudyIndicator= null, bool? saapConcurrentIndicator= null, double? saapCredits= null, string snapshotIdentifier= null)
        {
            return GetStudentSAAPProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, beginDate, educationOrganizationId, programEducationOrganizationId, programName, programTypeDescriptor, studentUniqueId, independentStudyIndicator, saapConcurrentIndicator, saapCredits, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Same arguments as the sync listing, in the same order, forwarded to the async
        /// WithHttpInfo method.
        /// </summary>
        public async System.Threading.Tasks.Task<List<MnStudentSAAPProgramAssociation>> GetStudentSAAPProgramAssociationsAsync(int? offset= null, int? limit= null, long? minChangeVersion= null, long? maxChangeVersion= null, bool? totalCount= null, DateTime? beginDate= null, int? educationOrganizationId= null, int? programEducationOrganizationId= null, string programName= null, string programTypeDescriptor= null, string studentUniqueId= null, bool? independentStudyIndicator= null, bool? saapConcurrentIndicator= null, double? saapCredits= null, string snapshotIdentifier= null)
        {
            return (await GetStudentSAAPProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, beginDate, educationOrganizationId, programEducationOrganizationId, programName, programTypeDescriptor, studentUniqueId, independentStudyIndicator, saapConcurrentIndicator, saapCredits, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Lists records from the collection path, turning each non-null argument into a query pair
        /// named after that argument, with snapshotIdentifier as the only header parameter.
        /// </summary>
        public ApiResponse<List<MnStudentSAAPProgramAssociation>> GetStudentSAAPProgramAssociationsWithHttpInfo(int? offset= null, int? limit= null, long? minChangeVersion= null, long? maxChangeVersion= null, bool? totalCount= null, DateTime? beginDate= null, int? educationOrganizationId= null, int? programEducationOrganizationId= null, string programName= null, string programTypeDescriptor= null, string studentUniqueId= null, bool? independentStudyIndicator= null, bool? saapConcurrentIndicator= null, double? saapCredits= null, string snapshotIdentifier= null)
        {

            // Same relative path as the POST method below; only the HTTP verb distinguishes
            // listing from creating.
            var path = "/MN/studentSAAPProgramAssociations";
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
            // DateTime and double values are converted to text by ParameterToKeyValuePairs, so
            // their format in the URL is decided there rather than in this method.
            if (beginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (programEducationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programEducationOrganizationId", programEducationOrganizationId)); // query parameter
            if (programName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programName", programName)); // query parameter
            if (programTypeDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programTypeDescriptor", programTypeDescriptor)); // query parameter
            // Every filter is matched by exact name in the query string; a name must stay equal to
            // the server's parameter name for filtering to work.
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (independentStudyIndicator != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "independentStudyIndicator", independentStudyIndicator)); // query parameter
            if (saapConcurrentIndicator != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "saapConcurrentIndicator", saapConcurrentIndicator)); // query parameter
            if (saapCredits != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "saapCredits", saapCredits)); // query parameter
            // Placed after the query filters but independent of them; its order among header
            // additions does not matter because headers are keyed by name.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // GET with a null body; queryParams is a list of pairs rather than a dictionary, so an
            // argument that expands to several pairs keeps all of them.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentSAAPProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // Deserializes the body as a list of full association records and pairs it with the
            // status code and flattened headers.
            return new ApiResponse<List<MnStudentSAAPProgramAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<MnStudentSAAPProgramAssociation>)this.Configuration.ApiClient.Deserialize(response, typeof(List<MnStudentSAAPProgramAssociation>)));
        }

        /// <summary>
        /// Same fifteen arguments and query names as the sync listing; a change to one method's
        /// filter set needs the same change in the other.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<MnStudentSAAPProgramAssociation>>> GetStudentSAAPProgramAssociationsAsyncWithHttpInfo(int? offset= null, int? limit= null, long? minChangeVersion= null, long? maxChangeVersion= null, bool? totalCount= null, DateTime? beginDate= null, int? educationOrganizationId= null, int? programEducationOrganizationId= null, string programName= null, string programTypeDescriptor= null, string studentUniqueId= null, bool? independentStudyIndicator= null, bool? saapConcurrentIndicator= null, double? saapCredits= null, string snapshotIdentifier= null)
        {

            var path = "/MN/studentSAAPProgramAssociations";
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
            if (independentStudyIndicator != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "independentStudyIndicator", independentStudyIndicator)); // query parameter
            if (saapConcurrentIndicator != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "saapConcurrentIndicator", saapConcurrentIndicator)); // query parameter
            if (saapCredits != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "saapCredits", saapCredits)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentSAAPProgramAssociations", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<MnStudentSAAPProgramAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<MnStudentSAAPProgramAssociation>)this.Configuration.ApiClient.Deserialize(response, typeof(List<MnStudentSAAPProgramAssociation>)));
        }

        /// <summary>
        /// Returns the single record from Data; how a 304 reply is deserialized depends on the
        /// ApiClient.
        /// </summary>
        public MnStudentSAAPProgramAssociation GetStudentSAAPProgramAssociationsById(string id, string ifNoneMatch= null, string snapshotIdentifier= null)
        {
            return GetStudentSAAPProgramAssociationsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Awaits the async by-id read and returns only the record.
        /// </summary>
        public async System.Threading.Tasks.Task<MnStudentSAAPProgramAssociation> GetStudentSAAPProgramAssociationsByIdAsync(string id, string ifNoneMatch= null, string snapshotIdentifier= null)
        {
            return (await GetStudentSAAPProgramAssociationsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Reads one record by id; ifNoneMatch is sent as the standard If-None-Match header, which
        /// lets the server reply without a body when its current entity tag equals the one
        /// supplied.
        /// </summary>
        public ApiResponse<MnStudentSAAPProgramAssociation> GetStudentSAAPProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch= null, string snapshotIdentifier= null)
        {
            // Thrown before any request, so a null id costs no network round trip; the message
            // names the plain operation, not this WithHttpInfo variant.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSAAPProgramAssociationsApi->GetStudentSAAPProgramAssociationsById");

            var path = "/MN/studentSAAPProgramAssociations/{id}";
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
            // Both conditional and snapshot headers are optional and independent; either, both or
            // neither may be sent.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentSAAPProgramAssociationsById", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as one record rather than a list, unlike the collection
            // listing above.
            return new ApiResponse<MnStudentSAAPProgramAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (MnStudentSAAPProgramAssociation)this.Configuration.ApiClient.Deserialize(response, typeof(MnStudentSAAPProgramAssociation)));
        }

        /// <summary>
        /// Async twin of the by-id read; validation and header building match the sync version
        /// exactly.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<MnStudentSAAPProgramAssociation>> GetStudentSAAPProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch= null, string snapshotIdentifier= null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSAAPProgramAssociationsApi->GetStudentSAAPProgramAssociationsById");

            var path = "/MN/studentSAAPProgramAssociations/{id}";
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
                Exception exception = ExceptionFactory("GetStudentSAAPProgramAssociationsById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<MnStudentSAAPProgramAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (MnStudentSAAPProgramAssociation)this.Configuration.ApiClient.Deserialize(response, typeof(MnStudentSAAPProgramAssociation)));
        }

        /// <summary>
        /// Returns only the key-change list, discarding status and headers.
        /// </summary>
        public List<TrackedChangesMnStudentSAAPProgramAssociationKeyChange> KeyChangesStudentSAAPProgramAssociations(int? offset= null, int? limit= null, long? minChangeVersion= null, long? maxChangeVersion= null, bool? totalCount= null, string snapshotIdentifier= null)
        {
            return KeyChangesStudentSAAPProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Awaits the async key-change variant and unwraps Data.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesMnStudentSAAPProgramAssociationKeyChange>> KeyChangesStudentSAAPProgramAssociationsAsync(int? offset= null, int? limit= null, long? minChangeVersion= null, long? maxChangeVersion= null, bool? totalCount= null, string snapshotIdentifier= null)
        {
            return (await KeyChangesStudentSAAPProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Lists key changes from the keyChanges sub-path; the arguments and how they are sent are
        /// identical to the deletes listing, only the path and the deserialized record type differ.
        /// </summary>
        public ApiResponse<List<TrackedChangesMnStudentSAAPProgramAssociationKeyChange>> KeyChangesStudentSAAPProgramAssociationsWithHttpInfo(int? offset= null, int? limit= null, long? minChangeVersion= null, long? maxChangeVersion= null, bool? totalCount= null, string snapshotIdentifier= null)
        {

            // Sub-path of the collection; the base path itself is supplied by the ApiClient.
            var path = "/MN/studentSAAPProgramAssociations/keyChanges";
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
                Exception exception = ExceptionFactory("KeyChangesStudentSAAPProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // Each element is deserialized as a key-change record; a body of another shape depends
            // on Deserialize for its outcome.
            return new ApiResponse<List<TrackedChangesMnStudentSAAPProgramAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesMnStudentSAAPProgramAssociationKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesMnStudentSAAPProgramAssociationKeyChange>)));
        }

        /// <summary>
        /// Async twin of the key-change listing, with the same paging, version and snapshot
        /// handling.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesMnStudentSAAPProgramAssociationKeyChange>>> KeyChangesStudentSAAPProgramAssociationsAsyncWithHttpInfo(int? offset= null, int? limit= null, long? minChangeVersion= null, long? maxChangeVersion= null, bool? totalCount= null, string snapshotIdentifier= null)
        {

            var path = "/MN/studentSAAPProgramAssociations/keyChanges";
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
                Exception exception = ExceptionFactory("KeyChangesStudentSAAPProgramAssociations", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesMnStudentSAAPProgramAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesMnStudentSAAPProgramAssociationKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesMnStudentSAAPProgramAssociationKeyChange>)));
        }

        /// <summary>
        /// Creates a record and returns nothing; any failure reported by ExceptionFactory is thrown
        /// from here.
        /// </summary>
        public void PoststudentSAAPProgramAssociation(MnStudentSAAPProgramAssociation studentSAAPProgramAssociation)
        {
            PoststudentSAAPProgramAssociationWithHttpInfo(studentSAAPProgramAssociation);
        }

        /// <summary>
        /// Awaits the async create and drops its ApiResponse.
        /// </summary>
        public async System.Threading.Tasks.Task PoststudentSAAPProgramAssociationAsync(MnStudentSAAPProgramAssociation studentSAAPProgramAssociation)
        {
            await PoststudentSAAPProgramAssociationAsyncWithHttpInfo(studentSAAPProgramAssociation);
        }

        /// <summary>
        /// Creates a record by POSTing the serialized model to the collection path, sending no
        /// query or path parameters.
        /// </summary>
        public ApiResponse<Object> PoststudentSAAPProgramAssociationWithHttpInfo(MnStudentSAAPProgramAssociation studentSAAPProgramAssociation)
        {
            // The model is required; a null argument raises a 400 ApiException locally, and no
            // request is sent.
            if (studentSAAPProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentSAAPProgramAssociation' when calling StudentSAAPProgramAssociationsApi->PoststudentSAAPProgramAssociation");

            var path = "/MN/studentSAAPProgramAssociations";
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

            // The model is serialized by the ApiClient into the request body; the content type
            // chosen above is sent with it.
            if (studentSAAPProgramAssociation != null && studentSAAPProgramAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentSAAPProgramAssociation); // http body (model) parameter
            else
                postBody = studentSAAPProgramAssociation; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // POST to the collection path, where the body carries all the data and the query list
            // stays empty.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PoststudentSAAPProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // Data is null because the reply body is not deserialized; a caller that needs
            // something the server returned must read it from the headers dictionary.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async twin of the create, with the same null check and body serialization before the
        /// awaited call.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PoststudentSAAPProgramAssociationAsyncWithHttpInfo(MnStudentSAAPProgramAssociation studentSAAPProgramAssociation)
        {
            if (studentSAAPProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentSAAPProgramAssociation' when calling StudentSAAPProgramAssociationsApi->PoststudentSAAPProgramAssociation");

            var path = "/MN/studentSAAPProgramAssociations";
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

            if (studentSAAPProgramAssociation != null && studentSAAPProgramAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentSAAPProgramAssociation); // http body (model) parameter
            else
                postBody = studentSAAPProgramAssociation; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PoststudentSAAPProgramAssociation", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Replaces the record at id with the given model; ifMatch is optional and forwarded
        /// unchanged.
        /// </summary>
        public void PutstudentSAAPProgramAssociation(string id, MnStudentSAAPProgramAssociation studentSAAPProgramAssociation, string ifMatch= null)
        {
            PutstudentSAAPProgramAssociationWithHttpInfo(id, studentSAAPProgramAssociation, ifMatch);
        }

        /// <summary>
        /// Awaits the async replace and drops its ApiResponse.
        /// </summary>
        public async System.Threading.Tasks.Task PutstudentSAAPProgramAssociationAsync(string id, MnStudentSAAPProgramAssociation studentSAAPProgramAssociation, string ifMatch= null)
        {
            await PutstudentSAAPProgramAssociationAsyncWithHttpInfo(id, studentSAAPProgramAssociation, ifMatch);
        }

        /// <summary>
        /// Replaces one record with PUT, combining a path id, a serialized body and an optional
        /// If-Match header for a conditional update.
        /// </summary>
        public ApiResponse<Object> PutstudentSAAPProgramAssociationWithHttpInfo(string id, MnStudentSAAPProgramAssociation studentSAAPProgramAssociation, string ifMatch= null)
        {
            // id is checked before the model, so when both are null the exception reports the
            // missing id.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSAAPProgramAssociationsApi->PutstudentSAAPProgramAssociation");
            if (studentSAAPProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentSAAPProgramAssociation' when calling StudentSAAPProgramAssociationsApi->PutstudentSAAPProgramAssociation");

            var path = "/MN/studentSAAPProgramAssociations/{id}";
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

            // The id fills the {id} placeholder in path; any id the model carries is serialized
            // into the body as is and is not compared with this value.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (studentSAAPProgramAssociation != null && studentSAAPProgramAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentSAAPProgramAssociation); // http body (model) parameter
            else
                postBody = studentSAAPProgramAssociation; // byte array
            // Added after the body is built; with If-Match the server may refuse the update when
            // the stored version's entity tag differs.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // PUT carries both the path parameter and the serialized body; form and file
            // collections stay empty.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutstudentSAAPProgramAssociation", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async twin of the replace; both required-argument checks throw inside the async method,
        /// so they reach callers through the returned task.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutstudentSAAPProgramAssociationAsyncWithHttpInfo(string id, MnStudentSAAPProgramAssociation studentSAAPProgramAssociation, string ifMatch= null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSAAPProgramAssociationsApi->PutstudentSAAPProgramAssociation");
            if (studentSAAPProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentSAAPProgramAssociation' when calling StudentSAAPProgramAssociationsApi->PutstudentSAAPProgramAssociation");

            var path = "/MN/studentSAAPProgramAssociations/{id}";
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
            if (studentSAAPProgramAssociation != null && studentSAAPProgramAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentSAAPProgramAssociation); // http body (model) parameter
            else
                postBody = studentSAAPProgramAssociation; // byte array
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited PUT; what follows matches the synchronous replace.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutstudentSAAPProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // Returns status and headers with null Data, matching the other write operations.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
    }
}
