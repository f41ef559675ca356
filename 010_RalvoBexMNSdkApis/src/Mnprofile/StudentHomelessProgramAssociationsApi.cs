/*
 * Wraps one REST resource, student homeless program associations, in typed calls that build an
 * HTTP request, send it through the ApiClient held by Configuration, and turn the reply into an
 * ApiResponse or a model. Each WithHttpInfo method does the whole job: it copies the default
 * headers, then adds Accept, the optional query and header values, and any path value or
 * serialized body the operation has. It adds a Bearer token when one is configured, sends the
 * request, and lets ExceptionFactory turn the reply into an exception before wrapping status,
 * headers and any deserialized data. The plain methods call their WithHttpInfo twin and keep only
 * Data or nothing, and each async twin repeats its sync body but awaits CallApiAsync.
 * Configuration and ExceptionFactory are the only state; every call on an instance shares them and
 * reads them afresh at each step, and both constructors set them before any request can run.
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
    /// Client for the studentHomelessProgramAssociations endpoints (/ralvobex/studentHomelessProgramAssociations). Every operation comes in four forms: plain and
    /// WithHttpInfo, each sync and async.
    /// </summary>
    public class StudentHomelessProgramAssociationsApi : IStudentHomelessProgramAssociationsApi, IApiAccessor
    {
        /// <summary>
        /// Builds a fresh Configuration that holds only the given base path. Headers and access
        /// token therefore start as a new Configuration leaves them, not as they were set on
        /// Configuration.Default.
        /// </summary>
        public StudentHomelessProgramAssociationsApi(String basePath)
        {
            this.Configuration = new Configuration { BasePath = basePath };
            // Installs the shared default factory so that error replies raise exceptions from the
            // first call. Without this line the field initializer's factory would stay in place;
            // it returns null for every response, so failed calls would return normally.
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// With no argument or with null, the client uses the object returned by
        /// Configuration.Default instead of creating its own. Headers added through
        /// AddDefaultHeader are then written into that object, and anything else holding the same
        /// object sees them too.
        /// </summary>
        public StudentHomelessProgramAssociationsApi(Configuration configuration = null)
        {
            this.Configuration = configuration ?? RalvoBex.MN.Sdk.Client.Configuration.Default;
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Reads the base URL back from the RestClient inside the configuration's ApiClient rather
        /// than from a field of this class, so it reports where requests are actually sent.
        /// Configuration, its ApiClient, the RestClient and BaseUrl must all be non-null, or the
        /// ToString chain fails with a NullReferenceException.
        /// </summary>
        public String GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Operations read this property at each step instead of caching it, so assigning a new
        /// Configuration sends later calls to its base path, headers, token and ApiClient. If it is
        /// set to null, the next call fails on its first dereference of Configuration.
        /// </summary>
        public Configuration Configuration { get; set; }

        /// <summary>
        /// Backing field for ExceptionFactory. Its initial lambda yields no exception for any
        /// response, but both constructors replace it before any operation can read it.
        /// </summary>
        private RalvoBex.MN.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Read once per operation, after the reply has arrived, and called with the operation name
        /// and the raw response. A non-null result is thrown. Setting the property to null skips
        /// the check completely, so every reply is wrapped and returned whatever its status.
        /// </summary>
        public RalvoBex.MN.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // A delegate combined from several handlers returns only the last handler's
                // result, so the getter refuses it. Operations read this property only after the
                // request has been sent, so a multicast factory makes each call throw
                // InvalidOperationException after the server has already received and handled the
                // request.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                return _exceptionFactory;
            }
            // Nothing is checked on assignment. A multicast value is accepted here and rejected
            // only on the next read.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Wraps the configuration's header dictionary in a read-only view rather than copying it.
        /// The caller cannot change headers through the view, but does see headers that are added
        /// later through AddDefaultHeader.
        /// </summary>
        public IDictionary<String, String> DefaultHeader()
        {
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Writes into the held Configuration, so the header is copied into every request this
        /// client builds afterwards. A request already being prepared is not affected, because each
        /// operation takes its own copy of the defaults at its start.
        /// </summary>
        public void AddDefaultHeader(string key, string value)
        {
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Returns only the deserialized list of deletion records and drops the status code and
        /// headers. Callers that need response headers must use the WithHttpInfo form. With a null
        /// ExceptionFactory, a failed reply still yields whatever Deserialize produced from it.
        /// </summary>
        public List<TrackedChangesRalvoBexStudentHomelessProgramAssociationDelete> DeletesStudentHomelessProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return DeletesStudentHomelessProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Awaits the async WithHttpInfo twin and unwraps Data. A factory exception raised inside
        /// that twin surfaces here when this task is awaited.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentHomelessProgramAssociationDelete>> DeletesStudentHomelessProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await DeletesStudentHomelessProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Reads the deletes feed with a GET that has no body. Every argument is optional: each
        /// non-null paging or version value adds one query pair, and snapshotIdentifier travels as
        /// a header instead. For example, offset 0 and limit 25 with everything else null gives
        /// exactly two query pairs, offset and limit, and no Snapshot-Identifier header.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexStudentHomelessProgramAssociationDelete>> DeletesStudentHomelessProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // A fixed sub-path with no placeholder, so pathParams stays empty for this operation.
            var path = "/ralvobex/studentHomelessProgramAssociations/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copied from the configuration's defaults so that headers added below stay local to
            // this call and never reach Configuration.DefaultHeader. Accept and
            // Snapshot-Identifier are added later with Dictionary.Add, so the defaults must not
            // already hold either key with exactly that spelling, or Add throws ArgumentException
            // before anything is sent.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // Stays null because this GET carries no body.
            Object postBody = null;

            // Chosen from the single JSON option even though this request has no body; it is still
            // handed to CallApi along with everything else.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            // Accept is added only when SelectHeaderAccept returns a value. If it returns null,
            // the request carries only whatever default headers were copied above.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Each filter is tested against null only, so present values such as offset 0 or
            // totalCount false are still sent. With all five left null, queryParams stays empty.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Snapshot-Identifier is sent as a header, converted with ParameterToString, while the
            // filters above go into the query through ParameterToKeyValuePairs.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Synchronous send that blocks until CallApi returns. The path, method, query pairs,
            // headers, null body, empty form, file and path maps, and the content type all go to
            // CallApi, and its object result is cast to IRestResponse.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            // The enum cast gives the numeric HTTP status; for example, HttpStatusCode.OK becomes
            // 200. It is kept for the ApiResponse built below.
            int statusCode = (int)response.StatusCode;

            // Error handling rests entirely on the factory, because this method never inspects
            // statusCode itself. With a null factory, a 4xx or 5xx reply is wrapped and returned
            // like a success.
            if (ExceptionFactory != null)
            {
                // The name passed matches the public operation name character for character, so a
                // factory can word its messages per operation.
                Exception exception = ExceptionFactory("DeletesStudentHomelessProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // Headers are gathered with ToDictionary keyed by name, which throws ArgumentException
            // if the reply repeats a header name. The body goes through Deserialize for the list
            // type, and the cast expects exactly that type back.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentHomelessProgramAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentHomelessProgramAssociationDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentHomelessProgramAssociationDelete>)));
        }

        /// <summary>
        /// Builds the same request as the synchronous form step for step but awaits CallApiAsync;
        /// keep the two bodies in step when changing either one. Because this is an async method,
        /// any exception thrown in its body, including one from ExceptionFactory, is stored in the
        /// returned task and rethrown where the task is awaited.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentHomelessProgramAssociationDelete>>> DeletesStudentHomelessProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/studentHomelessProgramAssociations/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Each call gets its own header dictionary, copied when the call starts, so headers
            // added for one call do not carry over into another.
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

            // The await frees the calling thread while the request is pending. The awaited object
            // is cast to IRestResponse just as in the synchronous form.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            // ExceptionFactory is read only after the await completes, so a factory assigned while
            // the request was pending is the one applied to this reply.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesStudentHomelessProgramAssociations", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexStudentHomelessProgramAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentHomelessProgramAssociationDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentHomelessProgramAssociationDelete>)));
        }

        /// <summary>
        /// Deletes one record by id and returns nothing. Success shows only as the absence of an
        /// exception, so with a null ExceptionFactory a rejected delete passes without any signal.
        /// </summary>
        public void DeletestudentHomelessProgramAssociationById(string id, string ifMatch = null)
        {
            DeletestudentHomelessProgramAssociationByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Awaits the async WithHttpInfo twin and discards its ApiResponse. Completion of the task
        /// is the only success signal.
        /// </summary>
        public async System.Threading.Tasks.Task DeletestudentHomelessProgramAssociationByIdAsync(string id, string ifMatch = null)
        {
            await DeletestudentHomelessProgramAssociationByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Sends DELETE to the item path. id is required and ifMatch is optional. When ifMatch is
        /// given, the request carries an If-Match header, so under HTTP conditional-request rules a
        /// server that honours it deletes only if the stored entity tag still matches.
        /// </summary>
        public ApiResponse<Object> DeletestudentHomelessProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // Only null is rejected here. The rejection happens locally, before any header or
            // request work, as an ApiException carrying 400 although no server has replied.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentHomelessProgramAssociationsApi->DeletestudentHomelessProgramAssociationById");

            var path = "/ralvobex/studentHomelessProgramAssociations/{id}";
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

            // Stored under the key id to match the {id} placeholder in the path template; the
            // value passes through ParameterToString first.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is added with Dictionary.Add, so a default header with that exact key would
            // make this line throw before the send.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // DELETE with no body. The reply body is not deserialized, as the result below shows.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletestudentHomelessProgramAssociationById", response);
                if (exception != null) throw exception;
            }

            // Data is null by construction, so status and headers are all the caller receives.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async mirror of the delete-by-id call. A null id does not throw at the call site; the
        /// ApiException is stored in the returned task and surfaces on await.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeletestudentHomelessProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentHomelessProgramAssociationsApi->DeletestudentHomelessProgramAssociationById");

            var path = "/ralvobex/studentHomelessProgramAssociations/{id}";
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

            // The DELETE request is awaited here with the same arguments the synchronous form
            // passes to CallApi.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletestudentHomelessProgramAssociationById", response);
                if (exception != null) throw exception;
            }

            // Data is null here too, so only status and headers reach the caller.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Returns only the list of associations that match the filters, discarding status and
        /// headers. Every filter is passed straight through to the WithHttpInfo form in declaration
        /// order.
        /// </summary>
        public List<RalvoBexStudentHomelessProgramAssociation> GetStudentHomelessProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string homelessPrimaryNighttimeResidenceDescriptor = null, bool? homelessUnaccompaniedYouth = null, string snapshotIdentifier = null)
        {
            return GetStudentHomelessProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, beginDate, educationOrganizationId, programEducationOrganizationId, programName, programTypeDescriptor, studentUniqueId, homelessPrimaryNighttimeResidenceDescriptor, homelessUnaccompaniedYouth, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Awaits the async listing and unwraps Data. The fourteen optional arguments are forwarded
        /// in the same order as in the synchronous form.
        /// </summary>
        public async System.Threading.Tasks.Task<List<RalvoBexStudentHomelessProgramAssociation>> GetStudentHomelessProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string homelessPrimaryNighttimeResidenceDescriptor = null, bool? homelessUnaccompaniedYouth = null, string snapshotIdentifier = null)
        {
            return (await GetStudentHomelessProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, beginDate, educationOrganizationId, programEducationOrganizationId, programName, programTypeDescriptor, studentUniqueId, homelessPrimaryNighttimeResidenceDescriptor, homelessUnaccompaniedYouth, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Lists associations with a GET on the collection path. Besides the paging and
        /// change-version values, eight optional filters narrow the result by the association's
        /// fields. Each non-null filter becomes one query pair. For example, studentUniqueId and
        /// programName set with everything else null adds exactly those two pairs and no paging
        /// pairs.
        /// </summary>
        public ApiResponse<List<RalvoBexStudentHomelessProgramAssociation>> GetStudentHomelessProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string homelessPrimaryNighttimeResidenceDescriptor = null, bool? homelessUnaccompaniedYouth = null, string snapshotIdentifier = null)
        {

            // Same collection path the POST uses; the HTTP method alone tells listing and creation
            // apart.
            var path = "/ralvobex/studentHomelessProgramAssociations";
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

            // Paging and version filters come first, then the field filters. The order of pairs in
            // queryParams follows the order of these lines.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // beginDate is a nullable DateTime; ParameterToKeyValuePairs turns it into text, so
            // its wire format is set there and not here.
            if (beginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (programEducationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programEducationOrganizationId", programEducationOrganizationId)); // query parameter
            if (programName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programName", programName)); // query parameter
            if (programTypeDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programTypeDescriptor", programTypeDescriptor)); // query parameter
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (homelessPrimaryNighttimeResidenceDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "homelessPrimaryNighttimeResidenceDescriptor", homelessPrimaryNighttimeResidenceDescriptor)); // query parameter
            // A false value is a real filter and is sent; only null leaves this filter out.
            if (homelessUnaccompaniedYouth != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "homelessUnaccompaniedYouth", homelessUnaccompaniedYouth)); // query parameter
            // Snapshot-Identifier again goes into the headers rather than the query, and is added
            // with Dictionary.Add like the other optional headers.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Synchronous GET with no body; the query pairs gathered above are its only filter
            // input.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentHomelessProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as a list of associations and cast to it. Status and
            // headers are kept beside it for callers that need them.
            return new ApiResponse<List<RalvoBexStudentHomelessProgramAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentHomelessProgramAssociation>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentHomelessProgramAssociation>)));
        }

        /// <summary>
        /// Async form of the listing. It builds the same fourteen-argument request and differs only
        /// in awaiting CallApiAsync and in carrying exceptions inside its task.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentHomelessProgramAssociation>>> GetStudentHomelessProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string homelessPrimaryNighttimeResidenceDescriptor = null, bool? homelessUnaccompaniedYouth = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/studentHomelessProgramAssociations";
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
            if (homelessPrimaryNighttimeResidenceDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "homelessPrimaryNighttimeResidenceDescriptor", homelessPrimaryNighttimeResidenceDescriptor)); // query parameter
            if (homelessUnaccompaniedYouth != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "homelessUnaccompaniedYouth", homelessUnaccompaniedYouth)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited send of the listing request; everything after it runs once the reply has
            // arrived.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name passed to the factory is the same for the sync and async
                // listing, so a factory cannot tell the two apart by name.
                Exception exception = ExceptionFactory("GetStudentHomelessProgramAssociations", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<RalvoBexStudentHomelessProgramAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentHomelessProgramAssociation>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentHomelessProgramAssociation>)));
        }

        /// <summary>
        /// Returns the single deserialized association, dropping status and headers. Callers that
        /// send ifNoneMatch need the WithHttpInfo form to see the status that tells a fresh body
        /// from an unchanged one.
        /// </summary>
        public RalvoBexStudentHomelessProgramAssociation GetStudentHomelessProgramAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return GetStudentHomelessProgramAssociationsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Awaits the async by-id fetch and unwraps Data. A null id surfaces as an ApiException
        /// when this task is awaited.
        /// </summary>
        public async System.Threading.Tasks.Task<RalvoBexStudentHomelessProgramAssociation> GetStudentHomelessProgramAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return (await GetStudentHomelessProgramAssociationsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Fetches one record by id. ifNoneMatch adds an If-None-Match header; under HTTP rules a
        /// server whose entity tag matches may answer 304 Not Modified with no body. Unless
        /// ExceptionFactory turns that reply into an exception, this code still runs Deserialize on
        /// it and returns the result as Data, so StatusCode is what tells the two cases apart.
        /// </summary>
        public ApiResponse<RalvoBexStudentHomelessProgramAssociation> GetStudentHomelessProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // id is checked before anything else, so a missing id costs no request and no header
            // work.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentHomelessProgramAssociationsApi->GetStudentHomelessProgramAssociationsById");

            var path = "/ralvobex/studentHomelessProgramAssociations/{id}";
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

            // The id fills the {id} placeholder of the item path, so the record is addressed by
            // the path rather than by a query filter.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Both optional headers here use Dictionary.Add, so neither key may already be present
            // in the copied defaults.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Synchronous GET with no body and no query pairs; only the path and headers vary
            // between calls.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentHomelessProgramAssociationsById", response);
                if (exception != null) throw exception;
            }

            // Deserialized into a single model rather than a list, matching the item path.
            return new ApiResponse<RalvoBexStudentHomelessProgramAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentHomelessProgramAssociation)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentHomelessProgramAssociation)));
        }

        /// <summary>
        /// Async by-id fetch. It mirrors the synchronous body, including the null-id check, and
        /// differs only in the awaited send.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentHomelessProgramAssociation>> GetStudentHomelessProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentHomelessProgramAssociationsApi->GetStudentHomelessProgramAssociationsById");

            var path = "/ralvobex/studentHomelessProgramAssociations/{id}";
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

            // Awaited send of the item GET; both conditional and snapshot headers, if set, are
            // already in headerParams.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentHomelessProgramAssociationsById", response);
                if (exception != null) throw exception;
            }

            // Cast to the single model type; Deserialize must produce exactly that type, or the
            // cast throws InvalidCastException.
            return new ApiResponse<RalvoBexStudentHomelessProgramAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentHomelessProgramAssociation)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentHomelessProgramAssociation)));
        }

        /// <summary>
        /// Returns the deserialized key-change records and drops status and headers. It takes the
        /// same six optional arguments as the deletes feed.
        /// </summary>
        public List<TrackedChangesRalvoBexStudentHomelessProgramAssociationKeyChange> KeyChangesStudentHomelessProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return KeyChangesStudentHomelessProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Awaits the async key-change query and unwraps Data.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentHomelessProgramAssociationKeyChange>> KeyChangesStudentHomelessProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await KeyChangesStudentHomelessProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Reads the keyChanges feed exactly as the deletes feed is read: the same paging and
        /// version filters plus the snapshot header. Only the path and the element type of the
        /// result differ. With every argument null the request has no query pairs and no
        /// Snapshot-Identifier header.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexStudentHomelessProgramAssociationKeyChange>> KeyChangesStudentHomelessProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // Fixed sub-path with no placeholder; only the query pairs and headers vary between
            // calls.
            var path = "/ralvobex/studentHomelessProgramAssociations/keyChanges";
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

            // As in the other feeds, values are tested against null only, so zero or false values
            // are sent.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Synchronous GET with a null body, sent to the keyChanges path.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesStudentHomelessProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as a list of key-change records and cast to that list type.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentHomelessProgramAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentHomelessProgramAssociationKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentHomelessProgramAssociationKeyChange>)));
        }

        /// <summary>
        /// Async form of the key-change query, kept step for step in line with the synchronous
        /// body.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentHomelessProgramAssociationKeyChange>>> KeyChangesStudentHomelessProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/studentHomelessProgramAssociations/keyChanges";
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

            // Awaited GET of the keyChanges feed; the factory check below runs only after this
            // completes.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Uses the same operation name as the synchronous form.
                Exception exception = ExceptionFactory("KeyChangesStudentHomelessProgramAssociations", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexStudentHomelessProgramAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentHomelessProgramAssociationKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentHomelessProgramAssociationKeyChange>)));
        }

        /// <summary>
        /// Sends one association and returns nothing. Success shows only as the absence of an
        /// exception from ExceptionFactory.
        /// </summary>
        public void PoststudentHomelessProgramAssociation(RalvoBexStudentHomelessProgramAssociation studentHomelessProgramAssociation)
        {
            PoststudentHomelessProgramAssociationWithHttpInfo(studentHomelessProgramAssociation);
        }

        /// <summary>
        /// Awaits the async POST and discards its ApiResponse.
        /// </summary>
        public async System.Threading.Tasks.Task PoststudentHomelessProgramAssociationAsync(RalvoBexStudentHomelessProgramAssociation studentHomelessProgramAssociation)
        {
            await PoststudentHomelessProgramAssociationAsyncWithHttpInfo(studentHomelessProgramAssociation);
        }

        /// <summary>
        /// POSTs one association to the collection path. The model is required and becomes the
        /// request body; nothing goes into the query or the path.
        /// </summary>
        public ApiResponse<Object> PoststudentHomelessProgramAssociationWithHttpInfo(RalvoBexStudentHomelessProgramAssociation studentHomelessProgramAssociation)
        {
            // Checked first, so a null model throws an ApiException carrying 400 without any
            // request being sent.
            if (studentHomelessProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentHomelessProgramAssociation' when calling StudentHomelessProgramAssociationsApi->PoststudentHomelessProgramAssociation");

            var path = "/ralvobex/studentHomelessProgramAssociations";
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

            // The model is serialized through ApiClient.Serialize before the token is read and
            // before the send, so the body is fixed before any network call.
            if (studentHomelessProgramAssociation != null && studentHomelessProgramAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentHomelessProgramAssociation); // http body (model) parameter
            else
                postBody = studentHomelessProgramAssociation; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // POST with the serialized body and the JSON content type chosen above.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PoststudentHomelessProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // The reply body is not deserialized; status and headers are kept and Data is null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async POST. A null model throws inside the async body, so the exception is stored in the
        /// returned task rather than thrown at the call.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PoststudentHomelessProgramAssociationAsyncWithHttpInfo(RalvoBexStudentHomelessProgramAssociation studentHomelessProgramAssociation)
        {
            if (studentHomelessProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentHomelessProgramAssociation' when calling StudentHomelessProgramAssociationsApi->PoststudentHomelessProgramAssociation");

            var path = "/ralvobex/studentHomelessProgramAssociations";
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

            if (studentHomelessProgramAssociation != null && studentHomelessProgramAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentHomelessProgramAssociation); // http body (model) parameter
            else
                postBody = studentHomelessProgramAssociation; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited POST carrying the same serialized body as the synchronous form.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PoststudentHomelessProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // Data is null, so the awaited ApiResponse carries only status and headers.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Replaces one record and returns nothing. Both id and the model are forwarded, along with
        /// the optional ifMatch.
        /// </summary>
        public void PutstudentHomelessProgramAssociation(string id, RalvoBexStudentHomelessProgramAssociation studentHomelessProgramAssociation, string ifMatch = null)
        {
            PutstudentHomelessProgramAssociationWithHttpInfo(id, studentHomelessProgramAssociation, ifMatch);
        }

        /// <summary>
        /// Awaits the async PUT and discards the ApiResponse it returns.
        /// </summary>
        public async System.Threading.Tasks.Task PutstudentHomelessProgramAssociationAsync(string id, RalvoBexStudentHomelessProgramAssociation studentHomelessProgramAssociation, string ifMatch = null)
        {
            await PutstudentHomelessProgramAssociationAsyncWithHttpInfo(id, studentHomelessProgramAssociation, ifMatch);
        }

        /// <summary>
        /// Replaces the record at id with the given model via PUT. When ifMatch is given it becomes
        /// an If-Match header, which under HTTP rules makes the write conditional on the stored
        /// entity tag.
        /// </summary>
        public ApiResponse<Object> PutstudentHomelessProgramAssociationWithHttpInfo(string id, RalvoBexStudentHomelessProgramAssociation studentHomelessProgramAssociation, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentHomelessProgramAssociationsApi->PutstudentHomelessProgramAssociation");
            // Checked after id, so when both are null the exception message names id.
            if (studentHomelessProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentHomelessProgramAssociation' when calling StudentHomelessProgramAssociationsApi->PutstudentHomelessProgramAssociation");

            var path = "/ralvobex/studentHomelessProgramAssociations/{id}";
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

            // Path value first, then body, then the optional header. They land in separate
            // collections, so their order here does not change the request.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (studentHomelessProgramAssociation != null && studentHomelessProgramAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentHomelessProgramAssociation); // http body (model) parameter
            else
                postBody = studentHomelessProgramAssociation; // byte array
            // Added with Dictionary.Add, so a default header with exactly the key If-Match would
            // throw here.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // PUT to the item path with the serialized model as its body.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutstudentHomelessProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // Data is null, so only status and headers come back from a successful PUT.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async PUT. It mirrors the synchronous checks and request, and any exception raised in
        /// its body is carried in the returned task.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutstudentHomelessProgramAssociationAsyncWithHttpInfo(string id, RalvoBexStudentHomelessProgramAssociation studentHomelessProgramAssociation, string ifMatch = null)
        {
            // The id check runs first, exactly as in the synchronous form.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentHomelessProgramAssociationsApi->PutstudentHomelessProgramAssociation");
            if (studentHomelessProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentHomelessProgramAssociation' when calling StudentHomelessProgramAssociationsApi->PutstudentHomelessProgramAssociation");

            var path = "/ralvobex/studentHomelessProgramAssociations/{id}";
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
            if (studentHomelessProgramAssociation != null && studentHomelessProgramAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentHomelessProgramAssociation); // http body (model) parameter
            else
                postBody = studentHomelessProgramAssociation; // byte array
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited PUT; ExceptionFactory is read only after this completes.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutstudentHomelessProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // Returns status and headers with null Data, matching the synchronous form.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
    }
}
