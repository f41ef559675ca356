/*
 * Wraps the staffSectionAssociations REST resource: collection search, single read by id, create,
 * update, delete, and the deletes and keyChanges feeds. Each WithHttpInfo method builds its
 * request the same way. It copies the configuration's default headers, adds Accept and any
 * per-call headers, query values and path values, then adds a bearer token when one is set. It
 * sends the request through Configuration.ApiClient and passes the raw response to
 * ExceptionFactory, which may throw. Last, it wraps the status code, response headers and the
 * deserialized body in an ApiResponse. The plain and Async methods only forward to these and keep
 * Data, and the four forms of one operation share the same ExceptionFactory name.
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
    /// Client for the staffSectionAssociations endpoints (/ralvobex/staffSectionAssociations). Every operation comes in four forms: plain and
    /// WithHttpInfo, each sync and async.
    /// </summary>
    public class StaffSectionAssociationsApi : IStaffSectionAssociationsApi, IApiAccessor
    {
        /// <summary>
        /// Builds a new Configuration whose only explicitly set value is BasePath, so this instance
        /// does not use Configuration.Default. It also installs DefaultExceptionFactory in place of
        /// the field's always-null initializer.
        /// </summary>
        public StaffSectionAssociationsApi(String basePath)
        {
            // Only BasePath is set here, so the access token and default headers stay at whatever
            // a freshly constructed Configuration holds until the caller changes them through
            // Configuration or AddDefaultHeader.
            this.Configuration = new Configuration { BasePath = basePath };
            // Without this assignment the field initializer would stay in effect, and that factory
            // never returns an exception, so error responses would reach Deserialize unchecked.
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// A null or omitted argument falls back to Configuration.Default. A passed configuration
        /// is stored by reference, so later changes to its headers, token or ApiClient affect this
        /// client's following requests.
        /// </summary>
        public StaffSectionAssociationsApi(Configuration configuration = null)
        {
            // The ?? operator uses the argument when it is non-null and reads
            // Configuration.Default only when the argument is null.
            this.Configuration = configuration ?? RalvoBex.MN.Sdk.Client.Configuration.Default;
            // Both constructors install the same default factory, so error handling does not
            // depend on which constructor was used.
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Reads the URL from the RestClient inside ApiClient rather than from a BasePath property,
        /// so it reports the base the REST client holds when this method is called.
        /// </summary>
        public String GetBasePath()
        {
            // ToString is called on BaseUrl directly, so a null BaseUrl, RestClient or ApiClient
            // surfaces here as a NullReferenceException rather than as a null return.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Every request method reads ApiClient, DefaultHeader and AccessToken from this property
        /// at call time, so assigning a new Configuration affects all later calls on this instance.
        /// </summary>
        public Configuration Configuration { get; set; }

        /// <summary>
        /// The initializer returns null for any response, which means "do not throw". Both
        /// constructors overwrite it, so it only matters if a subclass or reflection bypasses them.
        /// </summary>
        private RalvoBex.MN.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Request methods call this getter right after each response. A null value is allowed and
        /// skips error detection entirely.
        /// </summary>
        public RalvoBex.MN.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // A multicast delegate would hand back only the last target's return value, so
                // exceptions built by the earlier targets would be lost. The getter therefore
                // throws InvalidOperationException, and it does so when a request reads the
                // property, not when the delegate is assigned.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                // Returns the stored delegate, which may be null; each caller checks for null
                // before invoking it.
                return _exceptionFactory;
            }
            // The setter accepts any value, including null or a multicast delegate. A multicast
            // delegate is only rejected later, by the getter.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Returns a read-only view of Configuration.DefaultHeader. Callers cannot add or remove
        /// entries through it.
        /// </summary>
        public IDictionary<String, String> DefaultHeader()
        {
            // ReadOnlyDictionary wraps the live dictionary instead of copying it, so headers added
            // later through AddDefaultHeader show up in a view that was obtained earlier.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Adds the header to the shared Configuration, so it is copied into the header set of
        /// every later request from this client and from any other client holding the same
        /// Configuration.
        /// </summary>
        public void AddDefaultHeader(string key, string value)
        {
            // A default named Accept, Snapshot-Identifier, If-Match or If-None-Match collides with
            // the Dictionary.Add calls in the request methods. That Add throws ArgumentException
            // whenever the method would add the same name itself.
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Returns only Data from the WithHttpInfo call and drops the status code and headers.
        /// Error responses reach the caller only as exceptions from ExceptionFactory.
        /// </summary>
        public List<TrackedChangesRalvoBexStaffSectionAssociationDelete> DeletesStaffSectionAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // Data is the deserialized list from the deletes endpoint. If ExceptionFactory is
            // null, Data is whatever Deserialize made of an error response.
            return DeletesStaffSectionAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Awaits the async WithHttpInfo variant and unwraps Data, matching the synchronous form in
        /// parameters and result.
        /// </summary>
        public async Task<List<TrackedChangesRalvoBexStaffSectionAssociationDelete>> DeletesStaffSectionAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // The parentheses make the await finish before .Data is read, because Data is a
            // property of the ApiResponse and not of the Task.
            return (await DeletesStaffSectionAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Issues a GET to the deletes feed. Every argument is optional, and null arguments are
        /// left out of the request entirely rather than sent as empty values.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexStaffSectionAssociationDelete>> DeletesStaffSectionAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // The path has no placeholders, so pathParams stays empty for this operation.
            var path = "/ralvobex/staffSectionAssociations/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copies the configured defaults into a new dictionary, so the Accept,
            // Snapshot-Identifier and Authorization entries added below never leak back into
            // Configuration.DefaultHeader.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // A GET carries no body, so postBody stays null and the content type chosen below
            // describes no payload.
            Object postBody = null;

            // The candidate list holds only application/json. The chosen value is passed to
            // CallApi even though this request has no body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            // Accept is added only when SelectHeaderAccept returns a non-null value. When it
            // returns null, the request carries no Accept header unless one is among the defaults.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Each filter is skipped only when null, so zero still counts as a value. With offset
            // 0 and limit 25, queryParams gets an offset entry and a limit entry and nothing else.
            // The empty first argument is the collection-format name given to
            // ParameterToKeyValuePairs.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The change-version bounds are long values and are forwarded unchanged. Whether
            // either bound may be given alone is left to the server, since each is checked
            // independently here.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount is a nullable bool, so false is still sent as a query value. Only null
            // leaves the parameter out.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot identifier goes in a request header, not the query string.
            // Dictionary.Add throws ArgumentException if the defaults already contain
            // Snapshot-Identifier.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Before this call, the token was written with the indexer, so it replaces any default
            // Authorization header. An empty or null AccessToken adds nothing, so a default
            // Authorization header, if present, is what gets sent.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            // Casting the HttpStatusCode enum yields its numeric code, for example 200 for OK or
            // 404 for NotFound. This number goes into the ApiResponse unchanged.
            int statusCode = (int)response.StatusCode;

            // The factory sees the response before deserialization. If it returns an exception,
            // that exception is thrown and Deserialize never runs. If ExceptionFactory is null,
            // any status goes on to Deserialize.
            if (ExceptionFactory != null)
            {
                // The operation name is the same for the sync and async forms, so a custom factory
                // can tell operations apart but not the two calling styles.
                Exception exception = ExceptionFactory("DeletesStaffSectionAssociations", response);
                if (exception != null) throw exception;
            }

            // Headers are keyed by Name through ToDictionary, which throws ArgumentException if
            // the response repeats a header name. Each value is stored as its ToString text.
            return new ApiResponse<List<TrackedChangesRalvoBexStaffSectionAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStaffSectionAssociationDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStaffSectionAssociationDelete>)));
        }

        /// <summary>
        /// The async twin of the method above: same path, parameters, header rules and error
        /// handling, with CallApiAsync awaited in place of CallApi.
        /// </summary>
        public async Task<ApiResponse<List<TrackedChangesRalvoBexStaffSectionAssociationDelete>>> DeletesStaffSectionAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // The same deletes path as the synchronous form; the two must be kept identical so
            // both calling styles reach the same endpoint.
            var path = "/ralvobex/staffSectionAssociations/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A fresh copy of the defaults on each call keeps concurrent async requests from
            // sharing or altering one header dictionary.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Null filters are omitted here exactly as in the synchronous form, so a value of zero
            // or false still produces a query entry.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Same duplicate rule as the sync form: a default Snapshot-Identifier header makes
            // this Add throw before any request is sent.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // All headers, query values and the token are fixed before the await; everything after
            // it runs once the response has arrived.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory receives the same name as in the synchronous method, so one factory
                // handles both forms of the operation alike.
                Exception exception = ExceptionFactory("DeletesStaffSectionAssociations", response);
                if (exception != null) throw exception;
            }

            // The result is built like the sync form: numeric status, a header dictionary and the
            // deserialized list cast to its concrete type.
            return new ApiResponse<List<TrackedChangesRalvoBexStaffSectionAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStaffSectionAssociationDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStaffSectionAssociationDelete>)));
        }

        /// <summary>
        /// Discards the ApiResponse, so the only outcome the caller sees is whether an exception
        /// was thrown.
        /// </summary>
        public void DeletestaffSectionAssociationById(string id, string ifMatch = null)
        {
            DeletestaffSectionAssociationByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Awaits the async WithHttpInfo form and ignores its result. Failures surface as the
        /// awaited exception.
        /// </summary>
        public async System.Threading.Tasks.Task DeletestaffSectionAssociationByIdAsync(string id, string ifMatch = null)
        {
            await DeletestaffSectionAssociationByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Sends DELETE to a single resource. A null id is rejected locally with an ApiException
        /// carrying 400, before any header is built or request sent. An empty string is not
        /// rejected here.
        /// </summary>
        public ApiResponse<object> DeletestaffSectionAssociationByIdWithHttpInfo(string id, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StaffSectionAssociationsApi->DeletestaffSectionAssociationById");

            // {id} is filled from the pathParams entry keyed "id", added further down.
            var path = "/ralvobex/staffSectionAssociations/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // DELETE sends no body here, so postBody stays null.
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            // Same Add rule as elsewhere: a default Accept header makes this line throw
            // ArgumentException.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The id goes through ParameterToString and is stored under the key that matches the
            // {id} placeholder in path.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only when supplied, letting the caller make the delete depend on
            // the resource's current version. Leaving it null sends an unconditional delete.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Uses Method.DELETE with the same query, header and path collections. queryParams
            // stays empty for this operation.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            // A null factory here means a failed delete raises nothing, and the caller sees only
            // the returned status code.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletestaffSectionAssociationById", response);
                if (exception != null) throw exception;
            }

            // No body is deserialized, so Data is always null. The status code and response
            // headers are the useful parts of the result.
            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// The async twin of the delete. The id check runs before the first await, but because the
        /// method is async the ApiException is stored in the returned Task rather than thrown
        /// synchronously.
        /// </summary>
        public async Task<ApiResponse<object>> DeletestaffSectionAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StaffSectionAssociationsApi->DeletestaffSectionAssociationById");

            var path = "/ralvobex/staffSectionAssociations/{id}";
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

            // The path value and optional If-Match header are added exactly as in the synchronous
            // delete.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited DELETE. The result again carries a null Data, with status and headers filled
            // from the response.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletestaffSectionAssociationById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Returns only the deserialized list from the collection search. All fourteen arguments
        /// are optional and are passed through by position, so their order must match the
        /// WithHttpInfo signature.
        /// </summary>
        public List<RalvoBexStaffSectionAssociation> GetStaffSectionAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string staffUniqueId = null, string classroomPositionDescriptor = null, string id = null, string snapshotIdentifier = null)
        {
            return GetStaffSectionAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, localCourseCode, schoolId, schoolYear, sectionIdentifier, sessionName, staffUniqueId, classroomPositionDescriptor, id, snapshotIdentifier).Data;
        }

        /// <summary>
        /// The async form forwards the same fourteen arguments in the same order and unwraps Data
        /// after the await.
        /// </summary>
        public async Task<List<RalvoBexStaffSectionAssociation>> GetStaffSectionAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string staffUniqueId = null, string classroomPositionDescriptor = null, string id = null, string snapshotIdentifier = null)
        {
            return (await GetStaffSectionAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, localCourseCode, schoolId, schoolYear, sectionIdentifier, sessionName, staffUniqueId, classroomPositionDescriptor, id, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// GET on the collection path. Every non-null filter becomes a query entry, and
        /// snapshotIdentifier becomes a header. With every argument null, the request carries no
        /// query string.
        /// </summary>
        public ApiResponse<List<RalvoBexStaffSectionAssociation>> GetStaffSectionAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string staffUniqueId = null, string classroomPositionDescriptor = null, string id = null, string snapshotIdentifier = null)
        {

            // The collection path has no placeholders; the id filter below is sent as a query
            // value, not a path segment.
            var path = "/ralvobex/staffSectionAssociations";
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

            // Entries are appended in the order of these lines, not the caller's argument order.
            // With schoolId 10 and staffUniqueId "S1", queryParams holds schoolId then
            // staffUniqueId, and the other filters are absent.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // String filters are skipped only when null, so an empty string is still sent as a
            // query value with no text.
            if (localCourseCode != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "localCourseCode", localCourseCode)); // query parameter
            if (schoolId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (schoolYear != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolYear", schoolYear)); // query parameter
            if (sectionIdentifier != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sectionIdentifier", sectionIdentifier)); // query parameter
            if (sessionName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sessionName", sessionName)); // query parameter
            if (staffUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "staffUniqueId", staffUniqueId)); // query parameter
            if (classroomPositionDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "classroomPositionDescriptor", classroomPositionDescriptor)); // query parameter
            // Here id is just one more query filter, unlike GetStaffSectionAssociationsById where
            // it is required and placed in the path.
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // As in the other reads, Dictionary.Add throws if Snapshot-Identifier is already among
            // the default headers.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Sends the GET synchronously. Path, query list and headers are all final at this
            // point.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            // Without a factory, an error status goes on to Deserialize, and the List cast below
            // is applied to whatever that returns.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStaffSectionAssociations", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as a list of associations. An empty JSON array gives an
            // empty list as Data.
            return new ApiResponse<List<RalvoBexStaffSectionAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStaffSectionAssociation>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStaffSectionAssociation>)));
        }

        /// <summary>
        /// The async search mirrors the sync version line for line. Only the transport call is
        /// awaited, so its parameter rules and header collisions are identical.
        /// </summary>
        public async Task<ApiResponse<List<RalvoBexStaffSectionAssociation>>> GetStaffSectionAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string staffUniqueId = null, string classroomPositionDescriptor = null, string id = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/staffSectionAssociations";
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

            // The filters below are appended in the same fixed order as in the sync search, so the
            // two forms produce the same query for the same arguments.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (localCourseCode != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "localCourseCode", localCourseCode)); // query parameter
            if (schoolId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (schoolYear != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolYear", schoolYear)); // query parameter
            if (sectionIdentifier != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sectionIdentifier", sectionIdentifier)); // query parameter
            if (sessionName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sessionName", sessionName)); // query parameter
            if (staffUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "staffUniqueId", staffUniqueId)); // query parameter
            if (classroomPositionDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "classroomPositionDescriptor", classroomPositionDescriptor)); // query parameter
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The awaited call returns the same response type the sync path casts to
            // IRestResponse.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStaffSectionAssociations", response);
                if (exception != null) throw exception;
            }

            // The list is built and cast exactly as in the synchronous search.
            return new ApiResponse<List<RalvoBexStaffSectionAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStaffSectionAssociation>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStaffSectionAssociation>)));
        }

        /// <summary>
        /// Returns the single deserialized resource. The conditional and snapshot headers are
        /// optional and are passed straight through.
        /// </summary>
        public RalvoBexStaffSectionAssociation GetStaffSectionAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return GetStaffSectionAssociationsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier).Data;
        }

        /// <summary>
        /// The async form forwards the same three arguments and unwraps Data after awaiting.
        /// </summary>
        public async Task<RalvoBexStaffSectionAssociation> GetStaffSectionAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return (await GetStaffSectionAssociationsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// A null id throws ApiException 400 before any request. ifNoneMatch and snapshotIdentifier
        /// are optional headers, added only when non-null.
        /// </summary>
        public ApiResponse<RalvoBexStaffSectionAssociation> GetStaffSectionAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StaffSectionAssociationsApi->GetStaffSectionAssociationsById");

            // The same templated path as delete and update; only the HTTP method differs.
            var path = "/ralvobex/staffSectionAssociations/{id}";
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
            // If-None-Match lets the server skip the body when the caller's version is current. It
            // is added with Dictionary.Add, so a default header of the same name throws.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // The two optional headers are independent; either, both or neither may be present.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // GET on the single-resource path with an empty query list.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStaffSectionAssociationsById", response);
                if (exception != null) throw exception;
            }

            // Deserialized as one association object rather than a list. The cast assumes
            // Deserialize returns that type or null.
            return new ApiResponse<RalvoBexStaffSectionAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStaffSectionAssociation)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStaffSectionAssociation)));
        }

        /// <summary>
        /// The async single-resource read repeats the id check and header rules of the sync
        /// version, then awaits the transport call.
        /// </summary>
        public async Task<ApiResponse<RalvoBexStaffSectionAssociation>> GetStaffSectionAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StaffSectionAssociationsApi->GetStaffSectionAssociationsById");

            var path = "/ralvobex/staffSectionAssociations/{id}";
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

            // The path value and the two optional headers are set exactly as in the sync read.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The response is awaited before the factory check, so an error status raises the
            // factory's exception from the awaited task.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStaffSectionAssociationsById", response);
                if (exception != null) throw exception;
            }

            // The single-object result is wrapped the same way as in the sync read.
            return new ApiResponse<RalvoBexStaffSectionAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStaffSectionAssociation)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStaffSectionAssociation)));
        }

        /// <summary>
        /// Returns only the deserialized key-change list. The parameter set matches the deletes
        /// feed, with no resource-specific filters.
        /// </summary>
        public List<TrackedChangesRalvoBexStaffSectionAssociationKeyChange> KeyChangesStaffSectionAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return KeyChangesStaffSectionAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// The async form forwards the same six arguments and unwraps Data after the await.
        /// </summary>
        public async Task<List<TrackedChangesRalvoBexStaffSectionAssociationKeyChange>> KeyChangesStaffSectionAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await KeyChangesStaffSectionAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// GET on the keyChanges feed, built with the same paging, change-version, totalCount and
        /// snapshot handling as the deletes feed.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexStaffSectionAssociationKeyChange>> KeyChangesStaffSectionAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // The only differences from the deletes request are this path, the result type and the
            // name handed to ExceptionFactory.
            var path = "/ralvobex/staffSectionAssociations/keyChanges";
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

            // Each value is skipped only when null, so offset 0 or totalCount false still reaches
            // the server.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Synchronous dispatch of the key-change query, with no body and no path values.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesStaffSectionAssociations", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as a list of key-change records and cast to that list type.
            return new ApiResponse<List<TrackedChangesRalvoBexStaffSectionAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStaffSectionAssociationKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStaffSectionAssociationKeyChange>)));
        }

        /// <summary>
        /// The async key-change query is identical to the sync one apart from awaiting
        /// CallApiAsync.
        /// </summary>
        public async Task<ApiResponse<List<TrackedChangesRalvoBexStaffSectionAssociationKeyChange>>> KeyChangesStaffSectionAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/staffSectionAssociations/keyChanges";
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

            // Awaited dispatch. Factory checking and result wrapping follow once the response is
            // available.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesStaffSectionAssociations", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexStaffSectionAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStaffSectionAssociationKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStaffSectionAssociationKeyChange>)));
        }

        /// <summary>
        /// Sends the association for creation and discards the ApiResponse, so success means only
        /// that no exception was thrown.
        /// </summary>
        public void PoststaffSectionAssociation(RalvoBexStaffSectionAssociation staffSectionAssociation)
        {
            PoststaffSectionAssociationWithHttpInfo(staffSectionAssociation);
        }

        /// <summary>
        /// The async create awaits the WithHttpInfo form and ignores its result.
        /// </summary>
        public async System.Threading.Tasks.Task PoststaffSectionAssociationAsync(RalvoBexStaffSectionAssociation staffSectionAssociation)
        {
            await PoststaffSectionAssociationAsyncWithHttpInfo(staffSectionAssociation);
        }

        /// <summary>
        /// POST to the collection path. A null body argument is rejected locally with ApiException
        /// 400 before any request is built.
        /// </summary>
        public ApiResponse<object> PoststaffSectionAssociationWithHttpInfo(RalvoBexStaffSectionAssociation staffSectionAssociation)
        {
            if (staffSectionAssociation == null)
                throw new ApiException(400, "Missing required parameter 'staffSectionAssociation' when calling StaffSectionAssociationsApi->PoststaffSectionAssociation");

            // The same path as the collection search; the POST method and the JSON body make this
            // a create.
            var path = "/ralvobex/staffSectionAssociations";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // Starts as null, then receives the serialized association below before the request is
            // sent.
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // A model instance is turned into its serialized form by ApiClient.Serialize, and that
            // result becomes the request body. A byte array would be sent as-is.
            if (staffSectionAssociation != null && staffSectionAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(staffSectionAssociation); // http body (model) parameter
            else
                postBody = staffSectionAssociation; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // POST carries the serialized body, and httpContentType (application/json) describes
            // it.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            // A factory returning an exception here throws after the server has already processed
            // the POST, so the caller cannot tell from the exception alone whether anything was
            // created.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PoststaffSectionAssociation", response);
                if (exception != null) throw exception;
            }

            // Data is always null for create. The status code and response headers are all the
            // caller gets back.
            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// The async create runs the same null check, serialization and header rules before
        /// awaiting the transport call.
        /// </summary>
        public async Task<ApiResponse<object>> PoststaffSectionAssociationAsyncWithHttpInfo(RalvoBexStaffSectionAssociation staffSectionAssociation)
        {
            if (staffSectionAssociation == null)
                throw new ApiException(400, "Missing required parameter 'staffSectionAssociation' when calling StaffSectionAssociationsApi->PoststaffSectionAssociation");

            var path = "/ralvobex/staffSectionAssociations";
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

            // Serialization happens before the await, so a serialization failure surfaces from the
            // returned task without any request being sent.
            if (staffSectionAssociation != null && staffSectionAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(staffSectionAssociation); // http body (model) parameter
            else
                postBody = staffSectionAssociation; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited POST; the body and content type are the ones prepared above.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PoststaffSectionAssociation", response);
                if (exception != null) throw exception;
            }

            // As in the sync create, only the status code and headers are returned.
            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Replaces the resource at the given id and discards the ApiResponse. If-Match is
        /// optional.
        /// </summary>
        public void PutstaffSectionAssociation(string id, RalvoBexStaffSectionAssociation staffSectionAssociation, string ifMatch = null)
        {
            PutstaffSectionAssociationWithHttpInfo(id, staffSectionAssociation, ifMatch);
        }

        /// <summary>
        /// The async update forwards all three arguments and ignores the result.
        /// </summary>
        public async System.Threading.Tasks.Task PutstaffSectionAssociationAsync(string id, RalvoBexStaffSectionAssociation staffSectionAssociation, string ifMatch = null)
        {
            await PutstaffSectionAssociationAsyncWithHttpInfo(id, staffSectionAssociation, ifMatch);
        }

        /// <summary>
        /// PUT to the single-resource path. id and the body are both required. When both are null,
        /// the id check runs first, so the exception names id.
        /// </summary>
        public ApiResponse<object> PutstaffSectionAssociationWithHttpInfo(string id, RalvoBexStaffSectionAssociation staffSectionAssociation, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StaffSectionAssociationsApi->PutstaffSectionAssociation");
            if (staffSectionAssociation == null)
                throw new ApiException(400, "Missing required parameter 'staffSectionAssociation' when calling StaffSectionAssociationsApi->PutstaffSectionAssociation");

            // The same {id} template as read and delete; pathParams supplies the value below.
            var path = "/ralvobex/staffSectionAssociations/{id}";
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

            // Order here: path value, then body, then If-Match. None depends on another, but all
            // must be set before CallApi reads the collections.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The association is serialized the same way as for create; the id is sent separately
            // in the path.
            if (staffSectionAssociation != null && staffSectionAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(staffSectionAssociation); // http body (model) parameter
            else
                postBody = staffSectionAssociation; // byte array
            // If-Match is added only when given, so an update without it is unconditional from the
            // client's side.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // PUT with the serialized body and the filled path value; queryParams stays empty.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutstaffSectionAssociation", response);
                if (exception != null) throw exception;
            }

            // Data is always null for update. The caller checks the status code, or relies on
            // ExceptionFactory, to know the outcome.
            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// The async update repeats both null checks, in the same order, and the same body and
        /// header handling before awaiting.
        /// </summary>
        public async Task<ApiResponse<object>> PutstaffSectionAssociationAsyncWithHttpInfo(string id, RalvoBexStaffSectionAssociation staffSectionAssociation, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StaffSectionAssociationsApi->PutstaffSectionAssociation");
            if (staffSectionAssociation == null)
                throw new ApiException(400, "Missing required parameter 'staffSectionAssociation' when calling StaffSectionAssociationsApi->PutstaffSectionAssociation");

            var path = "/ralvobex/staffSectionAssociations/{id}";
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

            // Path value, body and optional If-Match are prepared exactly as in the synchronous
            // update.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (staffSectionAssociation != null && staffSectionAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(staffSectionAssociation); // http body (model) parameter
            else
                postBody = staffSectionAssociation; // byte array
            // The same Dictionary.Add collision rule applies if If-Match is already a default
            // header.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited PUT. Factory checking follows once the response arrives.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutstaffSectionAssociation", response);
                if (exception != null) throw exception;
            }

            // Returns status and headers with a null Data, matching the synchronous update.
            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
    }
}
