/*
 * Wraps the HTTP endpoints of one resource collection under
 * /MN/studentSection504PlanProgramAssociations: listing, fetching by id, the deletes and
 * keyChanges change feeds, and create, replace and delete by id. Each WithHttpInfo method builds
 * its request the same way. It copies the configured default headers, adds Accept, adds any
 * non-null query, path and header arguments and a bearer token, then sends through
 * Configuration.ApiClient. The response goes to ExceptionFactory, which may throw, and otherwise
 * comes back as status, headers and body in an ApiResponse. The plain methods delegate to their
 * WithHttpInfo twin, and the async methods mirror the sync ones. Configuration and
 * ExceptionFactory are read on every call, so changing them affects every later request.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;
using System.Net.Mime;
using System.Threading.Tasks;
using RestSharp;

namespace RalvoBex.MN.Sdk.Apis.Mnprofile
{
    /// <summary>
    /// Client for the studentSection504PlanProgramAssociations endpoints (/MN/studentSection504PlanProgramAssociations). Every operation comes in four forms: plain and
    /// WithHttpInfo, each sync and async.
    /// </summary>
    public class StudentSection504PlanProgramAssociationsApi : IStudentSection504PlanProgramAssociationsApi, IApiAccessor
    {
        /// <summary>
        /// Builds a client that points at the given base path, with a Configuration of its own
        /// instead of Configuration.Default.
        /// </summary>
        public StudentSection504PlanProgramAssociationsApi(String basePath)
        {
            // A new Configuration is created here, so default headers or a token set later on
            // Configuration.Default do not reach this client. Only BasePath is set by this line.
            this.Configuration = new Configuration { BasePath = basePath };
            // This replaces the field initializer's factory, which returns null, so a freshly
            // built client uses the library's default error mapping.
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Passing null, or no argument, makes the client use Configuration.Default. Headers later
        /// added through AddDefaultHeader then land on that object and are seen by any other client
        /// holding it.
        /// </summary>
        public StudentSection504PlanProgramAssociationsApi(Configuration configuration = null)
        {
            // The null-coalescing fallback means Configuration is never null straight after
            // construction. The property setter can still make it null.
            this.Configuration = configuration ?? RalvoBex.MN.Sdk.Client.Configuration.Default;
            // As in the other constructor, the default factory replaces the null-returning
            // initializer.
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Reports the base URL that the underlying REST client will actually use, which is not
        /// necessarily the string originally passed in.
        /// </summary>
        public String GetBasePath()
        {
            // Reads RestClient.BaseUrl rather than Configuration.BasePath, so the result shows
            // whatever URL the ApiClient holds at the time of the call.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Every request method dereferences this property several times while building a request.
        /// Swapping it for another Configuration redirects all later calls, including their default
        /// headers, token and ApiClient.
        /// </summary>
        public Configuration Configuration { get; set; }

        /// <summary>
        /// The initial lambda returns null for every response, which would mean nothing is ever
        /// thrown. Both constructors overwrite it, so it only matters if something else ran before
        /// them.
        /// </summary>
        private RalvoBex.MN.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Consulted after every HTTP call to turn a response into an exception. A null result, or
        /// a null factory, lets the response be returned to the caller whatever its status code.
        /// </summary>
        public RalvoBex.MN.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // A delegate built by combining several handlers would yield only the last
                // handler's exception, so the getter rejects it. Request methods read this
                // property only after the request has been sent, so a multicast factory makes each
                // call send its request and then throw InvalidOperationException.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                return _exceptionFactory;
            }
            // Null is accepted. Each request method then skips the exception check and returns the
            // wrapped response for any status code.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// The returned ReadOnlyDictionary wraps the live Configuration.DefaultHeader instead of
        /// copying it. Headers added later through AddDefaultHeader show up in it, but callers
        /// cannot change it directly.
        /// </summary>
        public IDictionary<String, String> DefaultHeader()
        {
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Stores the header on the shared Configuration, so it is sent with every later request
        /// made through that configuration, not only this client's.
        /// </summary>
        public void AddDefaultHeader(string key, string value)
        {
            // Each request seeds its header dictionary from these defaults and then calls Add for
            // Accept, Snapshot-Identifier, If-Match and If-None-Match. A default entry under any
            // of those names makes Dictionary.Add throw ArgumentException when the request is
            // built.
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Returns only the deserialized list of delete records from the deletes feed; status code
        /// and response headers are dropped. Use the WithHttpInfo form to see them.
        /// </summary>
        public List<TrackedChangesMnStudentSection504PlanProgramAssociationDelete> DeletesStudentSection504PlanProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return DeletesStudentSection504PlanProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Awaits the async WithHttpInfo form and unwraps Data; behaviour otherwise matches the
        /// synchronous version.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesMnStudentSection504PlanProgramAssociationDelete>> DeletesStudentSection504PlanProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await DeletesStudentSection504PlanProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Sends a GET to the deletes sub-path, with optional paging, change-version window and
        /// total-count flags as query parameters and an optional snapshot header. Returns the
        /// deserialized list together with status and headers.
        /// </summary>
        public ApiResponse<List<TrackedChangesMnStudentSection504PlanProgramAssociationDelete>> DeletesStudentSection504PlanProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // This is a fixed path with no placeholders, so pathParams stays empty for this call.
            var path = "/MN/studentSection504PlanProgramAssociations/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The defaults are copied into a per-request dictionary, so adding Accept or
            // Authorization below never changes Configuration.DefaultHeader itself.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // The content type is still chosen and passed to CallApi even though a GET sends no
            // body here (postBody stays null).
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            // Accept is only added when SelectHeaderAccept returns a value. Because Add is used, a
            // default header already named Accept would throw at this point.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Each argument becomes a query pair only when it is non-null, in this fixed order.
            // For example, offset 25 with limit and everything else null gives a single offset
            // pair, and all nulls give no query string entries at all.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot identifier goes out as a request header, not a query parameter. Unlike
            // Authorization it uses Add, so it cannot silently replace a default header of the
            // same name.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // By this point the Authorization header has been set through the indexer, which
            // overwrites any Authorization default header whenever an access token is present.
            // With an empty or null token, a default Authorization header, if any, goes out
            // unchanged.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            // The status is captured before the factory runs so it can go into the ApiResponse if
            // no exception is thrown. A 404, for instance, is stored as 404 when the factory lets
            // it through.
            int statusCode = (int)response.StatusCode;

            // ExceptionFactory is read twice here, once for the null test and once for the call,
            // so both reads go through the multicast check in the getter.
            if (ExceptionFactory != null)
            {
                // The operation name passed in lets the factory word its exception per endpoint;
                // the same name is used by the sync and async forms.
                Exception exception = ExceptionFactory("DeletesStudentSection504PlanProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // Response headers are keyed by name through ToDictionary, so two headers sharing a
            // name would raise ArgumentException here. The body is handed to ApiClient.Deserialize
            // with the list type, and the result is cast to that list type.
            return new ApiResponse<List<TrackedChangesMnStudentSection504PlanProgramAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesMnStudentSection504PlanProgramAssociationDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesMnStudentSection504PlanProgramAssociationDelete>)));
        }

        /// <summary>
        /// Async twin of the synchronous deletes call: the same request is built step by step, and
        /// only the send is awaited through CallApiAsync.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesMnStudentSection504PlanProgramAssociationDelete>>> DeletesStudentSection504PlanProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/MN/studentSection504PlanProgramAssociations/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copied per call, as in the sync form, so concurrent async requests never share or
            // mutate one header dictionary.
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

            // Awaiting here means the ExceptionFactory check and deserialization run after the
            // response arrives; any exception the factory returns surfaces through the returned
            // task.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name matches the sync form, so a factory cannot tell from the name
                // whether the call was sync or async.
                Exception exception = ExceptionFactory("DeletesStudentSection504PlanProgramAssociations", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesMnStudentSection504PlanProgramAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesMnStudentSection504PlanProgramAssociationDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesMnStudentSection504PlanProgramAssociationDelete>)));
        }

        /// <summary>
        /// Fire-and-check delete: the ApiResponse is discarded, so the caller learns of failure
        /// only through an exception from the factory or the id check.
        /// </summary>
        public void DeletestudentSection504PlanProgramAssociationById(string id, string ifMatch = null)
        {
            DeletestudentSection504PlanProgramAssociationByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Async form of the plain delete; the task completes with no value once the WithHttpInfo
        /// call finishes or throws.
        /// </summary>
        public async System.Threading.Tasks.Task DeletestudentSection504PlanProgramAssociationByIdAsync(string id, string ifMatch = null)
        {
            await DeletestudentSection504PlanProgramAssociationByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Sends a DELETE for one resource by id, with an optional If-Match header. The result
        /// carries status and headers only; its Data is always null.
        /// </summary>
        public ApiResponse<Object> DeletestudentSection504PlanProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // A null id is rejected on the client with an ApiException carrying 400, before any
            // header building or network call happens.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSection504PlanProgramAssociationsApi->DeletestudentSection504PlanProgramAssociationById");

            // The {id} placeholder is left in the template; the value supplied through pathParams
            // below is what is meant to fill it.
            var path = "/MN/studentSection504PlanProgramAssociations/{id}";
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

            // The id is converted with ParameterToString and stored under the key "id", matching
            // the placeholder name in the path template.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only when given. When it is omitted, the server receives no
            // precondition from this client.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Method.DELETE with a null body; queryParams stays empty for this operation.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletestudentSection504PlanProgramAssociationById", response);
                if (exception != null) throw exception;
            }

            // No body is deserialized for a delete: the third argument is null, so callers must
            // rely on status code and headers.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async delete by id, built the same way as the sync form, with the same client-side
        /// null-id check before anything is awaited.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeletestudentSection504PlanProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            // Because this check runs before the first await, a null id still produces a faulted
            // task rather than a synchronous throw, as is usual for an async method.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSection504PlanProgramAssociationsApi->DeletestudentSection504PlanProgramAssociationById");

            var path = "/MN/studentSection504PlanProgramAssociations/{id}";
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
                Exception exception = ExceptionFactory("DeletestudentSection504PlanProgramAssociationById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Returns just the page of resources matching the given filters, dropping status and
        /// headers. A null argument means that filter is not sent at all.
        /// </summary>
        public List<MnStudentSection504PlanProgramAssociation> GetStudentSection504PlanProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null)
        {
            return GetStudentSection504PlanProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, beginDate, educationOrganizationId, programEducationOrganizationId, programName, programTypeDescriptor, studentUniqueId, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Async wrapper over the list query; it awaits the WithHttpInfo form and returns its Data.
        /// </summary>
        public async System.Threading.Tasks.Task<List<MnStudentSection504PlanProgramAssociation>> GetStudentSection504PlanProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null)
        {
            return (await GetStudentSection504PlanProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, beginDate, educationOrganizationId, programEducationOrganizationId, programName, programTypeDescriptor, studentUniqueId, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// GET on the collection path with up to eleven optional query filters plus an optional
        /// snapshot header. The deserialized list comes back with status code and headers.
        /// </summary>
        public ApiResponse<List<MnStudentSection504PlanProgramAssociation>> GetStudentSection504PlanProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null)
        {

            var path = "/MN/studentSection504PlanProgramAssociations";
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

            // Query pairs are appended in parameter order, and only for non-null arguments. For
            // example, offset 0, limit 100 and studentUniqueId "S1" produce exactly three pairs:
            // offset, limit, studentUniqueId.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // beginDate is passed as a DateTime? to ParameterToKeyValuePairs, so its text form in
            // the URL is whatever that helper produces; nothing here formats it.
            if (beginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (programEducationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programEducationOrganizationId", programEducationOrganizationId)); // query parameter
            if (programName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programName", programName)); // query parameter
            if (programTypeDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programTypeDescriptor", programTypeDescriptor)); // query parameter
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            // The snapshot identifier is sent as a header on this call as well, never as a query
            // parameter.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Synchronous GET; the thread blocks until CallApi returns the response.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name passed to the factory is the plain method's name, shared by
                // all four forms of this operation.
                Exception exception = ExceptionFactory("GetStudentSection504PlanProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as a list of the resource model; the cast assumes
            // Deserialize returns that list type or null.
            return new ApiResponse<List<MnStudentSection504PlanProgramAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<MnStudentSection504PlanProgramAssociation>)this.Configuration.ApiClient.Deserialize(response, typeof(List<MnStudentSection504PlanProgramAssociation>)));
        }

        /// <summary>
        /// Async twin of the list query; the parameters and query construction are identical, and
        /// only the send is awaited.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<MnStudentSection504PlanProgramAssociation>>> GetStudentSection504PlanProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null)
        {

            var path = "/MN/studentSection504PlanProgramAssociations";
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

            // Awaited send; the exception check and deserialization below run after the response
            // arrives.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentSection504PlanProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // Same wrapping as the sync form: status, headers keyed by name, and the deserialized
            // list.
            return new ApiResponse<List<MnStudentSection504PlanProgramAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<MnStudentSection504PlanProgramAssociation>)this.Configuration.ApiClient.Deserialize(response, typeof(List<MnStudentSection504PlanProgramAssociation>)));
        }

        /// <summary>
        /// Returns only the single deserialized resource for the id; status and headers are
        /// dropped.
        /// </summary>
        public MnStudentSection504PlanProgramAssociation GetStudentSection504PlanProgramAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return GetStudentSection504PlanProgramAssociationsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Async wrapper over the fetch by id, returning the awaited Data.
        /// </summary>
        public async System.Threading.Tasks.Task<MnStudentSection504PlanProgramAssociation> GetStudentSection504PlanProgramAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return (await GetStudentSection504PlanProgramAssociationsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// GET for one resource by id, with optional If-None-Match and Snapshot-Identifier headers.
        /// A null id is rejected locally with an ApiException carrying 400.
        /// </summary>
        public ApiResponse<MnStudentSection504PlanProgramAssociation> GetStudentSection504PlanProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSection504PlanProgramAssociationsApi->GetStudentSection504PlanProgramAssociationsById");

            var path = "/MN/studentSection504PlanProgramAssociations/{id}";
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

            // The id fills the {id} placeholder via pathParams; there are no query parameters on
            // this call.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match is added only when given. Together with the snapshot header below,
            // these are the only optional inputs for this operation.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Synchronous GET with a null body.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentSection504PlanProgramAssociationsById", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as a single model object rather than a list, matching the
            // by-id path.
            return new ApiResponse<MnStudentSection504PlanProgramAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (MnStudentSection504PlanProgramAssociation)this.Configuration.ApiClient.Deserialize(response, typeof(MnStudentSection504PlanProgramAssociation)));
        }

        /// <summary>
        /// Async fetch by id, mirroring the sync version step for step; only the send is awaited.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<MnStudentSection504PlanProgramAssociation>> GetStudentSection504PlanProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // The id is checked before any await, so a null id faults the returned task without a
            // request being sent.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSection504PlanProgramAssociationsApi->GetStudentSection504PlanProgramAssociationsById");

            var path = "/MN/studentSection504PlanProgramAssociations/{id}";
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

            // Awaited send; the ExceptionFactory check runs once the response is available.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentSection504PlanProgramAssociationsById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<MnStudentSection504PlanProgramAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (MnStudentSection504PlanProgramAssociation)this.Configuration.ApiClient.Deserialize(response, typeof(MnStudentSection504PlanProgramAssociation)));
        }

        /// <summary>
        /// Returns only the deserialized list of key-change records from the keyChanges feed,
        /// discarding status and headers.
        /// </summary>
        public List<TrackedChangesMnStudentSection504PlanProgramAssociationKeyChange> KeyChangesStudentSection504PlanProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return KeyChangesStudentSection504PlanProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Async wrapper over the key-changes feed.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesMnStudentSection504PlanProgramAssociationKeyChange>> KeyChangesStudentSection504PlanProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await KeyChangesStudentSection504PlanProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// GET on the keyChanges sub-path with the same optional paging, change-version and
        /// totalCount query arguments and snapshot header as the deletes feed. Only the path and
        /// the result type differ.
        /// </summary>
        public ApiResponse<List<TrackedChangesMnStudentSection504PlanProgramAssociationKeyChange>> KeyChangesStudentSection504PlanProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // This is a fixed sub-path with no placeholders, so pathParams stays empty.
            var path = "/MN/studentSection504PlanProgramAssociations/keyChanges";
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

            // Query pairs follow the same null-skipping rule as elsewhere. For example,
            // minChangeVersion 10 and maxChangeVersion 20 with all else null yield two pairs.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Synchronous GET; the response is then passed to the factory under this operation's
            // name.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesStudentSection504PlanProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // Deserialized as a list of key-change records; headers are keyed by name as in the
            // other calls.
            return new ApiResponse<List<TrackedChangesMnStudentSection504PlanProgramAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesMnStudentSection504PlanProgramAssociationKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesMnStudentSection504PlanProgramAssociationKeyChange>)));
        }

        /// <summary>
        /// Async twin of the key-changes feed; the request is built identically and CallApiAsync is
        /// awaited.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesMnStudentSection504PlanProgramAssociationKeyChange>>> KeyChangesStudentSection504PlanProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/MN/studentSection504PlanProgramAssociations/keyChanges";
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

            // Awaited send, followed by the same exception check and wrapping as the sync form.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesStudentSection504PlanProgramAssociations", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesMnStudentSection504PlanProgramAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesMnStudentSection504PlanProgramAssociationKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesMnStudentSection504PlanProgramAssociationKeyChange>)));
        }

        /// <summary>
        /// Creates a resource and discards the ApiResponse, so the caller sees only exceptions. No
        /// created object or location is returned.
        /// </summary>
        public void PoststudentSection504PlanProgramAssociation(MnStudentSection504PlanProgramAssociation studentSection504PlanProgramAssociation)
        {
            PoststudentSection504PlanProgramAssociationWithHttpInfo(studentSection504PlanProgramAssociation);
        }

        /// <summary>
        /// Async form of the create call; it completes with no value.
        /// </summary>
        public async System.Threading.Tasks.Task PoststudentSection504PlanProgramAssociationAsync(MnStudentSection504PlanProgramAssociation studentSection504PlanProgramAssociation)
        {
            await PoststudentSection504PlanProgramAssociationAsyncWithHttpInfo(studentSection504PlanProgramAssociation);
        }

        /// <summary>
        /// POSTs the model as the request body to the collection path. The returned ApiResponse
        /// carries status and headers, and its Data is always null.
        /// </summary>
        public ApiResponse<Object> PoststudentSection504PlanProgramAssociationWithHttpInfo(MnStudentSection504PlanProgramAssociation studentSection504PlanProgramAssociation)
        {
            // A null model is rejected on the client with an ApiException carrying 400, before any
            // request is built.
            if (studentSection504PlanProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentSection504PlanProgramAssociation' when calling StudentSection504PlanProgramAssociationsApi->PoststudentSection504PlanProgramAssociation");

            var path = "/MN/studentSection504PlanProgramAssociations";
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

            // The model goes through ApiClient.Serialize, and the serialized form becomes the body
            // passed to CallApi.
            if (studentSection504PlanProgramAssociation != null && studentSection504PlanProgramAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentSection504PlanProgramAssociation); // http body (model) parameter
            else
                postBody = studentSection504PlanProgramAssociation; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // POST to the collection path, with no query or path parameters; the chosen content
            // type accompanies the body.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PoststudentSection504PlanProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // As with delete, no body is read back; callers needing more than the status must look
            // at the response headers.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async create, mirroring the sync form; both null checks and the serialization happen
        /// before the awaited send.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PoststudentSection504PlanProgramAssociationAsyncWithHttpInfo(MnStudentSection504PlanProgramAssociation studentSection504PlanProgramAssociation)
        {
            if (studentSection504PlanProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentSection504PlanProgramAssociation' when calling StudentSection504PlanProgramAssociationsApi->PoststudentSection504PlanProgramAssociation");

            var path = "/MN/studentSection504PlanProgramAssociations";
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

            // The serialization step is identical to the sync form, so both paths send the same
            // body for the same model.
            if (studentSection504PlanProgramAssociation != null && studentSection504PlanProgramAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentSection504PlanProgramAssociation); // http body (model) parameter
            else
                postBody = studentSection504PlanProgramAssociation; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited POST; the factory check follows once the response arrives.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PoststudentSection504PlanProgramAssociation", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Replaces the resource with the given id and discards the ApiResponse; failures reach the
        /// caller only as exceptions.
        /// </summary>
        public void PutstudentSection504PlanProgramAssociation(string id, MnStudentSection504PlanProgramAssociation studentSection504PlanProgramAssociation, string ifMatch = null)
        {
            PutstudentSection504PlanProgramAssociationWithHttpInfo(id, studentSection504PlanProgramAssociation, ifMatch);
        }

        /// <summary>
        /// Async form of the replace call; it completes with no value.
        /// </summary>
        public async System.Threading.Tasks.Task PutstudentSection504PlanProgramAssociationAsync(string id, MnStudentSection504PlanProgramAssociation studentSection504PlanProgramAssociation, string ifMatch = null)
        {
            await PutstudentSection504PlanProgramAssociationAsyncWithHttpInfo(id, studentSection504PlanProgramAssociation, ifMatch);
        }

        /// <summary>
        /// PUTs the serialized model to the by-id path, with an optional If-Match header. The
        /// result carries status and headers; Data is always null.
        /// </summary>
        public ApiResponse<Object> PutstudentSection504PlanProgramAssociationWithHttpInfo(string id, MnStudentSection504PlanProgramAssociation studentSection504PlanProgramAssociation, string ifMatch = null)
        {
            // The id is checked before the model, so when both are null the exception names id.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSection504PlanProgramAssociationsApi->PutstudentSection504PlanProgramAssociation");
            // A null model is rejected locally with an ApiException carrying 400, so no PUT is
            // sent without a body.
            if (studentSection504PlanProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentSection504PlanProgramAssociation' when calling StudentSection504PlanProgramAssociationsApi->PutstudentSection504PlanProgramAssociation");

            var path = "/MN/studentSection504PlanProgramAssociations/{id}";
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

            // The path parameter, body and If-Match header go into separate collections, so the
            // order of these three steps does not change the request.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (studentSection504PlanProgramAssociation != null && studentSection504PlanProgramAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentSection504PlanProgramAssociation); // http body (model) parameter
            else
                postBody = studentSection504PlanProgramAssociation; // byte array
            // If-Match uses Add, so a default header with that name would make this line throw;
            // when ifMatch is null, the header is simply not sent.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // PUT with both a path parameter and a body, the only operation here that sends both.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutstudentSection504PlanProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // No deserialization; the ApiResponse holds just the status and headers.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async replace, built identically to the sync form; only CallApiAsync is awaited.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutstudentSection504PlanProgramAssociationAsyncWithHttpInfo(string id, MnStudentSection504PlanProgramAssociation studentSection504PlanProgramAssociation, string ifMatch = null)
        {
            // Both null checks run before the first await, so the returned task faults with an
            // ApiException naming the first missing argument.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSection504PlanProgramAssociationsApi->PutstudentSection504PlanProgramAssociation");
            if (studentSection504PlanProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentSection504PlanProgramAssociation' when calling StudentSection504PlanProgramAssociationsApi->PutstudentSection504PlanProgramAssociation");

            var path = "/MN/studentSection504PlanProgramAssociations/{id}";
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
            if (studentSection504PlanProgramAssociation != null && studentSection504PlanProgramAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentSection504PlanProgramAssociation); // http body (model) parameter
            else
                postBody = studentSection504PlanProgramAssociation; // byte array
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited PUT; the exception check and wrapping follow once the response arrives.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutstudentSection504PlanProgramAssociation", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
    }
}
