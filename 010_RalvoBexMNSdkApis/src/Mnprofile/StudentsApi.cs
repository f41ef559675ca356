/*
 * Wraps the students resource of an HTTP API in C# methods that build a request, send it through
 * the ApiClient held by a Configuration, and turn the RestSharp response into typed results. Every
 * WithHttpInfo method follows the same pipeline: check required arguments, copy the default
 * headers, add Accept, query, path, header and body values, attach a bearer token when one is set,
 * call CallApi or CallApiAsync, hand the response to ExceptionFactory, then wrap status code,
 * headers and data in an ApiResponse. The plain methods only unwrap Data or discard the result.
 * Configuration is the shared state; its ApiClient, DefaultHeader and AccessToken are read on
 * every call, so changes to it reach later requests from any accessor holding the same instance.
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
    /// Client for the students endpoints (/ralvobex/students). Every operation comes in four forms: plain and
    /// WithHttpInfo, each sync and async.
    /// </summary>
    public class StudentsApi : IStudentsApi, IApiAccessor
    {
        /// <summary>
        /// Creates a new Configuration with BasePath taken from the argument instead of reusing
        /// Configuration.Default, so header and token changes made on it stay with this accessor
        /// unless the instance is handed elsewhere.
        /// </summary>
        public StudentsApi(String basePath)
        {
            this.Configuration = new Configuration { BasePath = basePath };
            // Replaces the null-returning field initializer, so after construction each response
            // is passed to the library's default factory before the method returns.
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// With no argument or null, the accessor reads the static Configuration.Default; when
        /// several accessors get the same instance that way, a header or token set through one is
        /// used by all of them. Passing an explicit instance keeps this accessor separate.
        /// </summary>
        public StudentsApi(Configuration configuration = null)
        {
            this.Configuration = configuration ?? RalvoBex.MN.Sdk.Client.Configuration.Default;
            // Same default factory as the other constructor; callers can replace or clear it
            // afterwards through the ExceptionFactory property.
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Reports the address the RestClient actually holds, read from
        /// ApiClient.RestClient.BaseUrl rather than from Configuration.BasePath, so it shows what
        /// requests will really use.
        /// </summary>
        public String GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// The public setter lets a caller swap the whole configuration; each request method reads
        /// this property afresh for client, headers and token, so a swap affects the next request
        /// that is built.
        /// </summary>
        public Configuration Configuration { get; set; }

        /// <summary>
        /// Placeholder that returns null for every response, which the request methods treat as no
        /// error; both constructors overwrite it before any request can run.
        /// </summary>
        private RalvoBex.MN.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Request methods read this property twice per call, once in the null test and once to
        /// invoke it. Setting it to null turns the post-response check off, and the response is
        /// then wrapped and returned whatever its status code.
        /// </summary>
        public RalvoBex.MN.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // Only single-target delegates pass: combining two handlers, for example factoryA
                // + factoryB, gives an invocation list of length 2 and this getter throws
                // InvalidOperationException. Because the getter is read after the HTTP call
                // returns, the request has already been sent when that exception appears.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                return _exceptionFactory;
            }
            // The setter stores any value, null and multicast delegates included; the multicast
            // check runs only when the property is read.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Wraps Configuration.DefaultHeader in a ReadOnlyDictionary view rather than copying it,
        /// so the result cannot be edited but still shows later changes made to the underlying
        /// dictionary.
        /// </summary>
        public IDictionary<String, String> DefaultHeader()
        {
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Forwards to Configuration.AddDefaultHeader; because each request method copies
        /// Configuration.DefaultHeader when it starts, a header stored there goes out on every
        /// later request using this Configuration, including those of other accessors sharing it.
        /// </summary>
        public void AddDefaultHeader(string key, string value)
        {
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Returns only the deserialized list and drops status code and headers; use
        /// DeletesStudentsWithHttpInfo when those are needed. Every argument is optional and left
        /// out of the request when null.
        /// </summary>
        public List<TrackedChangesRalvoBexStudentDelete> DeletesStudents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return DeletesStudentsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Async form of DeletesStudents; exceptions from the null checks, the call or
        /// ExceptionFactory surface at the await, and only Data is kept.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentDelete>> DeletesStudentsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await DeletesStudentsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Issues GET /ralvobex/students/deletes. Paging and change-version filters go in the query
        /// string and Snapshot-Identifier in a header; there is no path parameter and no body, so
        /// pathParams, formParams and fileParams stay empty and postBody stays null.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexStudentDelete>> DeletesStudentsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/students/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Starts from a fresh copy of the configured default headers, so the Accept,
            // Snapshot-Identifier and Authorization entries added below stay local to this request
            // and never land in Configuration.DefaultHeader.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // Both selections are offered only application/json; the content type is still passed
            // to CallApi although this GET has no body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            // A null Accept choice leaves the header out. Because Add is used, a default header
            // keyed exactly Accept makes Dictionary.Add throw ArgumentException before anything is
            // sent.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Each filter is added only when it has a value, and only null is skipped: offset 0
            // and totalCount false are still sent. With offset 20, limit 10 and the rest null, the
            // query gets pairs for offset and limit only, in that order.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // minChangeVersion and maxChangeVersion are independent; either can be sent alone, and
            // both go to the server exactly as given.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Snapshot-Identifier travels as a header, not a query parameter; Add throws
            // ArgumentException if the default headers already hold that exact key.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The bearer header above is set through the indexer, so it replaces any default
            // Authorization entry instead of throwing; token abc gives Bearer abc, and a null or
            // empty AccessToken adds nothing and keeps any default. This call blocks the thread
            // until the response arrives.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            // Converts the HttpStatusCode enum to its number, for example HttpStatusCode.OK to 200
            // and NotFound to 404.
            int statusCode = (int)response.StatusCode;

            // The factory gets the operation name and the raw response; a non-null result is
            // thrown, while null lets the method go on, so any status the factory accepts reaches
            // the caller as an ordinary ApiResponse.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesStudents", response);
                if (exception != null) throw exception;
            }

            // Response headers become a name-to-string dictionary, and ToDictionary throws
            // ArgumentException if two headers share the exact same name. The body is deserialized
            // as the list type and cast; a null from Deserialize passes the cast and becomes null
            // Data.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentDelete>)));
        }

        /// <summary>
        /// Same request as DeletesStudentsWithHttpInfo, sent through CallApiAsync; the building
        /// steps before the await run synchronously on the caller's thread.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentDelete>>> DeletesStudentsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/students/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copied per call here too, so concurrent async requests on one accessor never share a
            // header dictionary.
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

            // Awaiting frees the thread while the request is in flight; ExceptionFactory is read
            // only after the await, so a factory swapped during the wait is the one applied.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name matches the sync form, so a factory cannot tell sync and
                // async calls apart by name.
                Exception exception = ExceptionFactory("DeletesStudents", response);
                if (exception != null) throw exception;
            }

            // Built exactly as in the sync form: status number, header dictionary, deserialized
            // list.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentDelete>)));
        }

        /// <summary>
        /// Void wrapper; the ApiResponse from the WithHttpInfo call, whose Data is always null, is
        /// discarded. Errors reach the caller only as exceptions, from the id check or from
        /// ExceptionFactory.
        /// </summary>
        public void DeletestudentById(string id, string ifMatch = null)
        {
            DeletestudentByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Awaits the async WithHttpInfo form and drops its result.
        /// </summary>
        public async System.Threading.Tasks.Task DeletestudentByIdAsync(string id, string ifMatch = null)
        {
            await DeletestudentByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Issues DELETE /ralvobex/students/{id}. A null id is rejected with ApiException 400
        /// before any header or request is built; an empty string is not rejected here.
        /// </summary>
        public ApiResponse<object> DeletestudentByIdWithHttpInfo(string id, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentsApi->DeletestudentById");

            // The {id} placeholder is paired with the id key added to pathParams below; rename
            // both together or the value is not matched to the segment.
            var path = "/ralvobex/students/{id}";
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

            // The id is turned into text by ParameterToString and filed under the key that matches
            // the placeholder.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only when given; under standard HTTP conditional requests the
            // server is to carry out the delete only when the resource's current ETag matches,
            // otherwise answering 412 Precondition Failed.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // DELETE with a null body; query, form and file collections are empty.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletestudentById", response);
                if (exception != null) throw exception;
            }

            // Data is set to null without calling Deserialize, so any response body is ignored and
            // callers see only status code and headers.
            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async DELETE. Since the method is async, the null-id ApiException is not thrown at the
        /// call site; it is stored in the returned Task and raised when that Task is awaited.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<object>> DeletestudentByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentsApi->DeletestudentById");

            var path = "/ralvobex/students/{id}";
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

            // Same path-parameter step as the sync form; the placeholder and key must stay in step
            // here as well.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited DELETE; ExceptionFactory is consulted only once the response is back.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletestudentById", response);
                if (exception != null) throw exception;
            }

            // As in the sync form, the body is never read and Data stays null.
            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Searches students; all fourteen parameters are optional, and with every one null the
        /// request is a bare GET /ralvobex/students with no query parameters and no
        /// Snapshot-Identifier header. Only the list is returned.
        /// </summary>
        public List<RalvoBexStudent> GetStudents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string studentUniqueId = null, string birthSexDescriptor = null, System.DateTime? birthDate = null, string firstName = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string middleName = null, string snapshotIdentifier = null)
        {
            return GetStudentsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, studentUniqueId, birthSexDescriptor, birthDate, firstName, generationCodeSuffix, id, lastSurname, middleName, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Async search; returns only Data once the awaited call completes.
        /// </summary>
        public async System.Threading.Tasks.Task<List<RalvoBexStudent>> GetStudentsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string studentUniqueId = null, string birthSexDescriptor = null, System.DateTime? birthDate = null, string firstName = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string middleName = null, string snapshotIdentifier = null)
        {
            return (await GetStudentsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, studentUniqueId, birthSexDescriptor, birthDate, firstName, generationCodeSuffix, id, lastSurname, middleName, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Builds GET /ralvobex/students with up to thirteen query filters plus the
        /// Snapshot-Identifier header; unlike GetStudentsById, id here is an optional query filter
        /// rather than a required path segment.
        /// </summary>
        public ApiResponse<List<RalvoBexStudent>> GetStudentsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string studentUniqueId = null, string birthSexDescriptor = null, System.DateTime? birthDate = null, string firstName = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string middleName = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/students";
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

            // Filters are appended in this fixed order whatever the caller's argument order, so
            // offset 10, limit 5 and lastSurname Lee give offset, limit and lastSurname pairs in
            // that order; unset filters add nothing.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The name and identity filters below are plain strings passed to the server as given;
            // an empty string is not null and is therefore still sent.
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (birthSexDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "birthSexDescriptor", birthSexDescriptor)); // query parameter
            // birthDate is a DateTime? and is written as text inside ParameterToKeyValuePairs, not
            // here, so its wire format is decided by that method.
            if (birthDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "birthDate", birthDate)); // query parameter
            if (firstName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "firstName", firstName)); // query parameter
            if (generationCodeSuffix != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "generationCodeSuffix", generationCodeSuffix)); // query parameter
            // Here id is one more query filter next to the others, not the path segment used by
            // GetStudentsById.
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (lastSurname != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "lastSurname", lastSurname)); // query parameter
            if (middleName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "middleName", middleName)); // query parameter
            // The only header parameter of the search; a default header keyed exactly
            // Snapshot-Identifier makes Add throw ArgumentException.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Blocking GET with no body; the filters travel only in the query list.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudents", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as a list of RalvoBexStudent and cast; a null from
            // Deserialize becomes null Data rather than an empty list.
            return new ApiResponse<List<RalvoBexStudent>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudent>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudent>)));
        }

        /// <summary>
        /// Async search; the argument order matches the sync form, so callers can switch between
        /// them without reordering.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudent>>> GetStudentsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string studentUniqueId = null, string birthSexDescriptor = null, System.DateTime? birthDate = null, string firstName = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string middleName = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/students";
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
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (birthSexDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "birthSexDescriptor", birthSexDescriptor)); // query parameter
            if (birthDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "birthDate", birthDate)); // query parameter
            if (firstName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "firstName", firstName)); // query parameter
            if (generationCodeSuffix != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "generationCodeSuffix", generationCodeSuffix)); // query parameter
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (lastSurname != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "lastSurname", lastSurname)); // query parameter
            if (middleName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "middleName", middleName)); // query parameter
            // Header step identical to the sync form; every filter above it is a query pair.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited GET; the filter-building work above has already run on the caller's thread.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudents", response);
                if (exception != null) throw exception;
            }

            // Same wrapping as the sync search.
            return new ApiResponse<List<RalvoBexStudent>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudent>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudent>)));
        }

        /// <summary>
        /// Fetches one student by id and returns only the model; use GetStudentsByIdWithHttpInfo to
        /// see the status code, for example to tell a 304 from a 200 when If-None-Match is sent.
        /// </summary>
        public RalvoBexStudent GetStudentsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return GetStudentsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier).Data;
        }

        public async System.Threading.Tasks.Task<RalvoBexStudent> GetStudentsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return (await GetStudentsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Issues GET /ralvobex/students/{id}; a null id throws ApiException 400 before anything is
        /// built or sent.
        /// </summary>
        public ApiResponse<RalvoBexStudent> GetStudentsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentsApi->GetStudentsById");

            var path = "/ralvobex/students/{id}";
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

            // The id fills the {id} segment of the path, so it is required here, unlike the
            // optional id filter of GetStudents.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match makes this a conditional GET in standard HTTP: when the value matches
            // the current ETag the server may reply 304 Not Modified with no body, and what
            // Deserialize returns then is decided by ApiClient.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Both optional headers use Add, so either throws ArgumentException if the default
            // headers already hold that exact key.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Blocking GET with no body and no query parameters.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentsById", response);
                if (exception != null) throw exception;
            }

            // Single-object form of the deserialize-and-cast step; a null from Deserialize becomes
            // null Data.
            return new ApiResponse<RalvoBexStudent>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudent)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudent)));
        }

        /// <summary>
        /// Async single fetch; the null-id check below faults the returned Task rather than
        /// throwing at the call.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexStudent>> GetStudentsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentsApi->GetStudentsById");

            var path = "/ralvobex/students/{id}";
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

            // Awaited GET; headers were fully assembled before the await.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentsById", response);
                if (exception != null) throw exception;
            }

            // Same wrapping as the sync form, with the single RalvoBexStudent type.
            return new ApiResponse<RalvoBexStudent>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudent)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudent)));
        }

        /// <summary>
        /// Returns the key-change list only; it takes the same parameters as DeletesStudents but
        /// reads a different path and result type.
        /// </summary>
        public List<TrackedChangesRalvoBexStudentKeyChange> KeyChangesStudents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return KeyChangesStudentsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentKeyChange>> KeyChangesStudentsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await KeyChangesStudentsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Issues GET /ralvobex/students/keyChanges, built exactly like the deletes request: the
        /// same five query parameters in the same order and the same optional Snapshot-Identifier
        /// header.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexStudentKeyChange>> KeyChangesStudentsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/students/keyChanges";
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

            // As elsewhere, only null is skipped, so 0 and false are sent explicitly.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Blocking GET; the response is checked by ExceptionFactory under the name
            // KeyChangesStudents.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesStudents", response);
                if (exception != null) throw exception;
            }

            // Deserialized as a list of key-change records; a null from Deserialize becomes null
            // Data.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentKeyChange>)));
        }

        /// <summary>
        /// Async key-change read; it differs from the sync form only in awaiting CallApiAsync.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentKeyChange>>> KeyChangesStudentsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/students/keyChanges";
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

            // Awaited GET; ExceptionFactory is read after the await.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesStudents", response);
                if (exception != null) throw exception;
            }

            // Same wrapping as the sync form.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentKeyChange>)));
        }

        /// <summary>
        /// Void wrapper over PoststudentWithHttpInfo; errors surface only as exceptions and the
        /// null-Data result is dropped.
        /// </summary>
        public void Poststudent(RalvoBexStudent student)
        {
            PoststudentWithHttpInfo(student);
        }

        /// <summary>
        /// Awaits the async WithHttpInfo form and drops its result.
        /// </summary>
        public async System.Threading.Tasks.Task PoststudentAsync(RalvoBexStudent student)
        {
            await PoststudentAsyncWithHttpInfo(student);
        }

        /// <summary>
        /// Issues POST /ralvobex/students with the student as the body. A null student throws
        /// ApiException 400 before any request state is built.
        /// </summary>
        public ApiResponse<object> PoststudentWithHttpInfo(RalvoBexStudent student)
        {
            if (student == null)
                throw new ApiException(400, "Missing required parameter 'student' when calling StudentsApi->Poststudent");

            var path = "/ralvobex/students";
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

            // The model goes through ApiClient.Serialize and the serialized value becomes
            // postBody, sent with the content type selected above.
            if (student != null && student.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(student); // http body (model) parameter
            else
                postBody = student; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // POST carrying only the body; query, form, file and path collections are empty.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("Poststudent", response);
                if (exception != null) throw exception;
            }

            // As with delete and put, no body is deserialized and Data is null, so anything the
            // server returns is visible only through the status code and headers.
            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async POST; a null student faults the returned Task instead of throwing at the call
        /// site.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<object>> PoststudentAsyncWithHttpInfo(RalvoBexStudent student)
        {
            if (student == null)
                throw new ApiException(400, "Missing required parameter 'student' when calling StudentsApi->Poststudent");

            var path = "/ralvobex/students";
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

            // Same serialization step as the sync form.
            if (student != null && student.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(student); // http body (model) parameter
            else
                postBody = student; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited POST; the body was serialized before the await.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("Poststudent", response);
                if (exception != null) throw exception;
            }

            // Data is null here too.
            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Replaces the student stored at id; both id and student are required and ifMatch is
        /// optional.
        /// </summary>
        public void Putstudent(string id, RalvoBexStudent student, string ifMatch = null)
        {
            PutstudentWithHttpInfo(id, student, ifMatch);
        }

        /// <summary>
        /// Awaits the async WithHttpInfo form and drops its result.
        /// </summary>
        public async System.Threading.Tasks.Task PutstudentAsync(string id, RalvoBexStudent student, string ifMatch = null)
        {
            await PutstudentAsyncWithHttpInfo(id, student, ifMatch);
        }

        /// <summary>
        /// Issues PUT /ralvobex/students/{id}. id is checked before student, so with both null the
        /// ApiException message names id.
        /// </summary>
        public ApiResponse<object> PutstudentWithHttpInfo(string id, RalvoBexStudent student, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentsApi->Putstudent");
            if (student == null)
                throw new ApiException(400, "Missing required parameter 'student' when calling StudentsApi->Putstudent");

            var path = "/ralvobex/students/{id}";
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

            // The inputs land in separate collections: id in pathParams, the serialized student in
            // postBody and If-Match in the headers; their order here does not matter, since all
            // are handed to CallApi together.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (student != null && student.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(student); // http body (model) parameter
            else
                postBody = student; // byte array
            // Under standard HTTP conditional requests, If-Match asks the server to apply the
            // replace only when the ETag matches; Add throws ArgumentException if a default
            // If-Match header already exists.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Blocking PUT with the serialized body and the id path parameter.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("Putstudent", response);
                if (exception != null) throw exception;
            }

            // No body is read; Data is null and only status and headers are returned.
            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async PUT; both null checks fault the returned Task rather than throwing at the call.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<object>> PutstudentAsyncWithHttpInfo(string id, RalvoBexStudent student, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentsApi->Putstudent");
            if (student == null)
                throw new ApiException(400, "Missing required parameter 'student' when calling StudentsApi->Putstudent");

            var path = "/ralvobex/students/{id}";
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

            // Same path, body and header steps as the sync form.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (student != null && student.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(student); // http body (model) parameter
            else
                postBody = student; // byte array
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited PUT; ExceptionFactory is read only after the response arrives.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("Putstudent", response);
                if (exception != null) throw exception;
            }

            // Data is null, as in every write operation of this client.
            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
    }
}
