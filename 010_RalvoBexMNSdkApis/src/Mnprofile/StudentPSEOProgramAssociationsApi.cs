/*
 * Wraps the /MN/studentPSEOProgramAssociations REST resource: paged and filtered listing,
 * single-record reads, create, replace, delete, and two change-tracking feeds for deleted records
 * and key changes. Each plain call forwards to a WithHttpInfo method, which checks required
 * arguments, copies the configuration's default headers, adds Accept, optional query and header
 * values and a bearer token, and hands the pieces to Configuration.ApiClient for the HTTP
 * exchange. The response then goes through ExceptionFactory, which may turn it into a thrown
 * exception. Otherwise the body is deserialized into an ApiResponse, and the plain wrappers return
 * its Data. Configuration and the exception factory are read afresh each time a request is built.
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
    /// Client for the studentPSEOProgramAssociations endpoints (/MN/studentPSEOProgramAssociations). Every operation comes in four forms: plain and
    /// WithHttpInfo, each sync and async.
    /// </summary>
    public class StudentPSEOProgramAssociationsApi : IStudentPSEOProgramAssociationsApi, IApiAccessor
    {
        /// <summary>
        /// Builds a client around a new Configuration that only sets the base path. The access
        /// token and default headers keep whatever values a fresh Configuration starts with.
        /// </summary>
        public StudentPSEOProgramAssociationsApi(String basePath)
        {
            // A new Configuration per client, so default headers added through this instance are
            // not added to Configuration.Default.
            this.Configuration = new Configuration { BasePath = basePath };
            // Replaces the field's do-nothing initializer, so by default responses go through the
            // library's standard exception mapping instead of never throwing.
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// With no argument, or with null, this falls back to the static Configuration.Default. Any
        /// client built that way reads whatever that static member returns.
        /// </summary>
        public StudentPSEOProgramAssociationsApi(Configuration configuration = null)
        {
            // The null-coalescing fallback means Configuration is never null right after
            // construction. It can still be set to null later through the public setter.
            this.Configuration = configuration ?? RalvoBex.MN.Sdk.Client.Configuration.Default;
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Returns the base URL held by the REST client under Configuration.ApiClient, not the
        /// BasePath string. The value therefore depends on how ApiClient was set up from the
        /// configuration.
        /// </summary>
        public String GetBasePath()
        {
            // Every link in this chain is dereferenced without a check. A null Configuration,
            // ApiClient, RestClient or BaseUrl ends in a NullReferenceException instead of a
            // string.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Every request method reads this property when it runs. Swapping it changes the base
        /// path, token and default headers for all later calls, including calls on other threads
        /// that have not yet built their headers.
        /// </summary>
        public Configuration Configuration { get; set; }

        /// <summary>
        /// Starts as a factory that never produces an exception. Both constructors overwrite it, so
        /// this value only matters if a subclass or reflection skips them.
        /// </summary>
        private RalvoBex.MN.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Every request reads this property twice: once for the null check and once to invoke it.
        /// Each read repeats the multicast check below.
        /// </summary>
        public RalvoBex.MN.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // GetInvocationList on a single delegate returns one entry. Combining two
                // factories with += gives two entries and makes every request throw
                // InvalidOperationException here, before the response is examined.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                return _exceptionFactory;
            }
            // Null is accepted. All request methods test for null and then skip error mapping
            // entirely, so any status code yields an ApiResponse.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Gives callers a read-only view of the configuration's default headers. New headers must
        /// go through AddDefaultHeader instead.
        /// </summary>
        public IDictionary<String, String> DefaultHeader()
        {
            // ReadOnlyDictionary wraps the dictionary rather than copying it. Headers added later
            // through AddDefaultHeader show up in a view obtained earlier.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Changes the shared Configuration, not just this client. Each request copies the defaults
        /// at build time, so only requests built after this call carry the new header.
        /// </summary>
        public void AddDefaultHeader(string key, string value)
        {
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Blocks on the synchronous WithHttpInfo call and keeps only the deserialized list,
        /// discarding status code and headers. Exceptions from ExceptionFactory propagate
        /// unchanged.
        /// </summary>
        public List<TrackedChangesMnStudentPSEOProgramAssociationDelete> DeletesStudentPSEOProgramAssociations(int? offset= null, int? limit= null, long? minChangeVersion= null, long? maxChangeVersion= null, bool? totalCount= null, string snapshotIdentifier= null)
        {
            return DeletesStudentPSEOProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Same as the synchronous form, but awaits the async WithHttpInfo variant and unwraps Data
        /// after the task completes.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesMnStudentPSEOProgramAssociationDelete>> DeletesStudentPSEOProgramAssociationsAsync(int? offset= null, int? limit= null, long? minChangeVersion= null, long? maxChangeVersion= null, bool? totalCount= null, string snapshotIdentifier= null)
        {
            return (await DeletesStudentPSEOProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Reads the deletes feed: a GET to the deletes sub-path with paging and change-version
        /// filters as query values and an optional snapshot header. It has no required argument, so
        /// no ApiException is raised before the request.
        /// </summary>
        public ApiResponse<List<TrackedChangesMnStudentPSEOProgramAssociationDelete>> DeletesStudentPSEOProgramAssociationsWithHttpInfo(int? offset= null, int? limit= null, long? minChangeVersion= null, long? maxChangeVersion= null, bool? totalCount= null, string snapshotIdentifier= null)
        {

            // A fixed literal with no {id} placeholder, so pathParams stays empty for this
            // operation.
            var path = "/MN/studentPSEOProgramAssociations/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copies the defaults so Accept, Snapshot-Identifier and Authorization added below do
            // not leak into Configuration.DefaultHeader. Dictionary.Add below throws
            // ArgumentException if the copy already holds a key spelled exactly "Accept" or
            // "Snapshot-Identifier".
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // GET requests send no body. postBody stays null and formParams and fileParams stay
            // empty; they are passed only because CallApi takes them all.
            Object postBody = null;

            // Both headers are chosen from a one-element list holding JSON. The content type is
            // handed to CallApi, while Accept goes in as a header.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            // Accept is only added when the selection returns a value. A null from
            // SelectHeaderAccept leaves the request without one.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Only null means "not given". offset 0 or limit 0 are still sent.
            // ParameterToKeyValuePairs returns a sequence, which is why queryParams is a list and
            // the pairs are appended with AddRange.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The two change-version bounds are independent. Giving only minChangeVersion 100
            // sends just minChangeVersion and leaves the upper end open on the client side.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // A nullable bool: false is sent just like true, and only null leaves totalCount out
            // of the query.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Unlike the filters, the snapshot identifier travels as a request header rather than
            // a query value, converted through ParameterToString.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // All request pieces meet here. The cast to IRestResponse assumes CallApi's object
            // result is a RestSharp response; anything else throws InvalidCastException.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            // Casts the HttpStatusCode enum to its numeric value, e.g. HttpStatusCode.NotFound
            // becomes 404, for the ApiResponse built below.
            int statusCode = (int)response.StatusCode;

            // Error handling is fully delegated. If the factory is null, or returns null for this
            // response, the method goes on to deserialize regardless of the status code.
            if (ExceptionFactory != null)
            {
                // The operation name lets one factory tell operations apart. The async twin passes
                // the same name, so the factory cannot tell sync from async calls.
                Exception exception = ExceptionFactory("DeletesStudentPSEOProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // Builds the result from status, headers and body. ToDictionary throws
            // ArgumentException if RestSharp reports two headers with the same name. A null from
            // Deserialize passes the cast and becomes null Data.
            return new ApiResponse<List<TrackedChangesMnStudentPSEOProgramAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesMnStudentPSEOProgramAssociationDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesMnStudentPSEOProgramAssociationDelete>)));
        }

        /// <summary>
        /// Async twin of the synchronous deletes call, with the same query and header building.
        /// Only the network call is awaited, so everything before it runs synchronously on the
        /// caller's thread.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesMnStudentPSEOProgramAssociationDelete>>> DeletesStudentPSEOProgramAssociationsAsyncWithHttpInfo(int? offset= null, int? limit= null, long? minChangeVersion= null, long? maxChangeVersion= null, bool? totalCount= null, string snapshotIdentifier= null)
        {

            var path = "/MN/studentPSEOProgramAssociations/deletes";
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

            // The only await in the method. Header and query collections are built before it and
            // are not touched again after the call starts.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            // Runs after the await, so an exception from the factory surfaces through the returned
            // task rather than at the call site.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesStudentPSEOProgramAssociations", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesMnStudentPSEOProgramAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesMnStudentPSEOProgramAssociationDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesMnStudentPSEOProgramAssociationDelete>)));
        }

        /// <summary>
        /// Fire-and-check delete: discards the ApiResponse, so the caller learns of failure only
        /// through exceptions from the argument check or ExceptionFactory.
        /// </summary>
        public void DeletestudentPSEOProgramAssociationById(string id, string ifMatch= null)
        {
            DeletestudentPSEOProgramAssociationByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Awaits the async WithHttpInfo form and discards its result. Failures surface as faulted
        /// tasks.
        /// </summary>
        public async System.Threading.Tasks.Task DeletestudentPSEOProgramAssociationByIdAsync(string id, string ifMatch= null)
        {
            await DeletestudentPSEOProgramAssociationByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Sends DELETE to the record's path. Returns status and headers only; Data is always null
        /// because no body is deserialized.
        /// </summary>
        public ApiResponse<Object> DeletestudentPSEOProgramAssociationByIdWithHttpInfo(string id, string ifMatch= null)
        {
            // Only null is rejected, with an ApiException carrying 400 before any network traffic.
            // An empty string passes this check and is placed into the path.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentPSEOProgramAssociationsApi->DeletestudentPSEOProgramAssociationById");

            // The {id} placeholder is filled from pathParams by ApiClient, not by string
            // formatting here.
            var path = "/MN/studentPSEOProgramAssociations/{id}";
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

            // The id is required, so it is added unconditionally, as the string produced by
            // ParameterToString.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Per HTTP, If-Match makes the delete conditional on the record's current entity tag.
            // Omitting it leaves the request unconditional.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Same pipeline as the reads, but with Method.DELETE and still no body.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletestudentPSEOProgramAssociationById", response);
                if (exception != null) throw exception;
            }

            // Data is null by construction. The WithHttpInfo result exists only to expose the
            // status code and headers of the delete.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async twin of the synchronous delete-by-id, with the same null check, headers and error
        /// handling.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeletestudentPSEOProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch= null)
        {
            // Thrown synchronously inside the async method, so it reaches the caller as a faulted
            // task rather than an immediate throw.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentPSEOProgramAssociationsApi->DeletestudentPSEOProgramAssociationById");

            var path = "/MN/studentPSEOProgramAssociations/{id}";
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

            // The awaited DELETE. As in the synchronous form, no body is sent or read.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletestudentPSEOProgramAssociationById", response);
                if (exception != null) throw exception;
            }

            // Returns the same shape as the synchronous form: status code and headers, null Data.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Returns only the deserialized page of records. All thirteen arguments are optional, so
        /// calling it with none sends a bare GET with no filters.
        /// </summary>
        public List<MnStudentPSEOProgramAssociation> GetStudentPSEOProgramAssociations(int? offset= null, int? limit= null, long? minChangeVersion= null, long? maxChangeVersion= null, bool? totalCount= null, DateTime? beginDate= null, int? educationOrganizationId= null, int? programEducationOrganizationId= null, string programName= null, string programTypeDescriptor= null, string studentUniqueId= null, int? pseoHighSchoolHours= null, string snapshotIdentifier= null)
        {
            return GetStudentPSEOProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, beginDate, educationOrganizationId, programEducationOrganizationId, programName, programTypeDescriptor, studentUniqueId, pseoHighSchoolHours, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Async form of the list read. Unwraps Data after awaiting the WithHttpInfo variant.
        /// </summary>
        public async System.Threading.Tasks.Task<List<MnStudentPSEOProgramAssociation>> GetStudentPSEOProgramAssociationsAsync(int? offset= null, int? limit= null, long? minChangeVersion= null, long? maxChangeVersion= null, bool? totalCount= null, DateTime? beginDate= null, int? educationOrganizationId= null, int? programEducationOrganizationId= null, string programName= null, string programTypeDescriptor= null, string studentUniqueId= null, int? pseoHighSchoolHours= null, string snapshotIdentifier= null)
        {
            return (await GetStudentPSEOProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, beginDate, educationOrganizationId, programEducationOrganizationId, programName, programTypeDescriptor, studentUniqueId, pseoHighSchoolHours, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Lists records with paging, change-version bounds and equality filters on the
        /// association's fields. Each filter is sent only when non-null, so the server receives
        /// exactly the filters the caller supplied.
        /// </summary>
        public ApiResponse<List<MnStudentPSEOProgramAssociation>> GetStudentPSEOProgramAssociationsWithHttpInfo(int? offset= null, int? limit= null, long? minChangeVersion= null, long? maxChangeVersion= null, bool? totalCount= null, DateTime? beginDate= null, int? educationOrganizationId= null, int? programEducationOrganizationId= null, string programName= null, string programTypeDescriptor= null, string studentUniqueId= null, int? pseoHighSchoolHours= null, string snapshotIdentifier= null)
        {

            // The collection path without a suffix. The same path serves POST in the create
            // methods.
            var path = "/MN/studentPSEOProgramAssociations";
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

            // Paging works as in the change feeds. For example, offset 50 with limit 25 adds two
            // pairs, and with both null neither is sent.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The DateTime is passed as-is. Its text form in the URL is decided by
            // ParameterToKeyValuePairs, not here.
            if (beginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            // Integer filters follow the null-means-absent rule: educationOrganizationId 0 is sent
            // as a filter, not skipped.
            if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (programEducationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programEducationOrganizationId", programEducationOrganizationId)); // query parameter
            // String filters are skipped only for null. An empty string is still handed to
            // ParameterToKeyValuePairs and becomes a query value.
            if (programName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programName", programName)); // query parameter
            if (programTypeDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programTypeDescriptor", programTypeDescriptor)); // query parameter
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            // The last query filter. Any value supplied here is combined with the others in the
            // order they were appended.
            if (pseoHighSchoolHours != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pseoHighSchoolHours", pseoHighSchoolHours)); // query parameter
            // Same header handling as in the feeds. Duplicate "Snapshot-Identifier" in the default
            // headers makes this Add throw.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The filters reach the server only through queryParams, and the GET carries no body.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentPSEOProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as a list of records. An empty JSON array yields an empty
            // list, not null, assuming Deserialize follows its type argument.
            return new ApiResponse<List<MnStudentPSEOProgramAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<MnStudentPSEOProgramAssociation>)this.Configuration.ApiClient.Deserialize(response, typeof(List<MnStudentPSEOProgramAssociation>)));
        }

        /// <summary>
        /// Async twin of the list read. Its argument order must match the synchronous form, because
        /// the plain async wrapper passes arguments by position.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<MnStudentPSEOProgramAssociation>>> GetStudentPSEOProgramAssociationsAsyncWithHttpInfo(int? offset= null, int? limit= null, long? minChangeVersion= null, long? maxChangeVersion= null, bool? totalCount= null, DateTime? beginDate= null, int? educationOrganizationId= null, int? programEducationOrganizationId= null, string programName= null, string programTypeDescriptor= null, string studentUniqueId= null, int? pseoHighSchoolHours= null, string snapshotIdentifier= null)
        {

            var path = "/MN/studentPSEOProgramAssociations";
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
            if (pseoHighSchoolHours != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pseoHighSchoolHours", pseoHighSchoolHours)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited GET. Everything after it mirrors the synchronous method.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentPSEOProgramAssociations", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<MnStudentPSEOProgramAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<MnStudentPSEOProgramAssociation>)this.Configuration.ApiClient.Deserialize(response, typeof(List<MnStudentPSEOProgramAssociation>)));
        }

        /// <summary>
        /// Reads one record by id and returns only the deserialized model.
        /// </summary>
        public MnStudentPSEOProgramAssociation GetStudentPSEOProgramAssociationsById(string id, string ifNoneMatch= null, string snapshotIdentifier= null)
        {
            return GetStudentPSEOProgramAssociationsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Async form of the single read, unwrapping Data after the await.
        /// </summary>
        public async System.Threading.Tasks.Task<MnStudentPSEOProgramAssociation> GetStudentPSEOProgramAssociationsByIdAsync(string id, string ifNoneMatch= null, string snapshotIdentifier= null)
        {
            return (await GetStudentPSEOProgramAssociationsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// GET of one record, with optional conditional and snapshot headers. The id is required
        /// and checked before the request is built.
        /// </summary>
        public ApiResponse<MnStudentPSEOProgramAssociation> GetStudentPSEOProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch= null, string snapshotIdentifier= null)
        {
            // Null id is rejected locally with code 400. The message names the plain operation
            // even when a WithHttpInfo form was called.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentPSEOProgramAssociationsApi->GetStudentPSEOProgramAssociationsById");

            var path = "/MN/studentPSEOProgramAssociations/{id}";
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
            // Per HTTP, If-None-Match lets the server answer 304 Not Modified with no body when
            // the tag still matches. What the caller then gets depends on ExceptionFactory and
            // Deserialize.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Both optional headers use Add. Either one already present in the default headers
            // throws ArgumentException before the request is sent.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Carries the id only in the path. queryParams stays empty for this operation.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentPSEOProgramAssociationsById", response);
                if (exception != null) throw exception;
            }

            // Deserializes a single model, not a list. The cast throws InvalidCastException if
            // Deserialize returns any other non-null type.
            return new ApiResponse<MnStudentPSEOProgramAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (MnStudentPSEOProgramAssociation)this.Configuration.ApiClient.Deserialize(response, typeof(MnStudentPSEOProgramAssociation)));
        }

        /// <summary>
        /// Async twin of the single read, with the same argument check, headers and result shape.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<MnStudentPSEOProgramAssociation>> GetStudentPSEOProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch= null, string snapshotIdentifier= null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentPSEOProgramAssociationsApi->GetStudentPSEOProgramAssociationsById");

            var path = "/MN/studentPSEOProgramAssociations/{id}";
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

            // Awaited GET of the single record.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentPSEOProgramAssociationsById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<MnStudentPSEOProgramAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (MnStudentPSEOProgramAssociation)this.Configuration.ApiClient.Deserialize(response, typeof(MnStudentPSEOProgramAssociation)));
        }

        /// <summary>
        /// Returns the key-change feed entries only, dropping status and headers.
        /// </summary>
        public List<TrackedChangesMnStudentPSEOProgramAssociationKeyChange> KeyChangesStudentPSEOProgramAssociations(int? offset= null, int? limit= null, long? minChangeVersion= null, long? maxChangeVersion= null, bool? totalCount= null, string snapshotIdentifier= null)
        {
            return KeyChangesStudentPSEOProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Async form of the key-change feed read.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesMnStudentPSEOProgramAssociationKeyChange>> KeyChangesStudentPSEOProgramAssociationsAsync(int? offset= null, int? limit= null, long? minChangeVersion= null, long? maxChangeVersion= null, bool? totalCount= null, string snapshotIdentifier= null)
        {
            return (await KeyChangesStudentPSEOProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Same query and header handling as the deletes feed. Only the path suffix and the
        /// deserialized element type differ.
        /// </summary>
        public ApiResponse<List<TrackedChangesMnStudentPSEOProgramAssociationKeyChange>> KeyChangesStudentPSEOProgramAssociationsWithHttpInfo(int? offset= null, int? limit= null, long? minChangeVersion= null, long? maxChangeVersion= null, bool? totalCount= null, string snapshotIdentifier= null)
        {

            // The keyChanges suffix is what separates this feed from the deletes feed. The request
            // arguments are otherwise identical.
            var path = "/MN/studentPSEOProgramAssociations/keyChanges";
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

            // GET with paging, change-version bounds and optional snapshot header. No required
            // argument means no local ApiException.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesStudentPSEOProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // Each element is deserialized as a key-change record type rather than the plain
            // association model.
            return new ApiResponse<List<TrackedChangesMnStudentPSEOProgramAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesMnStudentPSEOProgramAssociationKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesMnStudentPSEOProgramAssociationKeyChange>)));
        }

        /// <summary>
        /// Async twin of the key-change feed read.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesMnStudentPSEOProgramAssociationKeyChange>>> KeyChangesStudentPSEOProgramAssociationsAsyncWithHttpInfo(int? offset= null, int? limit= null, long? minChangeVersion= null, long? maxChangeVersion= null, bool? totalCount= null, string snapshotIdentifier= null)
        {

            var path = "/MN/studentPSEOProgramAssociations/keyChanges";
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

            // Awaited GET for the key-change feed.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesStudentPSEOProgramAssociations", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesMnStudentPSEOProgramAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesMnStudentPSEOProgramAssociationKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesMnStudentPSEOProgramAssociationKeyChange>)));
        }

        /// <summary>
        /// Creates a record and discards the response. Success is signalled only by the absence of
        /// an exception.
        /// </summary>
        public void PoststudentPSEOProgramAssociation(MnStudentPSEOProgramAssociation studentPSEOProgramAssociation)
        {
            PoststudentPSEOProgramAssociationWithHttpInfo(studentPSEOProgramAssociation);
        }

        /// <summary>
        /// Async create. Awaits the WithHttpInfo form and ignores its result.
        /// </summary>
        public async System.Threading.Tasks.Task PoststudentPSEOProgramAssociationAsync(MnStudentPSEOProgramAssociation studentPSEOProgramAssociation)
        {
            await PoststudentPSEOProgramAssociationAsyncWithHttpInfo(studentPSEOProgramAssociation);
        }

        /// <summary>
        /// POSTs the model as the request body to the collection path. Returns status and headers
        /// with null Data, since no body is deserialized.
        /// </summary>
        public ApiResponse<Object> PoststudentPSEOProgramAssociationWithHttpInfo(MnStudentPSEOProgramAssociation studentPSEOProgramAssociation)
        {
            // A null model is rejected locally with code 400, so the body-building branch below
            // always sees a non-null model.
            if (studentPSEOProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentPSEOProgramAssociation' when calling StudentPSEOProgramAssociationsApi->PoststudentPSEOProgramAssociation");

            var path = "/MN/studentPSEOProgramAssociations";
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

            // The model is turned into the body by ApiClient.Serialize, and the JSON content type
            // chosen above goes with it to CallApi.
            if (studentPSEOProgramAssociation != null && studentPSEOProgramAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentPSEOProgramAssociation); // http body (model) parameter
            else
                postBody = studentPSEOProgramAssociation; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The only operation so far that sends a body. The POST goes to the same path as the
            // list read.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PoststudentPSEOProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // The headers are the only response content kept. The caller of the WithHttpInfo form
            // reads any server-provided details from them.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async twin of create, with the same null check and serialization.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PoststudentPSEOProgramAssociationAsyncWithHttpInfo(MnStudentPSEOProgramAssociation studentPSEOProgramAssociation)
        {
            if (studentPSEOProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentPSEOProgramAssociation' when calling StudentPSEOProgramAssociationsApi->PoststudentPSEOProgramAssociation");

            var path = "/MN/studentPSEOProgramAssociations";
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

            // Serialization happens before the await, so a failure in Serialize surfaces as a
            // faulted task before any request is sent.
            if (studentPSEOProgramAssociation != null && studentPSEOProgramAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentPSEOProgramAssociation); // http body (model) parameter
            else
                postBody = studentPSEOProgramAssociation; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The awaited POST.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PoststudentPSEOProgramAssociation", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Replaces the record at the given id and discards the response.
        /// </summary>
        public void PutstudentPSEOProgramAssociation(string id, MnStudentPSEOProgramAssociation studentPSEOProgramAssociation, string ifMatch= null)
        {
            PutstudentPSEOProgramAssociationWithHttpInfo(id, studentPSEOProgramAssociation, ifMatch);
        }

        /// <summary>
        /// Async replace. Awaits the WithHttpInfo form and ignores its result.
        /// </summary>
        public async System.Threading.Tasks.Task PutstudentPSEOProgramAssociationAsync(string id, MnStudentPSEOProgramAssociation studentPSEOProgramAssociation, string ifMatch= null)
        {
            await PutstudentPSEOProgramAssociationAsyncWithHttpInfo(id, studentPSEOProgramAssociation, ifMatch);
        }

        /// <summary>
        /// PUT of a full model to the record's path, optionally conditional on If-Match. Both id
        /// and model are required.
        /// </summary>
        public ApiResponse<Object> PutstudentPSEOProgramAssociationWithHttpInfo(string id, MnStudentPSEOProgramAssociation studentPSEOProgramAssociation, string ifMatch= null)
        {
            // The id is checked first, so a call with both arguments null reports the missing id,
            // not the missing model.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentPSEOProgramAssociationsApi->PutstudentPSEOProgramAssociation");
            // The model check runs only once a non-null id is known, and still before any header
            // or body work.
            if (studentPSEOProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentPSEOProgramAssociation' when calling StudentPSEOProgramAssociationsApi->PutstudentPSEOProgramAssociation");

            var path = "/MN/studentPSEOProgramAssociations/{id}";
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

            // The id fills the {id} placeholder in the same way as in the delete and single read.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Builds the body the same way as create. The id in the path and any identifier inside
            // the model are not compared here.
            if (studentPSEOProgramAssociation != null && studentPSEOProgramAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentPSEOProgramAssociation); // http body (model) parameter
            else
                postBody = studentPSEOProgramAssociation; // byte array
            // Added after the body is built; the order does not matter because headers and body
            // are separate collections until CallApi.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Carries path, body and headers together in a single PUT.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutstudentPSEOProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // As with create and delete, only status and headers come back and Data is null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async twin of replace, with the same argument order, checks and headers.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutstudentPSEOProgramAssociationAsyncWithHttpInfo(string id, MnStudentPSEOProgramAssociation studentPSEOProgramAssociation, string ifMatch= null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentPSEOProgramAssociationsApi->PutstudentPSEOProgramAssociation");
            if (studentPSEOProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentPSEOProgramAssociation' when calling StudentPSEOProgramAssociationsApi->PutstudentPSEOProgramAssociation");

            var path = "/MN/studentPSEOProgramAssociations/{id}";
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

            // The async form fills the path placeholder from the same required id.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (studentPSEOProgramAssociation != null && studentPSEOProgramAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentPSEOProgramAssociation); // http body (model) parameter
            else
                postBody = studentPSEOProgramAssociation; // byte array
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The awaited PUT. The serialized body and If-Match travel with it.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutstudentPSEOProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // Returns the same status-and-headers result as the synchronous replace.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
    }
}
