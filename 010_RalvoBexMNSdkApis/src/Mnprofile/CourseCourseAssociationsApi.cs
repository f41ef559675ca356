/*
 * Wraps the /MN/courseCourseAssociations REST resource: it lists items with paging and filters,
 * fetches, creates, replaces and deletes single items, and reads two change feeds (deletes and key
 * changes). The plain methods only forward to their WithHttpInfo counterparts, which do all the
 * work. Each of those checks its required arguments, copies the configured default headers, adds
 * Accept, path, query and header parameters and a bearer token, and sends the request through
 * Configuration.ApiClient. The raw response then goes to ExceptionFactory, which may turn it into
 * an exception, and finally the status, flattened headers and any deserialized body are wrapped in
 * an ApiResponse. All requests share one Configuration, which holds the default headers, access
 * token and ApiClient, and one ExceptionFactory.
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
    /// Client for the courseCourseAssociations endpoints (/MN/courseCourseAssociations). Every operation comes in four forms: plain and
    /// WithHttpInfo, each sync and async.
    /// </summary>
    public class CourseCourseAssociationsApi : ICourseCourseAssociationsApi, IApiAccessor
    {
        /// <summary>
        /// Creates a new Configuration whose only explicit setting is BasePath, so this instance
        /// gets its own Configuration object. Its default headers and access token are separate
        /// from those of API objects built through the other constructor.
        /// </summary>
        public CourseCourseAssociationsApi(String basePath)
        {
            // GetBasePath does not read this property back; it reports the URL held by
            // ApiClient.RestClient.
            this.Configuration = new Configuration { BasePath = basePath };
            // Replaces the field initializer's factory, which returns null for every response, so
            // by default responses are inspected by the library's default exception factory.
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Passing nothing or null selects Configuration.Default; any other API object holding that
        /// same Configuration object sees headers added here through AddDefaultHeader, and this
        /// object sees theirs.
        /// </summary>
        public CourseCourseAssociationsApi(Configuration configuration = null)
        {
            // The null-coalescing fallback means Configuration is non-null right after
            // construction, which every operation below relies on when it dereferences it.
            this.Configuration = configuration ?? RalvoBex.MN.Sdk.Client.Configuration.Default;
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Reports the base URL the REST client will actually use for requests.
        /// </summary>
        public String GetBasePath()
        {
            // Reads BaseUrl from the REST client inside Configuration.ApiClient, not from
            // Configuration.BasePath.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Every operation reads Configuration several times while building a request, once each
        /// for headers, ApiClient and AccessToken. Assigning a different Configuration therefore
        /// affects all later calls made through this instance.
        /// </summary>
        public Configuration Configuration { get; set; }

        /// <summary>
        /// The initializer returns null for any response, meaning never throw, but both
        /// constructors overwrite it before it can be used.
        /// </summary>
        private RalvoBex.MN.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Each operation consults this after its HTTP call, passing the operation name and the raw
        /// response. A non-null result is thrown, a null result lets the call return normally, and
        /// setting the property to null skips the check altogether.
        /// </summary>
        public RalvoBex.MN.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // Delegates combined with += list more than one entry in GetInvocationList; for
                // example, two handlers give Length 2, and the getter throws
                // InvalidOperationException. Because the operations read this property only after
                // CallApi returns, that exception reaches the caller after the request has already
                // been sent.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                // A single-target delegate or null is returned unchanged.
                return _exceptionFactory;
            }
            // The setter accepts any delegate, including a multicast one; the multicast check
            // happens only when the property is read.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Callers get a view they cannot add to; new defaults must go through AddDefaultHeader.
        /// </summary>
        public IDictionary<String, String> DefaultHeader()
        {
            // ReadOnlyDictionary wraps the dictionary instead of copying it, so headers added
            // later through AddDefaultHeader also appear in a view obtained earlier.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Affects every later request from any API object that holds the same Configuration
        /// object.
        /// </summary>
        public void AddDefaultHeader(string key, string value)
        {
            // The operations seed each request's headers from these defaults and then use Add for
            // Accept, If-Match, If-None-Match and Snapshot-Identifier. A default with one of those
            // exact names therefore makes the matching Add throw ArgumentException whenever that
            // header is added.
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Drops the status and headers; failures still reach the caller as exceptions from the
        /// argument check or from ExceptionFactory.
        /// </summary>
        public void DeletecourseCourseAssociationById(string id, string ifMatch = null)
        {
            // Runs synchronously, so the calling thread blocks until the DELETE completes.
            DeletecourseCourseAssociationByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Awaits the async WithHttpInfo variant and discards its ApiResponse; exceptions surface
        /// through the returned Task.
        /// </summary>
        public async System.Threading.Tasks.Task DeletecourseCourseAssociationByIdAsync(string id, string ifMatch = null)
        {
            await DeletecourseCourseAssociationByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Sends DELETE to the item path. When ifMatch is given it becomes the If-Match header, so
        /// the server can refuse the delete if its current entity tag differs, as in a standard
        /// HTTP conditional request. Returns the status and headers with null Data.
        /// </summary>
        public ApiResponse<Object> DeletecourseCourseAssociationByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // The check runs before any header or network work, so a null id sends no request; the
            // 400 is set here, not received from a server.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CourseCourseAssociationsApi->DeletecourseCourseAssociationById");

            // {id} is a placeholder; the pathParams entry keyed "id" below supplies its value, so
            // the key must match the placeholder's spelling.
            var path = "/MN/courseCourseAssociations/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copying the defaults keeps per-request additions such as Accept, If-Match and
            // Authorization out of Configuration.DefaultHeader.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // The content type is chosen from the single offered type and handed to CallApi; for
            // DELETE no body is sent, because postBody stays null.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            // When SelectHeaderAccept returns null, no Accept header is added; otherwise Add
            // requires that the defaults contain no Accept key.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            // Guards the Add so that a null selection leaves Accept to whatever CallApi or the
            // defaults provide.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The text from ParameterToString is stored under "id". An empty string passes the
            // null check above and is still sent, producing an empty path segment.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // A null ifMatch sends an unconditional delete; a non-null one is added with Add,
            // which throws if the defaults already hold If-Match.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // At this point headerParams holds the defaults, Accept, any conditional header, and
            // Authorization when AccessToken is non-empty. Authorization is set with the indexer,
            // so it replaces a default of the same name, while an empty token leaves any default
            // Authorization in place.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            // Casts the HttpStatusCode enum to its number; for example, NoContent becomes 204.
            int statusCode = (int)response.StatusCode;

            // This method treats no status code as an error itself; the factory decides. With the
            // factory set to null, every status, including 4xx and 5xx, returns normally.
            if (ExceptionFactory != null)
            {
                // The operation name is passed so that the factory can say which call failed.
                Exception exception = ExceptionFactory("DeletecourseCourseAssociationById", response);
                // Only a non-null result is thrown; returning null from the factory means the
                // response is accepted.
                if (exception != null) throw exception;
            }

            // Response headers are flattened by name, with each value reduced to its ToString
            // text. ToDictionary throws ArgumentException if two headers share a name. Data is
            // null because this call reads no body.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async twin of the method above: it builds the identical request and awaits CallApiAsync
        /// instead, so a change to either version should be made in both.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeletecourseCourseAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            // Same local argument check as the sync version; it throws before the method's first
            // await.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CourseCourseAssociationsApi->DeletecourseCourseAssociationById");

            var path = "/MN/courseCourseAssociations/{id}";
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

            // Awaiting here frees the calling thread during I/O; everything after this line
            // matches the sync version.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            // Same rule as the sync version: the factory alone decides whether the status is an
            // error.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletecourseCourseAssociationById", response);
                if (exception != null) throw exception;
            }

            // Same header flattening as the sync version, with the same behaviour on duplicate
            // names.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Returns only the deserialized list; use the WithHttpInfo variant when the status or
        /// headers are needed, for example a total count sent back in a header.
        /// </summary>
        public List<TrackedChangesMnCourseCourseAssociationDelete> DeletesCourseCourseAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // Data may be null when the body deserializes to nothing.
            return DeletesCourseCourseAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Async wrapper; the await is inside the parentheses so that .Data is read from the
        /// completed ApiResponse rather than from the Task.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesMnCourseCourseAssociationDelete>> DeletesCourseCourseAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await DeletesCourseCourseAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Reads the deletes change feed with GET. It has no required parameters, so no argument
        /// check comes before the request.
        /// </summary>
        public ApiResponse<List<TrackedChangesMnCourseCourseAssociationDelete>> DeletesCourseCourseAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // The path has no placeholders, so pathParams stays empty.
            var path = "/MN/courseCourseAssociations/deletes";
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

            // Each query parameter is added only when it is non-null, which leaves the server's
            // default in force otherwise. For example, offset 100 and limit 25 with all others
            // null produce two query entries, offset and then limit, in the order of these lines.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The change-version bounds are sent exactly as given; this method does not compare
            // them, and the server judges their range.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // A nullable bool distinguishes three cases: null omits the parameter, while false and
            // true are both sent.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Snapshot-Identifier travels as a header, not as a query parameter, and Add throws if
            // the defaults already define it.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // GET with a null body; all filters travel in queryParams.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name identifies this feed to the factory.
                Exception exception = ExceptionFactory("DeletesCourseCourseAssociations", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized into a list of delete-tracking records; a null result
            // passes through as null Data.
            return new ApiResponse<List<TrackedChangesMnCourseCourseAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesMnCourseCourseAssociationDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesMnCourseCourseAssociationDelete>)));
        }

        /// <summary>
        /// Async twin of the deletes feed, with identical query building; keep the two in step.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesMnCourseCourseAssociationDelete>>> DeletesCourseCourseAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/MN/courseCourseAssociations/deletes";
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

            // Awaits the same GET that the sync version sends.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesCourseCourseAssociations", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesMnCourseCourseAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesMnCourseCourseAssociationDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesMnCourseCourseAssociationDelete>)));
        }

        /// <summary>
        /// Returns only the deserialized list of associations; every filter is optional.
        /// </summary>
        public List<MnCourseCourseAssociation> GetCourseCourseAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string courseCode = null, int? educationOrganizationId = null, string toCourseCode = null, int? toCourseEducationOrganizationId = null, string id = null, string snapshotIdentifier = null)
        {
            // The eleven arguments are forwarded positionally, so their order here must match the
            // WithHttpInfo signature.
            return GetCourseCourseAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, courseCode, educationOrganizationId, toCourseCode, toCourseEducationOrganizationId, id, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Async wrapper over the list call; .Data is read after the await completes.
        /// </summary>
        public async System.Threading.Tasks.Task<List<MnCourseCourseAssociation>> GetCourseCourseAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string courseCode = null, int? educationOrganizationId = null, string toCourseCode = null, int? toCourseEducationOrganizationId = null, string id = null, string snapshotIdentifier = null)
        {
            return (await GetCourseCourseAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, courseCode, educationOrganizationId, toCourseCode, toCourseEducationOrganizationId, id, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Uses the same paging and change-version parameters as the change feeds, plus courseCode,
        /// educationOrganizationId, toCourseCode, toCourseEducationOrganizationId and id as
        /// filters. Here id is a query filter, whereas GetCourseCourseAssociationsById places it in
        /// the path.
        /// </summary>
        public ApiResponse<List<MnCourseCourseAssociation>> GetCourseCourseAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string courseCode = null, int? educationOrganizationId = null, string toCourseCode = null, int? toCourseEducationOrganizationId = null, string id = null, string snapshotIdentifier = null)
        {

            // This collection path is the same one that PostcourseCourseAssociation posts to.
            var path = "/MN/courseCourseAssociations";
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

            // The null test checks presence, not value: offset 0 is non-null and is sent, while an
            // omitted offset is not.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // An empty courseCode is non-null, so it is still sent as a filter value.
            if (courseCode != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "courseCode", courseCode)); // query parameter
            if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (toCourseCode != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "toCourseCode", toCourseCode)); // query parameter
            if (toCourseEducationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "toCourseEducationOrganizationId", toCourseEducationOrganizationId)); // query parameter
            // In this call id narrows the list instead of addressing one item.
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // Snapshot-Identifier is added as a header, after all the query filters.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // GET with every supplied filter in queryParams and no body.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetCourseCourseAssociations", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized into a list of MnCourseCourseAssociation; a null result
            // becomes null Data.
            return new ApiResponse<List<MnCourseCourseAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<MnCourseCourseAssociation>)this.Configuration.ApiClient.Deserialize(response, typeof(List<MnCourseCourseAssociation>)));
        }

        /// <summary>
        /// Async twin of the list call, with the same eleven parameters in the same order.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<MnCourseCourseAssociation>>> GetCourseCourseAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string courseCode = null, int? educationOrganizationId = null, string toCourseCode = null, int? toCourseEducationOrganizationId = null, string id = null, string snapshotIdentifier = null)
        {

            var path = "/MN/courseCourseAssociations";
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
            if (courseCode != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "courseCode", courseCode)); // query parameter
            if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (toCourseCode != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "toCourseCode", toCourseCode)); // query parameter
            if (toCourseEducationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "toCourseEducationOrganizationId", toCourseEducationOrganizationId)); // query parameter
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited counterpart of the sync GET; the rest of the method mirrors the sync
            // version.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetCourseCourseAssociations", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<MnCourseCourseAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<MnCourseCourseAssociation>)this.Configuration.ApiClient.Deserialize(response, typeof(List<MnCourseCourseAssociation>)));
        }

        /// <summary>
        /// Returns just the single deserialized item.
        /// </summary>
        public MnCourseCourseAssociation GetCourseCourseAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return GetCourseCourseAssociationsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Async wrapper; the parentheses around the await make .Data read from the completed
        /// response.
        /// </summary>
        public async System.Threading.Tasks.Task<MnCourseCourseAssociation> GetCourseCourseAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return (await GetCourseCourseAssociationsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Fetches one item by id. ifNoneMatch becomes If-None-Match, with which an HTTP server may
        /// answer 304 Not Modified when its entity tag still matches.
        /// </summary>
        public ApiResponse<MnCourseCourseAssociation> GetCourseCourseAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // The required id is checked before any header or network work.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CourseCourseAssociationsApi->GetCourseCourseAssociationsById");

            // This is the same item path that delete and put use; the "id" entry below fills the
            // placeholder.
            var path = "/MN/courseCourseAssociations/{id}";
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
            // Add throws ArgumentException if the defaults already contain If-None-Match.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // The conditional header and the snapshot header can both be sent on the same request.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetCourseCourseAssociationsById", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized into a single MnCourseCourseAssociation.
            return new ApiResponse<MnCourseCourseAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (MnCourseCourseAssociation)this.Configuration.ApiClient.Deserialize(response, typeof(MnCourseCourseAssociation)));
        }

        /// <summary>
        /// Async twin of the fetch by id; keep its argument check and headers in step with the sync
        /// version.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<MnCourseCourseAssociation>> GetCourseCourseAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CourseCourseAssociationsApi->GetCourseCourseAssociationsById");

            var path = "/MN/courseCourseAssociations/{id}";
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

            // Awaits the same GET that the sync version sends.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetCourseCourseAssociationsById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<MnCourseCourseAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (MnCourseCourseAssociation)this.Configuration.ApiClient.Deserialize(response, typeof(MnCourseCourseAssociation)));
        }

        /// <summary>
        /// Returns only the deserialized key-change records.
        /// </summary>
        public List<TrackedChangesMnCourseCourseAssociationKeyChange> KeyChangesCourseCourseAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return KeyChangesCourseCourseAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Async wrapper reading .Data from the awaited response.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesMnCourseCourseAssociationKeyChange>> KeyChangesCourseCourseAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await KeyChangesCourseCourseAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Has the same parameters and request shape as the deletes feed; only the path and the
        /// result type differ.
        /// </summary>
        public ApiResponse<List<TrackedChangesMnCourseCourseAssociationKeyChange>> KeyChangesCourseCourseAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // The keyChanges path has no placeholders, so pathParams stays empty.
            var path = "/MN/courseCourseAssociations/keyChanges";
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

            // As in the other feeds, only non-null paging and version values become query entries.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Header parameter, added with Add and so subject to the same duplicate-key rule as
            // the defaults.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesCourseCourseAssociations", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized into a list of key-change records.
            return new ApiResponse<List<TrackedChangesMnCourseCourseAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesMnCourseCourseAssociationKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesMnCourseCourseAssociationKeyChange>)));
        }

        /// <summary>
        /// Async twin of the key-change feed.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesMnCourseCourseAssociationKeyChange>>> KeyChangesCourseCourseAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/MN/courseCourseAssociations/keyChanges";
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

            // Awaited counterpart of the sync GET.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesCourseCourseAssociations", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesMnCourseCourseAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesMnCourseCourseAssociationKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesMnCourseCourseAssociationKeyChange>)));
        }

        /// <summary>
        /// Drops the status and headers of the create; errors still surface as exceptions.
        /// </summary>
        public void PostcourseCourseAssociation(MnCourseCourseAssociation courseCourseAssociation)
        {
            PostcourseCourseAssociationWithHttpInfo(courseCourseAssociation);
        }

        /// <summary>
        /// Async wrapper; the ApiResponse is discarded once the await completes.
        /// </summary>
        public async System.Threading.Tasks.Task PostcourseCourseAssociationAsync(MnCourseCourseAssociation courseCourseAssociation)
        {
            await PostcourseCourseAssociationAsyncWithHttpInfo(courseCourseAssociation);
        }

        /// <summary>
        /// Creates an item by POSTing the serialized model to the collection path. Only the status
        /// and headers come back, and any response body is left unread.
        /// </summary>
        public ApiResponse<Object> PostcourseCourseAssociationWithHttpInfo(MnCourseCourseAssociation courseCourseAssociation)
        {
            // A null model is rejected locally with a 400 before serialization or sending.
            if (courseCourseAssociation == null)
                throw new ApiException(400, "Missing required parameter 'courseCourseAssociation' when calling CourseCourseAssociationsApi->PostcourseCourseAssociation");

            // The collection path, shared with the list call.
            var path = "/MN/courseCourseAssociations";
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

            // Because of the null check above, the first condition is always true here; the model
            // is serialized by ApiClient.Serialize into postBody.
            if (courseCourseAssociation != null && courseCourseAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(courseCourseAssociation); // http body (model) parameter
            else
                postBody = courseCourseAssociation; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // POST with the serialized body; the content type selected above is passed alongside
            // it to CallApi.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostcourseCourseAssociation", response);
                if (exception != null) throw exception;
            }

            // Data is null; the caller gets only the status and the flattened headers.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async twin of the create, with the same checks and body serialization.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostcourseCourseAssociationAsyncWithHttpInfo(MnCourseCourseAssociation courseCourseAssociation)
        {
            if (courseCourseAssociation == null)
                throw new ApiException(400, "Missing required parameter 'courseCourseAssociation' when calling CourseCourseAssociationsApi->PostcourseCourseAssociation");

            var path = "/MN/courseCourseAssociations";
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

            if (courseCourseAssociation != null && courseCourseAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(courseCourseAssociation); // http body (model) parameter
            else
                postBody = courseCourseAssociation; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited counterpart of the sync POST.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostcourseCourseAssociation", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Drops the status and headers of the replace.
        /// </summary>
        public void PutcourseCourseAssociation(string id, MnCourseCourseAssociation courseCourseAssociation, string ifMatch = null)
        {
            PutcourseCourseAssociationWithHttpInfo(id, courseCourseAssociation, ifMatch);
        }

        public async System.Threading.Tasks.Task PutcourseCourseAssociationAsync(string id, MnCourseCourseAssociation courseCourseAssociation, string ifMatch = null)
        {
            await PutcourseCourseAssociationAsyncWithHttpInfo(id, courseCourseAssociation, ifMatch);
        }

        /// <summary>
        /// Replaces an item with PUT: id goes in the path, the serialized model in the body, and an
        /// optional If-Match header lets the server reject the write if its entity tag has changed.
        /// </summary>
        public ApiResponse<Object> PutcourseCourseAssociationWithHttpInfo(string id, MnCourseCourseAssociation courseCourseAssociation, string ifMatch = null)
        {
            // id is checked first, so a call with both arguments null reports the missing id.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CourseCourseAssociationsApi->PutcourseCourseAssociation");
            // The second required check, on the body model.
            if (courseCourseAssociation == null)
                throw new ApiException(400, "Missing required parameter 'courseCourseAssociation' when calling CourseCourseAssociationsApi->PutcourseCourseAssociation");

            var path = "/MN/courseCourseAssociations/{id}";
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

            // Fills the {id} placeholder in the item path.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The null check above makes the first condition always true here; the model is
            // serialized into the request body.
            if (courseCourseAssociation != null && courseCourseAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(courseCourseAssociation); // http body (model) parameter
            else
                postBody = courseCourseAssociation; // byte array
            // A null ifMatch sends an unconditional replace; a non-null one is added with Add,
            // which throws if the defaults already hold If-Match.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // PUT carrying both the path id and the serialized body.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutcourseCourseAssociation", response);
                if (exception != null) throw exception;
            }

            // Data is null, as for the other write operations.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async twin of the replace, with the same two required-argument checks in the same order.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutcourseCourseAssociationAsyncWithHttpInfo(string id, MnCourseCourseAssociation courseCourseAssociation, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CourseCourseAssociationsApi->PutcourseCourseAssociation");
            if (courseCourseAssociation == null)
                throw new ApiException(400, "Missing required parameter 'courseCourseAssociation' when calling CourseCourseAssociationsApi->PutcourseCourseAssociation");

            var path = "/MN/courseCourseAssociations/{id}";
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
            if (courseCourseAssociation != null && courseCourseAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(courseCourseAssociation); // http body (model) parameter
            else
                postBody = courseCourseAssociation; // byte array
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited counterpart of the sync PUT.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutcourseCourseAssociation", response);
                if (exception != null) throw exception;
            }

            // Same header flattening, with Data left null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
    }
}
