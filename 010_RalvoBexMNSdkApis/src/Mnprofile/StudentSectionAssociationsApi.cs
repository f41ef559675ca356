/*
 * Sends HTTP requests for the student-section association resources and turns the replies into
 * typed results. The operations cover a filtered and paged listing, a lookup by id, the deletes
 * and keyChanges change feeds, and create, update and delete. Each plain method calls its
 * WithHttpInfo partner and keeps only Data. Each WithHttpInfo method fills per-call header, query
 * and path collections, attaches a bearer token when one is configured, sends the request through
 * Configuration.ApiClient, and lets ExceptionFactory turn the response into an exception. If no
 * exception is raised, it wraps the status, headers and any deserialized body in an ApiResponse.
 * State is held only in Configuration and the ExceptionFactory delegate, so changing either
 * affects every later call on this instance.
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
    /// Client for the studentSectionAssociations endpoints (/ralvobex/studentSectionAssociations). Every operation comes in four forms: plain and
    /// WithHttpInfo, each sync and async.
    /// </summary>
    public class StudentSectionAssociationsApi : IStudentSectionAssociationsApi, IApiAccessor
    {
        /// <summary>
        /// Builds its own Configuration instead of using Configuration.Default, with BasePath taken
        /// from the argument; headers and access token must then be set on that new object.
        /// </summary>
        public StudentSectionAssociationsApi(String basePath)
        {
            this.Configuration = new Configuration { BasePath = basePath };
            // Replaces the field initializer's factory, which returns null for every response, so
            // by default responses are checked by DefaultExceptionFactory; both constructors do
            // this.
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        public StudentSectionAssociationsApi(Configuration configuration = null)
        {
            // A null argument falls back to Configuration.Default instead of failing; the chosen
            // object is kept by reference, so later changes to it, such as a new token or header,
            // apply to this instance's requests.
            this.Configuration = configuration ?? RalvoBex.MN.Sdk.Client.Configuration.Default;
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        public String GetBasePath()
        {
            // Reads the base URL from the RestClient held by ApiClient, not from
            // Configuration.BasePath, so it reports the address requests are sent against; a null
            // ApiClient, RestClient or BaseUrl makes this throw NullReferenceException.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Every request method reads headers, token and ApiClient from this property at call time,
        /// so assigning a different Configuration switches all later calls to its settings.
        /// </summary>
        public Configuration Configuration { get; set; }

        /// <summary>
        /// Backing field for ExceptionFactory; its initial lambda returns null for any response,
        /// meaning no exception would be raised, but both constructors overwrite it.
        /// </summary>
        private RalvoBex.MN.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        public RalvoBex.MN.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // The factory is used as a single function whose one Exception result decides the
                // outcome, so a delegate combining several handlers is refused. Request methods
                // read this getter only after the response arrives, so such a value makes each
                // call throw InvalidOperationException after the request has already been sent.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                return _exceptionFactory;
            }
            // The setter accepts any value, including a multicast delegate or null; a null value
            // makes every request method skip the response check and return the response as is.
            set { _exceptionFactory = value; }
        }

        public IDictionary<String, String> DefaultHeader()
        {
            // ReadOnlyDictionary wraps the live Configuration.DefaultHeader rather than copying
            // it, so callers cannot modify headers through this view but do see headers added
            // later through AddDefaultHeader.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        public void AddDefaultHeader(string key, string value)
        {
            // Writes into Configuration, so the header reaches every later request made with the
            // same Configuration object; each request copies DefaultHeader into a fresh dictionary
            // at call time.
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Synchronous shortcut that returns only Data from the WithHttpInfo result, dropping the
        /// status code and headers; error responses reach the caller only as exceptions from
        /// ExceptionFactory.
        /// </summary>
        public List<TrackedChangesRalvoBexStudentSectionAssociationDelete> DeletesStudentSectionAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return DeletesStudentSectionAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Awaits the async WithHttpInfo variant and returns its Data; the request built is the
        /// same as in the synchronous form.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentSectionAssociationDelete>> DeletesStudentSectionAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await DeletesStudentSectionAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Reads deletion records from the deletes feed. Each optional argument is sent only when
        /// non-null. For example, offset 0, limit 100 and minChangeVersion 5000 with the rest null
        /// add offset, limit and minChangeVersion entries to queryParams in that order, and
        /// maxChangeVersion and totalCount are left out.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexStudentSectionAssociationDelete>> DeletesStudentSectionAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // Fixed path with no {id} placeholder, so pathParams stays empty for this call.
            var path = "/ralvobex/studentSectionAssociations/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copying DefaultHeader gives each call its own dictionary, so the Accept,
            // Snapshot-Identifier and Authorization entries added below never change the shared
            // configuration or other calls running at the same time.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // Both selections are offered only application/json; the content type is passed to
            // CallApi even though this GET sends no body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            // Accept is added with Add, which throws ArgumentException if the copied defaults
            // already hold an Accept key with the same casing; nothing is added when
            // SelectHeaderAccept returns null.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Each pair list from ParameterToKeyValuePairs, called with an empty collection
            // format, is appended in argument order; only null is filtered, so an offset of 0 is
            // still sent.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount is sent only when the caller passes true or false explicitly; leaving it
            // null omits the entry instead of sending false.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot identifier goes into a header, not the query, after conversion by
            // ParameterToString; like Accept, it is added with Add, so a default header with the
            // same key causes an exception.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Authorization was set above with the indexer, so it replaces any default
            // Authorization entry instead of throwing; with a null or empty AccessToken the
            // defaults are sent unchanged. CallApi returns object, which is cast to IRestResponse
            // here.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            // The status enum is cast to its numeric HTTP code, for example 200 or 404, and stored
            // in the ApiResponse unchanged.
            int statusCode = (int)response.StatusCode;

            // The check runs only after the request completes, so an HTTP error status becomes an
            // exception here or not at all; with a null factory, error responses are returned as
            // ordinary ApiResponse objects.
            if (ExceptionFactory != null)
            {
                // The operation name lets the factory label its exception; a null result means the
                // response is accepted and deserialization proceeds.
                Exception exception = ExceptionFactory("DeletesStudentSectionAssociations", response);
                if (exception != null) throw exception;
            }

            // Headers are flattened to a name-to-string dictionary, and the body is deserialized
            // through ApiClient.Deserialize as a list of delete records; the cast throws
            // InvalidCastException if Deserialize returns some other non-null type.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentSectionAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentSectionAssociationDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentSectionAssociationDelete>)));
        }

        /// <summary>
        /// Sends the same request as the synchronous WithHttpInfo method but awaits CallApiAsync;
        /// when either method is changed, parameter order and header handling must be kept the same
        /// in both.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentSectionAssociationDelete>>> DeletesStudentSectionAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/studentSectionAssociations/deletes";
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

            // Because the call is awaited, ExceptionFactory runs on the continuation, and any
            // exception it yields reaches the caller through the returned task.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesStudentSectionAssociations", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexStudentSectionAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentSectionAssociationDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentSectionAssociationDelete>)));
        }

        /// <summary>
        /// Discards the ApiResponse; a failed delete is visible to the caller only as an exception
        /// from ExceptionFactory.
        /// </summary>
        public void DeletestudentSectionAssociationById(string id, string ifMatch = null)
        {
            DeletestudentSectionAssociationByIdWithHttpInfo(id, ifMatch);
        }

        public async System.Threading.Tasks.Task DeletestudentSectionAssociationByIdAsync(string id, string ifMatch = null)
        {
            await DeletestudentSectionAssociationByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Deletes one resource with HTTP DELETE; an optional If-Match value is sent so the server
        /// can refuse the delete when the stored version differs. Data in the result is always null
        /// because no body is read.
        /// </summary>
        public ApiResponse<Object> DeletestudentSectionAssociationByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // A null id is rejected before anything is built, with an ApiException carrying 400
            // even though no request was sent; an empty string passes this check.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSectionAssociationsApi->DeletestudentSectionAssociationById");

            // The {id} placeholder matches the id key added to pathParams below, and CallApi
            // receives both; for id abc123 the target resource is
            // /ralvobex/studentSectionAssociations/abc123.
            var path = "/ralvobex/studentSectionAssociations/{id}";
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

            // ParameterToString converts the id before it is stored; the key must stay id to match
            // the placeholder in path.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only when supplied, so without it the client makes the delete
            // unconditional.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Uses Method.DELETE with no body: postBody stays null, and formParams and fileParams
            // are empty.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletestudentSectionAssociationById", response);
                if (exception != null) throw exception;
            }

            // Only status and headers are returned; any response body is ignored, so Data is null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async twin of the delete; because this is an async method, a null-id ApiException is
        /// stored in the returned task and surfaces when that task is awaited.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeletestudentSectionAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSectionAssociationsApi->DeletestudentSectionAssociationById");

            var path = "/ralvobex/studentSectionAssociations/{id}";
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
                Exception exception = ExceptionFactory("DeletestudentSectionAssociationById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Returns the filtered page as a list and drops status and headers; callers who need
        /// response headers must use a WithHttpInfo form.
        /// </summary>
        public List<RalvoBexStudentSectionAssociation> GetStudentSectionAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string studentUniqueId = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null)
        {
            return GetStudentSectionAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, beginDate, localCourseCode, schoolId, schoolYear, sectionIdentifier, sessionName, studentUniqueId, endDate, id, snapshotIdentifier).Data;
        }

        public async System.Threading.Tasks.Task<List<RalvoBexStudentSectionAssociation>> GetStudentSectionAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string studentUniqueId = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null)
        {
            return (await GetStudentSectionAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, beginDate, localCourseCode, schoolId, schoolYear, sectionIdentifier, sessionName, studentUniqueId, endDate, id, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Queries the collection with fourteen optional query arguments plus the snapshot header;
        /// each non-null argument adds one ParameterToKeyValuePairs result and each null one is
        /// skipped. For example, limit 25 and schoolId 100 with everything else null produce only
        /// limit and schoolId entries, in that order.
        /// </summary>
        public ApiResponse<List<RalvoBexStudentSectionAssociation>> GetStudentSectionAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string studentUniqueId = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null)
        {

            // Same path as the create call; here it is used with GET, so the HTTP method rather
            // than the path selects listing.
            var path = "/ralvobex/studentSectionAssociations";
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

            // Paging and change-version entries come first, then the filters in parameter order; a
            // limit of 0 is still sent because only null is skipped.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // beginDate and endDate are DateTime values, so their text form in the query is
            // decided by ParameterToKeyValuePairs and not by this method.
            if (beginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (localCourseCode != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "localCourseCode", localCourseCode)); // query parameter
            if (schoolId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (schoolYear != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolYear", schoolYear)); // query parameter
            if (sectionIdentifier != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sectionIdentifier", sectionIdentifier)); // query parameter
            if (sessionName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sessionName", sessionName)); // query parameter
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (endDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "endDate", endDate)); // query parameter
            // Here id is a query filter on the collection, unlike the by-id methods, where it
            // fills the {id} path segment.
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // The snapshot identifier is the only argument of this method that goes into a header;
            // Add is used, so a DefaultHeader entry with this exact key would throw.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // GET against the collection path with the collected query list; pathParams is empty
            // because the path has no placeholder.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentSectionAssociations", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as a list of RalvoBexStudentSectionAssociation; the
            // explicit cast throws InvalidCastException if Deserialize returns a different
            // non-null type.
            return new ApiResponse<List<RalvoBexStudentSectionAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentSectionAssociation>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentSectionAssociation>)));
        }

        /// <summary>
        /// Async form of the listing call; the fifteen arguments are handled exactly as in the
        /// synchronous method, and both must be changed together.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentSectionAssociation>>> GetStudentSectionAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string studentUniqueId = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/studentSectionAssociations";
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
            if (localCourseCode != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "localCourseCode", localCourseCode)); // query parameter
            if (schoolId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (schoolYear != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolYear", schoolYear)); // query parameter
            if (sectionIdentifier != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sectionIdentifier", sectionIdentifier)); // query parameter
            if (sessionName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sessionName", sessionName)); // query parameter
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (endDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "endDate", endDate)); // query parameter
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentSectionAssociations", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<RalvoBexStudentSectionAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentSectionAssociation>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentSectionAssociation>)));
        }

        /// <summary>
        /// Returns the single deserialized resource for id and discards status and headers.
        /// </summary>
        public RalvoBexStudentSectionAssociation GetStudentSectionAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return GetStudentSectionAssociationsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier).Data;
        }

        public async System.Threading.Tasks.Task<RalvoBexStudentSectionAssociation> GetStudentSectionAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return (await GetStudentSectionAssociationsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Fetches one resource by id, with If-None-Match and Snapshot-Identifier as optional
        /// headers. Under standard HTTP rules, If-None-Match lets the server answer 304 Not
        /// Modified, and whether that becomes an exception depends on ExceptionFactory.
        /// </summary>
        public ApiResponse<RalvoBexStudentSectionAssociation> GetStudentSectionAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // A null id fails fast with ApiException code 400 before anything is sent.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSectionAssociationsApi->GetStudentSectionAssociationsById");

            var path = "/ralvobex/studentSectionAssociations/{id}";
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
            // Both optional headers use Add, so neither may already exist in DefaultHeader under
            // the same key.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // GET on the item path; pathParams supplies the id, and there are no query entries.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentSectionAssociationsById", response);
                if (exception != null) throw exception;
            }

            // Deserializes into a single RalvoBexStudentSectionAssociation rather than a list,
            // matching the by-id endpoint.
            return new ApiResponse<RalvoBexStudentSectionAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentSectionAssociation)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentSectionAssociation)));
        }

        /// <summary>
        /// Async form of the by-id lookup; an ApiException for a null id is captured in the
        /// returned task rather than thrown at the call site.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentSectionAssociation>> GetStudentSectionAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSectionAssociationsApi->GetStudentSectionAssociationsById");

            var path = "/ralvobex/studentSectionAssociations/{id}";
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
                Exception exception = ExceptionFactory("GetStudentSectionAssociationsById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<RalvoBexStudentSectionAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentSectionAssociation)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentSectionAssociation)));
        }

        /// <summary>
        /// Returns the key-change records of the keyChanges feed as a list, without status or
        /// headers.
        /// </summary>
        public List<TrackedChangesRalvoBexStudentSectionAssociationKeyChange> KeyChangesStudentSectionAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return KeyChangesStudentSectionAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentSectionAssociationKeyChange>> KeyChangesStudentSectionAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await KeyChangesStudentSectionAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Reads key-change records with the same paging, change-version and snapshot arguments as
        /// the deletes feed; the two differ only in path, operation name and result type. For
        /// example, minChangeVersion 10 and maxChangeVersion 20 with the rest null send only those
        /// two query entries.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexStudentSectionAssociationKeyChange>> KeyChangesStudentSectionAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // Fixed sub-path of the collection; no path parameters are used.
            var path = "/ralvobex/studentSectionAssociations/keyChanges";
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

            // Synchronous GET with query parameters only; the body, form and file collections stay
            // empty.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory receives this distinct operation name, so it can tell errors from
                // this feed apart from errors from the deletes feed.
                Exception exception = ExceptionFactory("KeyChangesStudentSectionAssociations", response);
                if (exception != null) throw exception;
            }

            // Deserialized as a list of key-change records; the cast succeeds only if Deserialize
            // returns that list type or null.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentSectionAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentSectionAssociationKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentSectionAssociationKeyChange>)));
        }

        /// <summary>
        /// Async twin of the keyChanges request; its query building must stay identical to the
        /// synchronous method.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentSectionAssociationKeyChange>>> KeyChangesStudentSectionAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/studentSectionAssociations/keyChanges";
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
                Exception exception = ExceptionFactory("KeyChangesStudentSectionAssociations", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexStudentSectionAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentSectionAssociationKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentSectionAssociationKeyChange>)));
        }

        /// <summary>
        /// Creates a resource and returns nothing, so success is judged only by the absence of an
        /// exception from ExceptionFactory.
        /// </summary>
        public void PoststudentSectionAssociation(RalvoBexStudentSectionAssociation studentSectionAssociation)
        {
            PoststudentSectionAssociationWithHttpInfo(studentSectionAssociation);
        }

        public async System.Threading.Tasks.Task PoststudentSectionAssociationAsync(RalvoBexStudentSectionAssociation studentSectionAssociation)
        {
            await PoststudentSectionAssociationAsyncWithHttpInfo(studentSectionAssociation);
        }

        /// <summary>
        /// Sends a POST to the collection path with the model serialized as the request body,
        /// returning status and headers with null Data; response headers are the only server
        /// metadata a caller can reach, since no body is deserialized.
        /// </summary>
        public ApiResponse<Object> PoststudentSectionAssociationWithHttpInfo(RalvoBexStudentSectionAssociation studentSectionAssociation)
        {
            // The model is required; null throws ApiException 400 before the request collections
            // are built.
            if (studentSectionAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentSectionAssociation' when calling StudentSectionAssociationsApi->PoststudentSectionAssociation");

            var path = "/ralvobex/studentSectionAssociations";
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

            // ApiClient.Serialize turns the model into the postBody handed to CallApi, alongside
            // the application/json content type chosen above.
            if (studentSectionAssociation != null && studentSectionAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentSectionAssociation); // http body (model) parameter
            else
                postBody = studentSectionAssociation; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // POST with the serialized body; the query, path, form and file collections are empty.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PoststudentSectionAssociation", response);
                if (exception != null) throw exception;
            }

            // Data is null; only status and headers come back to the caller.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async twin of the create call; argument validation and body serialization happen before
        /// the first await, and a validation failure is carried by the returned task.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PoststudentSectionAssociationAsyncWithHttpInfo(RalvoBexStudentSectionAssociation studentSectionAssociation)
        {
            if (studentSectionAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentSectionAssociation' when calling StudentSectionAssociationsApi->PoststudentSectionAssociation");

            var path = "/ralvobex/studentSectionAssociations";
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

            if (studentSectionAssociation != null && studentSectionAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentSectionAssociation); // http body (model) parameter
            else
                postBody = studentSectionAssociation; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PoststudentSectionAssociation", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Replaces the resource at id and returns nothing, so failures show only as exceptions
        /// from ExceptionFactory.
        /// </summary>
        public void PutstudentSectionAssociation(string id, RalvoBexStudentSectionAssociation studentSectionAssociation, string ifMatch = null)
        {
            PutstudentSectionAssociationWithHttpInfo(id, studentSectionAssociation, ifMatch);
        }

        public async System.Threading.Tasks.Task PutstudentSectionAssociationAsync(string id, RalvoBexStudentSectionAssociation studentSectionAssociation, string ifMatch = null)
        {
            await PutstudentSectionAssociationAsyncWithHttpInfo(id, studentSectionAssociation, ifMatch);
        }

        /// <summary>
        /// Updates one resource with PUT: id fills the path, the model becomes the body, and an
        /// optional If-Match header makes the update conditional on the stored version. Data in the
        /// result is null.
        /// </summary>
        public ApiResponse<Object> PutstudentSectionAssociationWithHttpInfo(string id, RalvoBexStudentSectionAssociation studentSectionAssociation, string ifMatch = null)
        {
            // id is checked first and then the model, so when both are null the exception message
            // names id.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSectionAssociationsApi->PutstudentSectionAssociation");
            if (studentSectionAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentSectionAssociation' when calling StudentSectionAssociationsApi->PutstudentSectionAssociation");

            var path = "/ralvobex/studentSectionAssociations/{id}";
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

            // The path parameter, the body and If-Match each go into a separate collection, so
            // their order here does not change the request.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (studentSectionAssociation != null && studentSectionAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentSectionAssociation); // http body (model) parameter
            else
                postBody = studentSectionAssociation; // byte array
            // If-Match is added with Add, so DefaultHeader must not already hold an If-Match key.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // PUT to the item path with the serialized body and the id path parameter; there are
            // no query entries.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutstudentSectionAssociation", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async twin of the update; either required-argument check fails through the returned
        /// task.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutstudentSectionAssociationAsyncWithHttpInfo(string id, RalvoBexStudentSectionAssociation studentSectionAssociation, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSectionAssociationsApi->PutstudentSectionAssociation");
            if (studentSectionAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentSectionAssociation' when calling StudentSectionAssociationsApi->PutstudentSectionAssociation");

            var path = "/ralvobex/studentSectionAssociations/{id}";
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
            if (studentSectionAssociation != null && studentSectionAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentSectionAssociation); // http body (model) parameter
            else
                postBody = studentSectionAssociation; // byte array
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited PUT; ExceptionFactory runs after it completes, exactly as in the synchronous
            // form.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutstudentSectionAssociation", response);
                if (exception != null) throw exception;
            }

            // Returns status and headers only; Data is null because the update reply is not
            // deserialized.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
    }
}
