/*
 * Wraps the REST resource at /ralvobex/studentLanguageInstructionProgramAssociations in typed C#
 * calls: delete by id, list, get by id, list deletes, list key changes, create and update. Each
 * operation has a WithHttpInfo method that does the work. It checks required arguments, copies the
 * configured default headers, and adds Accept, path, query, conditional and Snapshot-Identifier
 * values. It then attaches a bearer token, sends through Configuration.ApiClient, lets
 * ExceptionFactory turn the response into an exception, and wraps status, headers and deserialized
 * body in an ApiResponse. Plain forms return only Data or nothing, and async forms repeat the same
 * steps around CallApiAsync. Requests read the Configuration and ExceptionFactory properties when
 * they run, so changing either affects only later calls.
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
    /// Client for the studentLanguageInstructionProgramAssociations endpoints (/ralvobex/studentLanguageInstructionProgramAssociations). Every operation comes in four forms: plain and
    /// WithHttpInfo, each sync and async.
    /// </summary>
    public class StudentLanguageInstructionProgramAssociationsApi : IStudentLanguageInstructionProgramAssociationsApi, IApiAccessor
    {
        /// <summary>
        /// Creates its own Configuration and sets only BasePath on it here; settings such as
        /// AccessToken or default headers must then be set through the Configuration property
        /// before requests need them.
        /// </summary>
        public StudentLanguageInstructionProgramAssociationsApi(String basePath)
        {
            this.Configuration = new Configuration { BasePath = basePath };
            // Replaces the field's null-returning initial lambda, so responses from this instance
            // go through the library's default factory unless a caller assigns another one.
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// With no argument or null, falls back to Configuration.Default, so instances built this
        /// way all read whatever object Default returns; passing a Configuration gives this client
        /// its own settings.
        /// </summary>
        public StudentLanguageInstructionProgramAssociationsApi(Configuration configuration = null)
        {
            // The null-coalescing operator is what makes an explicit null behave the same as
            // leaving the argument out.
            this.Configuration = configuration ?? RalvoBex.MN.Sdk.Client.Configuration.Default;
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Reports the base URL held by the RestClient inside Configuration.ApiClient, converted
        /// with ToString; a null ApiClient, RestClient or BaseUrl makes this throw
        /// NullReferenceException.
        /// </summary>
        public String GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Every request method reads this property anew for ApiClient, DefaultHeader and
        /// AccessToken, so replacing it affects calls made afterwards, not ones that have already
        /// read it.
        /// </summary>
        public Configuration Configuration { get; set; }

        /// <summary>
        /// Backing store for ExceptionFactory. Its initial lambda returns null for every response,
        /// meaning no exception, but both constructors overwrite it before any request can use it.
        /// </summary>
        private RalvoBex.MN.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Each request checks this for null and, when it is set, passes the operation name and raw
        /// response; a non-null return is thrown, while a null return lets the response be wrapped
        /// normally. Setting it to null turns that check off entirely.
        /// </summary>
        public RalvoBex.MN.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // GetInvocationList has more than one entry only when delegates were combined, for
                // example with +=. Since only one returned exception can be thrown, reading a
                // combined delegate throws InvalidOperationException; the check runs on every
                // read, including the two reads made per request.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                return _exceptionFactory;
            }
            // Stores any delegate without checking it; a combined delegate is accepted here and
            // only rejected the next time the getter runs, which can be in the middle of a
            // request.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// ReadOnlyDictionary wraps the live Configuration.DefaultHeader rather than copying it, so
        /// later AddDefaultHeader calls show up in the returned view while callers cannot change
        /// the headers through it.
        /// </summary>
        public IDictionary<String, String> DefaultHeader()
        {
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Adds to the Configuration's header set, so the value also reaches any other client using
        /// that same Configuration; each request copies these headers into its own dictionary
        /// before adding per-call ones.
        /// </summary>
        public void AddDefaultHeader(string key, string value)
        {
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Discards the ApiResponse, so status and headers are lost; failures still arrive as the
        /// exceptions thrown by the WithHttpInfo method.
        /// </summary>
        public void DeletestudentLanguageInstructionProgramAssociationById(string id, string ifMatch = null)
        {
            DeletestudentLanguageInstructionProgramAssociationByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Awaits the async WithHttpInfo form and drops its result; an ApiException from a null id,
        /// or an exception returned by ExceptionFactory, surfaces when the returned task is
        /// awaited.
        /// </summary>
        public async System.Threading.Tasks.Task DeletestudentLanguageInstructionProgramAssociationByIdAsync(string id, string ifMatch = null)
        {
            await DeletestudentLanguageInstructionProgramAssociationByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Sends DELETE to the item path and returns status and headers with null Data, because no
        /// response body is deserialized for this operation.
        /// </summary>
        public ApiResponse<Object> DeletestudentLanguageInstructionProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // Only null is rejected, and the ApiException with code 400 is raised locally before
            // any header or request is built; an empty string id passes this check and is sent.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentLanguageInstructionProgramAssociationsApi->DeletestudentLanguageInstructionProgramAssociationById");

            // The {id} placeholder is not filled here; pathParams carries the value under the
            // matching name "id" and goes to CallApi together with this template.
            var path = "/ralvobex/studentLanguageInstructionProgramAssociations/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copying the default headers gives each request its own dictionary, so the Accept,
            // If-Match and Authorization entries added below never change
            // Configuration.DefaultHeader. Accept and If-Match are added with Add, so the defaults
            // must not already hold those names, or Add throws ArgumentException.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // The content type is picked from the single candidate application/json and passed to
            // CallApi, while postBody stays null for this DELETE.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            // Accept is added only when SelectHeaderAccept returns a value, so a null result sends
            // the request with no Accept header from this method.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // ParameterToString turns the id into its string form before it is stored; id is
            // non-null here because of the check at the top.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only when a value is given; under HTTP conditional-request rules
            // the server can then refuse the delete when its current entity tag differs, and a
            // null ifMatch sends no precondition.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Authorization was set with the indexer rather than Add, so a bearer token replaces
            // any Authorization entry from the defaults, and it is set only when AccessToken is
            // non-empty. CallApi returns object, and the cast throws InvalidCastException if that
            // object is not an IRestResponse.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            // Casting the HttpStatusCode enum gives the numeric code, for example 204 for No
            // Content; it is taken before ExceptionFactory runs and kept for the returned
            // ApiResponse.
            int statusCode = (int)response.StatusCode;

            // The getter runs twice here, once for the null test and once for the call, and each
            // read repeats the multicast check. A non-null exception stops the method before any
            // ApiResponse is built.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletestudentLanguageInstructionProgramAssociationById", response);
                if (exception != null) throw exception;
            }

            // Response header values are turned into strings keyed by name; ToDictionary needs
            // distinct keys, so a response repeating a header name throws ArgumentException at
            // this step.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Same steps as the synchronous DELETE, except that CallApiAsync is awaited; everything
        /// after the await runs once the response arrives.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeletestudentLanguageInstructionProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            // As in the synchronous form, a null id is rejected before any request; because the
            // method is async, the ApiException is placed on the returned task rather than thrown
            // at the call site.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentLanguageInstructionProgramAssociationsApi->DeletestudentLanguageInstructionProgramAssociationById");

            var path = "/ralvobex/studentLanguageInstructionProgramAssociations/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A fresh copy per call matters here too: overlapping async requests each add their
            // own Accept, If-Match and Authorization entries without touching
            // Configuration.DefaultHeader.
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
                // The operation name passed here is the same as in the synchronous form, so a
                // factory cannot tell sync and async calls apart by name.
                Exception exception = ExceptionFactory("DeletestudentLanguageInstructionProgramAssociationById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Returns only Data, dropping status and headers; use the WithHttpInfo form when those are
        /// needed.
        /// </summary>
        public List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationDelete> DeletesStudentLanguageInstructionProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return DeletesStudentLanguageInstructionProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// The parentheses make the await finish before Data is read from the ApiResponse.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationDelete>> DeletesStudentLanguageInstructionProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await DeletesStudentLanguageInstructionProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Sends GET to the deletes sub-path with every argument optional; there is no
        /// required-argument check, so a call with no arguments sends a request with no query
        /// pairs.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationDelete>> DeletesStudentLanguageInstructionProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/studentLanguageInstructionProgramAssociations/deletes";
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

            // Each optional filter is added only when non-null, not when zero or false: offset 0
            // is still sent, while a null offset leaves the name out of the request entirely.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount is tested only for null, so false is sent as a real value and null omits
            // the parameter; what each value means is decided by the server, not this code.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Snapshot-Identifier goes as a header, not a query pair, so it is kept in
            // headerParams next to the defaults, and Add throws if the defaults already hold that
            // name.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // queryParams is a list of pairs rather than a dictionary, so if
            // ParameterToKeyValuePairs returns several pairs for one name they are all kept and
            // passed on.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesStudentLanguageInstructionProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized only after ExceptionFactory declines to throw; the cast
            // gives null when Deserialize returns null and throws InvalidCastException for any
            // object of another type.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationDelete>)));
        }

        /// <summary>
        /// Async counterpart of the method above: identical query and header building, with
        /// CallApiAsync awaited and the same operation name given to ExceptionFactory.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationDelete>>> DeletesStudentLanguageInstructionProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/studentLanguageInstructionProgramAssociations/deletes";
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
                Exception exception = ExceptionFactory("DeletesStudentLanguageInstructionProgramAssociations", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationDelete>)));
        }

        /// <summary>
        /// Forwards all thirteen arguments by position; the order must match the WithHttpInfo
        /// signature, since several neighbouring parameters share a type and a swap would still
        /// compile.
        /// </summary>
        public List<RalvoBexStudentLanguageInstructionProgramAssociation> GetStudentLanguageInstructionProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, bool? englishLearnerParticipation = null, string snapshotIdentifier = null)
        {
            return GetStudentLanguageInstructionProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, beginDate, educationOrganizationId, programEducationOrganizationId, programName, programTypeDescriptor, studentUniqueId, englishLearnerParticipation, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Async plain form; it forwards the same thirteen arguments in the same order and reads
        /// Data after the await.
        /// </summary>
        public async System.Threading.Tasks.Task<List<RalvoBexStudentLanguageInstructionProgramAssociation>> GetStudentLanguageInstructionProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, bool? englishLearnerParticipation = null, string snapshotIdentifier = null)
        {
            return (await GetStudentLanguageInstructionProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, beginDate, educationOrganizationId, programEducationOrganizationId, programName, programTypeDescriptor, studentUniqueId, englishLearnerParticipation, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Lists items at the collection path; besides paging and change-version arguments, each
        /// remaining non-null argument becomes a query filter, and Snapshot-Identifier again goes
        /// as a header.
        /// </summary>
        public ApiResponse<List<RalvoBexStudentLanguageInstructionProgramAssociation>> GetStudentLanguageInstructionProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, bool? englishLearnerParticipation = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/studentLanguageInstructionProgramAssociations";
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
            // beginDate is a DateTime? whose text in the URL comes from ParameterToKeyValuePairs,
            // not from a format chosen here; null leaves the filter out.
            if (beginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            // educationOrganizationId and programEducationOrganizationId are separate filters of
            // the same type; swapping the two arguments compiles but filters on the other field.
            if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (programEducationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programEducationOrganizationId", programEducationOrganizationId)); // query parameter
            // String filters are tested only for null, so an empty programName is still passed to
            // ParameterToKeyValuePairs and added to the query.
            if (programName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programName", programName)); // query parameter
            if (programTypeDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programTypeDescriptor", programTypeDescriptor)); // query parameter
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            // englishLearnerParticipation follows the same bool? rule as totalCount: false is
            // sent, null is left out.
            if (englishLearnerParticipation != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "englishLearnerParticipation", englishLearnerParticipation)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The GET carries only the query pairs and headers built above; httpContentType is
            // still passed to CallApi as in every other method.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentLanguageInstructionProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // If ExceptionFactory has been set to null, a failing status reaches this line too,
            // and the body is still handed to Deserialize for the list type.
            return new ApiResponse<List<RalvoBexStudentLanguageInstructionProgramAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentLanguageInstructionProgramAssociation>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentLanguageInstructionProgramAssociation>)));
        }

        /// <summary>
        /// Async form of the listing. The argument handling is repeated line for line, so a filter
        /// added to one form has to be added to the other as well.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentLanguageInstructionProgramAssociation>>> GetStudentLanguageInstructionProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, bool? englishLearnerParticipation = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/studentLanguageInstructionProgramAssociations";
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
            if (englishLearnerParticipation != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "englishLearnerParticipation", englishLearnerParticipation)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Once the awaited call completes, the status code, ExceptionFactory check and
            // deserialization follow exactly as in the synchronous form.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentLanguageInstructionProgramAssociations", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<RalvoBexStudentLanguageInstructionProgramAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentLanguageInstructionProgramAssociation>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentLanguageInstructionProgramAssociation>)));
        }

        /// <summary>
        /// Returns Data alone, so the status and headers, including any entity tag the server
        /// sends, are not visible to the caller; use the WithHttpInfo form to read them.
        /// </summary>
        public RalvoBexStudentLanguageInstructionProgramAssociation GetStudentLanguageInstructionProgramAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return GetStudentLanguageInstructionProgramAssociationsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Awaits the async WithHttpInfo form before reading Data from it.
        /// </summary>
        public async System.Threading.Tasks.Task<RalvoBexStudentLanguageInstructionProgramAssociation> GetStudentLanguageInstructionProgramAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return (await GetStudentLanguageInstructionProgramAssociationsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Fetches one item by id with GET on the item path and returns it deserialized from the
        /// body, along with status and headers.
        /// </summary>
        public ApiResponse<RalvoBexStudentLanguageInstructionProgramAssociation> GetStudentLanguageInstructionProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // A null id is rejected locally with ApiException 400, so no request is sent; the
            // message names the get-by-id operation.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentLanguageInstructionProgramAssociationsApi->GetStudentLanguageInstructionProgramAssociationsById");

            var path = "/ralvobex/studentLanguageInstructionProgramAssociations/{id}";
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
            // If-None-Match is added only when given. Under HTTP rules a server can answer 304 Not
            // Modified when the tag still matches, and this method still runs Deserialize on that
            // response unless ExceptionFactory throws.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Snapshot-Identifier is independent of If-None-Match; both can be sent together, each
            // only when non-null.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentLanguageInstructionProgramAssociationsById", response);
                if (exception != null) throw exception;
            }

            // The cast gives null when Deserialize returns null, and callers of the plain form
            // receive that null directly.
            return new ApiResponse<RalvoBexStudentLanguageInstructionProgramAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentLanguageInstructionProgramAssociation)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentLanguageInstructionProgramAssociation)));
        }

        /// <summary>
        /// Async counterpart of the get-by-id method; it builds the same id path parameter and
        /// optional headers before awaiting CallApiAsync.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentLanguageInstructionProgramAssociation>> GetStudentLanguageInstructionProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // In this async method the null-id ApiException is stored in the task and surfaces on
            // await, not when the method is first called.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentLanguageInstructionProgramAssociationsApi->GetStudentLanguageInstructionProgramAssociationsById");

            var path = "/ralvobex/studentLanguageInstructionProgramAssociations/{id}";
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
                // Uses the same operation name as the synchronous form when consulting
                // ExceptionFactory.
                Exception exception = ExceptionFactory("GetStudentLanguageInstructionProgramAssociationsById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<RalvoBexStudentLanguageInstructionProgramAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentLanguageInstructionProgramAssociation)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentLanguageInstructionProgramAssociation)));
        }

        /// <summary>
        /// Returns only Data from the key-changes listing, dropping status and headers.
        /// </summary>
        public List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationKeyChange> KeyChangesStudentLanguageInstructionProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return KeyChangesStudentLanguageInstructionProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationKeyChange>> KeyChangesStudentLanguageInstructionProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await KeyChangesStudentLanguageInstructionProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Builds the query and headers the same way as the deletes listing, but targets the
        /// keyChanges sub-path and deserializes into key-change records instead of delete records.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationKeyChange>> KeyChangesStudentLanguageInstructionProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // Only this path and the target type differ from the deletes listing; the shared
            // paging and change-version arguments map to the same query names.
            var path = "/ralvobex/studentLanguageInstructionProgramAssociations/keyChanges";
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

            // minChangeVersion and maxChangeVersion are long? values, each sent only when
            // non-null, so either can be sent without the other.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesStudentLanguageInstructionProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // Deserialization runs only when ExceptionFactory returns null, and the result is cast
            // to the key-change list type.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationKeyChange>)));
        }

        /// <summary>
        /// Async counterpart of the key-changes request; argument handling, path and operation name
        /// match the synchronous method.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationKeyChange>>> KeyChangesStudentLanguageInstructionProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/studentLanguageInstructionProgramAssociations/keyChanges";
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
                Exception exception = ExceptionFactory("KeyChangesStudentLanguageInstructionProgramAssociations", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentLanguageInstructionProgramAssociationKeyChange>)));
        }

        /// <summary>
        /// Discards status and headers from the create call; callers that need response headers
        /// must use the WithHttpInfo form.
        /// </summary>
        public void PoststudentLanguageInstructionProgramAssociation(RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation)
        {
            PoststudentLanguageInstructionProgramAssociationWithHttpInfo(studentLanguageInstructionProgramAssociation);
        }

        /// <summary>
        /// Awaits the async create and drops its ApiResponse; an ApiException for a null model
        /// appears on await.
        /// </summary>
        public async System.Threading.Tasks.Task PoststudentLanguageInstructionProgramAssociationAsync(RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation)
        {
            await PoststudentLanguageInstructionProgramAssociationAsyncWithHttpInfo(studentLanguageInstructionProgramAssociation);
        }

        /// <summary>
        /// Creates an item with POST to the collection path. The model is serialized into postBody,
        /// and no response body is deserialized, so Data is null.
        /// </summary>
        public ApiResponse<Object> PoststudentLanguageInstructionProgramAssociationWithHttpInfo(RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation)
        {
            // A null model is rejected with ApiException 400 before any header or body work, so no
            // request is sent.
            if (studentLanguageInstructionProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentLanguageInstructionProgramAssociation' when calling StudentLanguageInstructionProgramAssociationsApi->PoststudentLanguageInstructionProgramAssociation");

            var path = "/ralvobex/studentLanguageInstructionProgramAssociations";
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

            // The model goes through ApiClient.Serialize, so postBody holds its serialized form
            // rather than the object, and it travels to CallApi with the content type chosen
            // above.
            if (studentLanguageInstructionProgramAssociation != null && studentLanguageInstructionProgramAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentLanguageInstructionProgramAssociation); // http body (model) parameter
            else
                postBody = studentLanguageInstructionProgramAssociation; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // POST is sent with the serialized body, the headers, and empty query, form, file and
            // path collections; the cast to IRestResponse has the same requirement as in the other
            // methods.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PoststudentLanguageInstructionProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // Only status and headers come back, and header names must be distinct for
            // ToDictionary, as in the delete methods.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async form of the create; it checks, serializes and builds headers the same way before
        /// awaiting CallApiAsync.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PoststudentLanguageInstructionProgramAssociationAsyncWithHttpInfo(RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation)
        {
            // The null check throws inside the async method, so the ApiException is carried by the
            // returned task.
            if (studentLanguageInstructionProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentLanguageInstructionProgramAssociation' when calling StudentLanguageInstructionProgramAssociationsApi->PoststudentLanguageInstructionProgramAssociation");

            var path = "/ralvobex/studentLanguageInstructionProgramAssociations";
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

            if (studentLanguageInstructionProgramAssociation != null && studentLanguageInstructionProgramAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentLanguageInstructionProgramAssociation); // http body (model) parameter
            else
                postBody = studentLanguageInstructionProgramAssociation; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited POST with the same body and headers the synchronous form would send.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PoststudentLanguageInstructionProgramAssociation", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Replaces the item named by id with the given model and discards status and headers.
        /// </summary>
        public void PutstudentLanguageInstructionProgramAssociation(string id, RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation, string ifMatch = null)
        {
            PutstudentLanguageInstructionProgramAssociationWithHttpInfo(id, studentLanguageInstructionProgramAssociation, ifMatch);
        }

        /// <summary>
        /// Awaits the async update; either missing-argument ApiException surfaces on await.
        /// </summary>
        public async System.Threading.Tasks.Task PutstudentLanguageInstructionProgramAssociationAsync(string id, RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation, string ifMatch = null)
        {
            await PutstudentLanguageInstructionProgramAssociationAsyncWithHttpInfo(id, studentLanguageInstructionProgramAssociation, ifMatch);
        }

        /// <summary>
        /// Updates an item with PUT on the item path, combining the id path parameter, the
        /// serialized model body and an optional If-Match header; Data is null.
        /// </summary>
        public ApiResponse<Object> PutstudentLanguageInstructionProgramAssociationWithHttpInfo(string id, RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation, string ifMatch = null)
        {
            // Both id and model are required, and id is checked first, so when both are null the
            // message names id.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentLanguageInstructionProgramAssociationsApi->PutstudentLanguageInstructionProgramAssociation");
            if (studentLanguageInstructionProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentLanguageInstructionProgramAssociation' when calling StudentLanguageInstructionProgramAssociationsApi->PutstudentLanguageInstructionProgramAssociation");

            var path = "/ralvobex/studentLanguageInstructionProgramAssociations/{id}";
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

            // id and the model travel separately: id in pathParams for the {id} placeholder, the
            // model serialized into the body.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (studentLanguageInstructionProgramAssociation != null && studentLanguageInstructionProgramAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentLanguageInstructionProgramAssociation); // http body (model) parameter
            else
                postBody = studentLanguageInstructionProgramAssociation; // byte array
            // If-Match is added after the body is prepared; with a tag the update is conditional
            // under HTTP rules, while a null ifMatch sends no precondition.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // PUT carries the serialized body; the query, form and file collections stay empty.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutstudentLanguageInstructionProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // Returns status and headers only; any body the server sends back is not deserialized.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async form of the update; it repeats both null checks and the same body and header
        /// steps.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutstudentLanguageInstructionProgramAssociationAsyncWithHttpInfo(string id, RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation, string ifMatch = null)
        {
            // Both null checks throw inside the async body, so whichever fails first is delivered
            // through the returned task when it is awaited.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentLanguageInstructionProgramAssociationsApi->PutstudentLanguageInstructionProgramAssociation");
            if (studentLanguageInstructionProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentLanguageInstructionProgramAssociation' when calling StudentLanguageInstructionProgramAssociationsApi->PutstudentLanguageInstructionProgramAssociation");

            var path = "/ralvobex/studentLanguageInstructionProgramAssociations/{id}";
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
            if (studentLanguageInstructionProgramAssociation != null && studentLanguageInstructionProgramAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentLanguageInstructionProgramAssociation); // http body (model) parameter
            else
                postBody = studentLanguageInstructionProgramAssociation; // byte array
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited PUT with the same request parts as the synchronous form.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutstudentLanguageInstructionProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // Same return shape as the synchronous update: numeric status, headers as strings and
            // null Data.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
    }
}
