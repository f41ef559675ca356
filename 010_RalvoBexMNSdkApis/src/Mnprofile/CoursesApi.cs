/*
 * Wraps the course endpoints of a REST service in typed C# calls. These calls read a page of
 * courses, read one course by id, list deleted or key-changed course records, and create, replace
 * or delete a course. Each operation's WithHttpInfo method does the real work: it checks required
 * arguments, copies the default headers, adds Accept, optional query and header values and a
 * bearer token, and sends the request through Configuration.ApiClient. It then hands the response
 * to ExceptionFactory and wraps status, headers and any deserialized body in an ApiResponse. Plain
 * methods call their WithHttpInfo twin and keep only Data or nothing, and every async form mirrors
 * its sync twin but awaits CallApiAsync.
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
    /// Client for the courses endpoints (/ralvobex/courses). Every operation comes in four forms: plain and
    /// WithHttpInfo, each sync and async.
    /// </summary>
    public class CoursesApi : ICoursesApi, IApiAccessor
    {
        /// <summary>
        /// Builds a fresh Configuration that holds only the given base path, so this instance does
        /// not use Configuration.Default. Error mapping is set to the library's default factory
        /// through the property setter, which stores it without any check.
        /// </summary>
        public CoursesApi(String basePath)
        {
            this.Configuration = new Configuration { BasePath = basePath };
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// With no argument or null, falls back to Configuration.Default. A Configuration passed in
        /// is kept by reference, so headers or tokens changed on that object later show up in this
        /// client's requests.
        /// </summary>
        public CoursesApi(Configuration configuration = null)
        {
            this.Configuration = configuration ?? RalvoBex.MN.Sdk.Client.Configuration.Default;
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Reads the base URL from the RestClient inside Configuration.ApiClient instead of from a
        /// stored string, so it reports whatever that client was built with.
        /// </summary>
        public String GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Every request method reads this property afresh, several times per call. Replacing it
        /// between calls makes later requests use the new object's ApiClient, default headers and
        /// access token.
        /// </summary>
        public Configuration Configuration { get; set; }

        /// <summary>
        /// Backing field for ExceptionFactory. If it is set to null, error mapping is off, because
        /// every request method skips the factory when the property reads null.
        /// </summary>
        private RalvoBex.MN.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Hook that turns a raw response into an exception. Each request method calls it with an
        /// operation name and the response, throws any non-null result, and returns the response
        /// normally on null.
        /// </summary>
        public RalvoBex.MN.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // A delegate combined with += holds several targets, and invoking it yields only
                // the last target's return value. The getter therefore refuses such a value. The
                // setter accepts it, so the error surfaces on the next request, not at assignment.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Returns a read-only wrapper over Configuration.DefaultHeader, not a copy. Later changes
        /// made through AddDefaultHeader are visible through it, but callers cannot add or remove
        /// entries via the wrapper itself.
        /// </summary>
        public IDictionary<String, String> DefaultHeader()
        {
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Writes into the Configuration this instance holds. If other API objects share that
        /// Configuration object, they start sending the header too.
        /// </summary>
        public void AddDefaultHeader(string key, string value)
        {
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Sends the delete and discards the ApiResponse. Failure reaches the caller only as the
        /// missing-id ApiException or as an exception produced by ExceptionFactory.
        /// </summary>
        public void DeletecourseById(string id, string ifMatch = null)
        {
            DeletecourseByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Awaits the async WithHttpInfo form and drops its result. Exceptions from it surface when
        /// this task is awaited.
        /// </summary>
        public async System.Threading.Tasks.Task DeletecourseByIdAsync(string id, string ifMatch = null)
        {
            await DeletecourseByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Deletes the course at /ralvobex/courses/{id}. The response body is never read, so Data
        /// in the returned ApiResponse is always null and only the status code and headers come
        /// back.
        /// </summary>
        public ApiResponse<Object> DeletecourseByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // Rejected on the client before any request is built. The ApiException carries 400
            // even though nothing was sent.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CoursesApi->DeletecourseById");

            var path = "/ralvobex/courses/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Starts from a copy of the default headers, so headers added for this call never land
            // in Configuration.DefaultHeader. Dictionary.Add throws ArgumentException on a
            // duplicate key, so a default header already named Accept or If-Match makes the Add
            // calls below fail.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // Both selectors are offered only application/json. The content type is passed to
            // CallApi, and the Accept header is added only when SelectHeaderAccept returns
            // non-null.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Keyed by the name inside the {id} placeholder of path. The id is converted with
            // ParameterToString before it is stored.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Added only when ifMatch is non-null. Without it this method sends no If-Match of its
            // own, though one copied from the default headers would still go out.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The bearer token is set just above with the indexer, not Add, so it overwrites any
            // Authorization entry copied from the defaults. A null or empty AccessToken leaves
            // that entry untouched. CallApi's result is cast to IRestResponse, so any other return
            // type fails here with InvalidCastException.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            // The numeric HTTP status, for example 204 for HttpStatusCode.NoContent. It is kept in
            // the result whenever ExceptionFactory lets the response through.
            int statusCode = (int)response.StatusCode;

            // The property getter runs here and again on the next line, and each read repeats the
            // multicast check.
            if (ExceptionFactory != null)
            {
                // The operation name lets one shared factory tell calls apart. The sync and async
                // forms pass the same name.
                Exception exception = ExceptionFactory("DeletecourseById", response);
                if (exception != null) throw exception;
            }

            // ToDictionary throws ArgumentException if the response repeats a header name, since
            // each name must be a unique key. The null third argument becomes Data.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Builds and checks the same request as DeletecourseByIdWithHttpInfo but sends it with
        /// CallApiAsync. Because this is an async method, the missing-id ApiException is stored in
        /// the returned task and surfaces on await, not at the call.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeletecourseByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CoursesApi->DeletecourseById");

            var path = "/ralvobex/courses/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A new copy per call, as in the sync form, so overlapping calls on one instance never
            // share a header dictionary.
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

            // Awaited before the status is read. From here on the path matches the sync form,
            // including the IRestResponse cast and the factory check.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletecourseById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Returns only the deserialized list; status code and headers are dropped.
        /// </summary>
        public List<TrackedChangesRalvoBexCourseDelete> DeletesCourses(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return DeletesCoursesWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Awaits the async WithHttpInfo form and returns its Data.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCourseDelete>> DeletesCoursesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await DeletesCoursesAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Lists tracked delete records from /ralvobex/courses/deletes. No argument is required or
        /// checked on the client; a null argument is simply left out of the request.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexCourseDelete>> DeletesCoursesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/courses/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call copy of the defaults. The Snapshot-Identifier header added below uses Add,
            // so a default header with that name makes it throw.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Only null is skipped, so a zero value is still sent. With offset 0, limit 25 and the
            // rest null, the query holds just offset and limit, in that order. AddRange appends
            // every pair that ParameterToKeyValuePairs returns.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // Both change-version bounds are forwarded as given. Nothing here checks that
            // minChangeVersion is at most maxChangeVersion.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount is a nullable bool, so false is still sent; only null omits it.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot identifier travels as a header, not as a query value.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // A GET with no body. The query values go as a list of pairs, which allows repeated
            // names.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesCourses", response);
                if (exception != null) throw exception;
            }

            // Deserialize is asked for List<TrackedChangesRalvoBexCourseDelete> and its object
            // result is cast back. Another type makes the cast throw InvalidCastException, while a
            // null result passes through as null Data.
            return new ApiResponse<List<TrackedChangesRalvoBexCourseDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexCourseDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexCourseDelete>)));
        }

        /// <summary>
        /// Async twin of DeletesCoursesWithHttpInfo. It has the same optional parameters and builds
        /// the query in the same order, so equal arguments give equal requests.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCourseDelete>>> DeletesCoursesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/courses/deletes";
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

            // The only difference from the sync form is this awaited CallApiAsync call.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesCourses", response);
                if (exception != null) throw exception;
            }

            // Same deserialization and cast as the sync form, applied after the awaited response.
            return new ApiResponse<List<TrackedChangesRalvoBexCourseDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexCourseDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexCourseDelete>)));
        }

        /// <summary>
        /// Returns Data only. With every argument null, the request carries no filters and no
        /// paging values.
        /// </summary>
        public List<RalvoBexCourse> GetCourses(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string courseCode = null, int? educationOrganizationId = null, string courseDefinedByDescriptor = null, string courseTitle = null, string id = null, string snapshotIdentifier = null)
        {
            return GetCoursesWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, courseCode, educationOrganizationId, courseDefinedByDescriptor, courseTitle, id, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Awaits GetCoursesAsyncWithHttpInfo and returns its list.
        /// </summary>
        public async System.Threading.Tasks.Task<List<RalvoBexCourse>> GetCoursesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string courseCode = null, int? educationOrganizationId = null, string courseDefinedByDescriptor = null, string courseTitle = null, string id = null, string snapshotIdentifier = null)
        {
            return (await GetCoursesAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, courseCode, educationOrganizationId, courseDefinedByDescriptor, courseTitle, id, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Queries /ralvobex/courses with optional paging, change-version and field filters. The
        /// method never validates arguments, so any combination, including none, is sent as given.
        /// </summary>
        public ApiResponse<List<RalvoBexCourse>> GetCoursesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string courseCode = null, int? educationOrganizationId = null, string courseDefinedByDescriptor = null, string courseTitle = null, string id = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/courses";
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

            // Paging values are added first, then change versions and totalCount, then the field
            // filters, so the query list always has this order.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Each field filter follows the same rule: null omits it, and any other value goes to
            // ParameterToKeyValuePairs under the filter's own name.
            if (courseCode != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "courseCode", courseCode)); // query parameter
            // An int? filter, so a value such as 255901 is sent, while null sends nothing.
            if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (courseDefinedByDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "courseDefinedByDescriptor", courseDefinedByDescriptor)); // query parameter
            if (courseTitle != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "courseTitle", courseTitle)); // query parameter
            // On this list endpoint, id is just another query filter. GetCoursesById instead puts
            // the id into the path.
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // GET with only query and header values; postBody is null.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory gets the name GetCourses for both the sync and async forms.
                Exception exception = ExceptionFactory("GetCourses", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as a list of RalvoBexCourse and cast. Status and headers
            // are copied as in the other methods.
            return new ApiResponse<List<RalvoBexCourse>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexCourse>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexCourse>)));
        }

        /// <summary>
        /// Async twin of GetCoursesWithHttpInfo, with the same eleven optional parameters in the
        /// same order.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexCourse>>> GetCoursesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string courseCode = null, int? educationOrganizationId = null, string courseDefinedByDescriptor = null, string courseTitle = null, string id = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/courses";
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
            if (courseDefinedByDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "courseDefinedByDescriptor", courseDefinedByDescriptor)); // query parameter
            if (courseTitle != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "courseTitle", courseTitle)); // query parameter
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited, then handled exactly as in the sync form.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetCourses", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<RalvoBexCourse>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexCourse>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexCourse>)));
        }

        /// <summary>
        /// Returns only the course object from the WithHttpInfo call.
        /// </summary>
        public RalvoBexCourse GetCoursesById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return GetCoursesByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier).Data;
        }

        public async System.Threading.Tasks.Task<RalvoBexCourse> GetCoursesByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return (await GetCoursesByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Fetches one course from /ralvobex/courses/{id}, optionally sending If-None-Match and
        /// Snapshot-Identifier headers. The id is required and checked before anything else.
        /// </summary>
        public ApiResponse<RalvoBexCourse> GetCoursesByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CoursesApi->GetCoursesById");

            var path = "/ralvobex/courses/{id}";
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
            // If-None-Match is sent only when given, and it is added with Add, so a default header
            // of the same name makes this throw.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The id reaches the request only through pathParams; queryParams stays empty here.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetCoursesById", response);
                if (exception != null) throw exception;
            }

            // Deserialize is asked for a single RalvoBexCourse and its result is cast. Data is
            // whatever it produced for the status that ExceptionFactory let through.
            return new ApiResponse<RalvoBexCourse>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexCourse)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexCourse)));
        }

        /// <summary>
        /// Async twin of GetCoursesByIdWithHttpInfo. Its missing-id ApiException surfaces when the
        /// returned task is awaited.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexCourse>> GetCoursesByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CoursesApi->GetCoursesById");

            var path = "/ralvobex/courses/{id}";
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

            // Awaited before the status and the factory check, as in the other async forms.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetCoursesById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<RalvoBexCourse>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexCourse)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexCourse)));
        }

        /// <summary>
        /// Returns only the list of key-change records.
        /// </summary>
        public List<TrackedChangesRalvoBexCourseKeyChange> KeyChangesCourses(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return KeyChangesCoursesWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCourseKeyChange>> KeyChangesCoursesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await KeyChangesCoursesAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Uses the same parameters and query building as DeletesCoursesWithHttpInfo, but calls
        /// /ralvobex/courses/keyChanges and deserializes key-change records.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexCourseKeyChange>> KeyChangesCoursesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/courses/keyChanges";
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
            // Added after the query values, using Add like the other optional headers.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // GET with no body and no path values.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The name passed to the factory is KeyChangesCourses for both forms.
                Exception exception = ExceptionFactory("KeyChangesCourses", response);
                if (exception != null) throw exception;
            }

            // A result type other than List<TrackedChangesRalvoBexCourseKeyChange> makes this cast
            // throw, while null gives null Data.
            return new ApiResponse<List<TrackedChangesRalvoBexCourseKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexCourseKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexCourseKeyChange>)));
        }

        /// <summary>
        /// Async twin of KeyChangesCoursesWithHttpInfo, with the same query building.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCourseKeyChange>>> KeyChangesCoursesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/courses/keyChanges";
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

            // Awaited before any response handling.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesCourses", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexCourseKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexCourseKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexCourseKeyChange>)));
        }

        /// <summary>
        /// Discards the response, so success shows only as the absence of an exception.
        /// </summary>
        public void Postcourse(RalvoBexCourse course)
        {
            PostcourseWithHttpInfo(course);
        }

        /// <summary>
        /// Awaits the async WithHttpInfo form and drops its result.
        /// </summary>
        public async System.Threading.Tasks.Task PostcourseAsync(RalvoBexCourse course)
        {
            await PostcourseAsyncWithHttpInfo(course);
        }

        /// <summary>
        /// Creates a course by POSTing it to the collection path /ralvobex/courses. Data in the
        /// result is always null, so only the status code and headers come back.
        /// </summary>
        public ApiResponse<Object> PostcourseWithHttpInfo(RalvoBexCourse course)
        {
            // A null course is rejected before any header or body work.
            if (course == null)
                throw new ApiException(400, "Missing required parameter 'course' when calling CoursesApi->Postcourse");

            var path = "/ralvobex/courses";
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

            // The model is passed through ApiClient.Serialize, and that serialized result, not the
            // object itself, is the body handed to CallApi.
            if (course != null && course.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(course); // http body (model) parameter
            else
                postBody = course; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // POST with the serialized body and the content type picked above; no path or query
            // values are set.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The name passed to the factory is Postcourse for both forms.
                Exception exception = ExceptionFactory("Postcourse", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async twin of PostcourseWithHttpInfo. The null-course ApiException surfaces when the
        /// task is awaited.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostcourseAsyncWithHttpInfo(RalvoBexCourse course)
        {
            if (course == null)
                throw new ApiException(400, "Missing required parameter 'course' when calling CoursesApi->Postcourse");

            var path = "/ralvobex/courses";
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

            if (course != null && course.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(course); // http body (model) parameter
            else
                postBody = course; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited, then checked and wrapped as in the sync form.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("Postcourse", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Replaces the course with the given id; no result is returned.
        /// </summary>
        public void Putcourse(string id, RalvoBexCourse course, string ifMatch = null)
        {
            PutcourseWithHttpInfo(id, course, ifMatch);
        }

        public async System.Threading.Tasks.Task PutcourseAsync(string id, RalvoBexCourse course, string ifMatch = null)
        {
            await PutcourseAsyncWithHttpInfo(id, course, ifMatch);
        }

        /// <summary>
        /// Sends the course to /ralvobex/courses/{id} with PUT. Both id and course are required and
        /// checked in that order, so when both are null the message names id.
        /// </summary>
        public ApiResponse<Object> PutcourseWithHttpInfo(string id, RalvoBexCourse course, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CoursesApi->Putcourse");
            if (course == null)
                throw new ApiException(400, "Missing required parameter 'course' when calling CoursesApi->Putcourse");

            var path = "/ralvobex/courses/{id}";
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

            // The path id and the body are separate inputs, and nothing here compares the id with
            // the contents of course.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (course != null && course.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(course); // http body (model) parameter
            else
                postBody = course; // byte array
            // If-Match is optional. It is added after the body is set, which does not matter
            // because every part is handed to CallApi together.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // PUT carrying the path id, the serialized body and any optional headers.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("Putcourse", response);
                if (exception != null) throw exception;
            }

            // The response body is not read, so Data is always null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async twin of PutcourseWithHttpInfo. Its required-argument checks run in the same order,
        /// and their exceptions surface when the task is awaited.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutcourseAsyncWithHttpInfo(string id, RalvoBexCourse course, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CoursesApi->Putcourse");
            if (course == null)
                throw new ApiException(400, "Missing required parameter 'course' when calling CoursesApi->Putcourse");

            var path = "/ralvobex/courses/{id}";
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
            if (course != null && course.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(course); // http body (model) parameter
            else
                postBody = course; // byte array
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited, then passed through the factory and wrapped as in the sync form.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("Putcourse", response);
                if (exception != null) throw exception;
            }

            // Returns only the status and headers; Data is always null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
    }
}
