/*
 * Sends HTTP requests for grade records through the configured API client and turns the replies
 * into typed results. Each operation has a plain wrapper that returns only the data. The wrapper
 * delegates to a WithHttpInfo method that checks required arguments, builds new path, query,
 * header and body collections for that call, adds a bearer token when one is configured, and calls
 * ApiClient.CallApi or CallApiAsync. After the reply arrives, the ExceptionFactory delegate gets
 * the operation name and the raw response and decides whether to throw. Otherwise the method
 * returns the status code, the headers and, for reads, the deserialized body. Request state lives
 * in locals; the Configuration and the ExceptionFactory are the only state that persists between
 * calls.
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
    /// Client for the grades endpoints (/ralvobex/grades). Every operation comes in four forms: plain and
    /// WithHttpInfo, each sync and async.
    /// </summary>
    public class GradesApi : IGradesApi, IApiAccessor
    {
        /// <summary>
        /// Creates a new Configuration that holds only the given base path, rather than reusing one
        /// passed in or falling back to Configuration.Default.
        /// </summary>
        public GradesApi(String basePath)
        {
            this.Configuration = new Configuration { BasePath = basePath };
            // Both constructors overwrite the field initializer's factory, which returns null for
            // every response, with the library default. What counts as an error is then whatever
            // DefaultExceptionFactory decides, unless a caller assigns another factory.
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// A null argument, including a call with no arguments, falls back to
        /// Configuration.Default. A supplied configuration is kept by reference. Every request
        /// method reads this.Configuration at call time, so later changes to its headers or token
        /// show up in this instance's requests.
        /// </summary>
        public GradesApi(Configuration configuration = null)
        {
            this.Configuration = configuration ?? RalvoBex.MN.Sdk.Client.Configuration.Default;
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Reads the RestClient's BaseUrl inside the configuration's ApiClient instead of
        /// Configuration.BasePath. Any null link in that chain (ApiClient, RestClient or BaseUrl)
        /// makes the member access throw NullReferenceException.
        /// </summary>
        public String GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// The public setter lets a caller swap client, default headers and token between calls. No
        /// method caches any of them, so the next request uses the new configuration.
        /// </summary>
        public Configuration Configuration { get; set; }

        /// <summary>
        /// Backing field for ExceptionFactory. Setting the property to null turns off the error
        /// check, because every request method tests for null before invoking the factory.
        /// </summary>
        private RalvoBex.MN.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        public RalvoBex.MN.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // Rejects a combined delegate. If two handlers are joined with +=,
                // GetInvocationList().Length is 2 and this throws InvalidOperationException.
                // Request methods read this property only after CallApi returns, so the request
                // has already been sent, and a POST, PUT or DELETE may already have taken effect
                // when the exception appears.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                return _exceptionFactory;
            }
            // The setter stores any value, multicast or null, without checks; the multicast check
            // runs only when the property is read.
            set { _exceptionFactory = value; }
        }

        public IDictionary<String, String> DefaultHeader()
        {
            // ReadOnlyDictionary is a view over the configuration's dictionary, not a copy.
            // Callers cannot change headers through the result, but headers added later with
            // AddDefaultHeader still appear in it.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        public void AddDefaultHeader(string key, string value)
        {
            // Forwards to the configuration, so the header is copied into every later request made
            // with this Configuration, including by any other accessor holding the same instance.
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Runs the full DELETE and throws away the ApiResponse, so the caller learns the outcome
        /// only from whether an exception escapes.
        /// </summary>
        public void DeletegradeById(string id, string ifMatch = null)
        {
            DeletegradeByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Awaiting here makes argument-check, transport and factory exceptions surface from the
        /// returned task instead of being thrown synchronously by the call.
        /// </summary>
        public async System.Threading.Tasks.Task DeletegradeByIdAsync(string id, string ifMatch = null)
        {
            await DeletegradeByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Sends DELETE to /ralvobex/grades/{id} and returns the status code and headers. Data is
        /// always null because the response body is never deserialized.
        /// </summary>
        public ApiResponse<Object> DeletegradeByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // The null check runs before any network work, and the 400 status here is set locally;
            // no request is sent. An empty string passes this check and goes into the path as is.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling GradesApi->DeletegradeById");

            // The key "id" that is added to pathParams further down matches the {id} placeholder
            // in this template.
            var path = "/ralvobex/grades/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copies the configured default headers into a new dictionary for this call only, so
            // the Accept, If-Match and Authorization entries added below never get written back
            // into Configuration.DefaultHeader.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // The content type is chosen from the single offered type and passed to CallApi even
            // though a DELETE carries no body here, since postBody stays null.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            // Accept is added only when SelectHeaderAccept returns non-null. Dictionary.Add throws
            // ArgumentException if the copied defaults already hold an identical "Accept" key. The
            // Authorization header further down uses the indexer instead and simply overwrites.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match makes the delete conditional under HTTP rules: the server should act only
            // when the resource's current entity tag equals this value. Leaving it null omits the
            // header, so the client places no condition on the delete.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The bearer header was set with the indexer just above, so it replaces any default
            // Authorization entry. With a null or empty token, any default Authorization header is
            // sent unchanged. CallApi is synchronous and blocks until the reply arrives.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            // The status code is captured, but nothing in this method compares it against success
            // codes. Whether a 4xx or 5xx becomes an exception depends entirely on
            // ExceptionFactory.
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name lets one factory tell operations apart. A null return means
                // the response is accepted, and the method goes on to build its result.
                Exception exception = ExceptionFactory("DeletegradeById", response);
                if (exception != null) throw exception;
            }

            // Headers are flattened into a name-keyed dictionary. ToDictionary throws
            // ArgumentException if the response repeats a header name, and that exception escapes
            // after the request has already completed.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Asynchronous twin of DeletegradeByIdWithHttpInfo. The steps are identical except that
        /// CallApiAsync is awaited, so a change to one should be mirrored in the other.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeletegradeByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling GradesApi->DeletegradeById");

            var path = "/ralvobex/grades/{id}";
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

            // No ConfigureAwait is used, so the rest of the method resumes on whatever context the
            // caller captured.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletegradeById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Returns only the list from the deletes endpoint. No argument is required: a call with
        /// all nulls sends GET /ralvobex/grades/deletes with no query pairs and no
        /// Snapshot-Identifier header.
        /// </summary>
        public List<TrackedChangesRalvoBexGradeDelete> DeletesGrades(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return DeletesGradesWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Awaits the WithHttpInfo task and then reads Data. The parentheses make .Data apply to
        /// the awaited ApiResponse and not to the Task.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexGradeDelete>> DeletesGradesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await DeletesGradesAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Reads the deletes feed with optional paging and change-version bounds. It returns
        /// status, headers and the body deserialized as a list of
        /// TrackedChangesRalvoBexGradeDelete.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexGradeDelete>> DeletesGradesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // The path has no placeholder, so pathParams stays empty for this operation.
            var path = "/ralvobex/grades/deletes";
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

            // Each non-null optional argument is turned into query pairs by
            // ParameterToKeyValuePairs and appended in this fixed order; null arguments are left
            // out entirely. For example, offset 0 and limit 25 add both pairs, because 0 is a
            // value rather than null.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The change-version bounds are long?, so values beyond int range, such as 3000000000,
            // are accepted and forwarded.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount has three states: null omits the pair, while true and false are each
            // sent.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Snapshot-Identifier travels as a request header, not a query pair like the other
            // filters. Add throws if the defaults already contain that exact key.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // A GET with a null body; the query list built above carries every filter.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesGrades", response);
                if (exception != null) throw exception;
            }

            // The deserializer's result is cast to the list type. A null result becomes null Data,
            // while an object of another type makes the cast throw InvalidCastException.
            return new ApiResponse<List<TrackedChangesRalvoBexGradeDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexGradeDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexGradeDelete>)));
        }

        /// <summary>
        /// Asynchronous twin of DeletesGradesWithHttpInfo, with the same query order and the same
        /// header handling.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexGradeDelete>>> DeletesGradesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/grades/deletes";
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

            // The awaited call replaces the blocking CallApi; everything after it matches the
            // synchronous version.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesGrades", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexGradeDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexGradeDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexGradeDelete>)));
        }

        /// <summary>
        /// The only operation with search filters. Every argument is optional, and a null argument
        /// means that filter is not sent.
        /// </summary>
        public List<RalvoBexGrade> GetGrades(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string localCourseCode = null, int? schoolId = null, string sectionIdentifier = null, string studentUniqueId = null, string id = null, string snapshotIdentifier = null)
        {
            // Passes all eleven arguments on in positional order, so the order here must match
            // GetGradesWithHttpInfo's parameter list.
            return GetGradesWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, localCourseCode, schoolId, sectionIdentifier, studentUniqueId, id, snapshotIdentifier).Data;
        }

        public async System.Threading.Tasks.Task<List<RalvoBexGrade>> GetGradesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string localCourseCode = null, int? schoolId = null, string sectionIdentifier = null, string studentUniqueId = null, string id = null, string snapshotIdentifier = null)
        {
            return (await GetGradesAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, localCourseCode, schoolId, sectionIdentifier, studentUniqueId, id, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Queries the grade collection with paging, change-version bounds and field filters, and
        /// returns the matches as a list of RalvoBexGrade with status and headers.
        /// </summary>
        public ApiResponse<List<RalvoBexGrade>> GetGradesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string localCourseCode = null, int? schoolId = null, string sectionIdentifier = null, string studentUniqueId = null, string id = null, string snapshotIdentifier = null)
        {

            // Same path as Postgrade; only the HTTP method (GET here, POST there) separates
            // listing from creating.
            var path = "/ralvobex/grades";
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
            // Field filters follow the paging and version pairs in the query list, in the order of
            // the method's parameters.
            if (localCourseCode != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "localCourseCode", localCourseCode)); // query parameter
            // schoolId is an int?, so 0 is sent as a real value; only null omits it.
            if (schoolId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (sectionIdentifier != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sectionIdentifier", sectionIdentifier)); // query parameter
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            // Here id is only a query filter on the collection and the result is still a list,
            // unlike GetGradesById, where id becomes a path segment and a single record comes
            // back.
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Blocking GET; any cancellation or timeout behaviour belongs to ApiClient.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetGrades", response);
                if (exception != null) throw exception;
            }

            // The body is read as a list, so an empty match set deserializes to whatever the
            // deserializer produces for an empty array.
            return new ApiResponse<List<RalvoBexGrade>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexGrade>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexGrade>)));
        }

        /// <summary>
        /// Asynchronous twin of GetGradesWithHttpInfo. Its parameter list and query order must stay
        /// aligned with the synchronous method.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexGrade>>> GetGradesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string localCourseCode = null, int? schoolId = null, string sectionIdentifier = null, string studentUniqueId = null, string id = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/grades";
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
            if (localCourseCode != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "localCourseCode", localCourseCode)); // query parameter
            if (schoolId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (sectionIdentifier != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sectionIdentifier", sectionIdentifier)); // query parameter
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited GET with the same collections the synchronous version builds.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetGrades", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<RalvoBexGrade>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexGrade>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexGrade>)));
        }

        /// <summary>
        /// Returns only the single deserialized grade and discards the status and headers.
        /// </summary>
        public RalvoBexGrade GetGradesById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return GetGradesByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier).Data;
        }

        public async System.Threading.Tasks.Task<RalvoBexGrade> GetGradesByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return (await GetGradesByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Fetches one grade by its path identifier, optionally conditional on an entity tag and
        /// scoped by a snapshot header.
        /// </summary>
        public ApiResponse<RalvoBexGrade> GetGradesByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // As in the delete operation, a null id throws a locally built 400 before anything is
            // sent.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling GradesApi->GetGradesById");

            var path = "/ralvobex/grades/{id}";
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
            // If-None-Match is the HTTP conditional-read header; a server may answer 304 Not
            // Modified when the tag still matches. The result in that case depends on the factory
            // and on Deserialize given an empty body.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Both optional headers use Add, so neither key may already appear in the copied
            // default headers.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Blocking GET on the single-record path; the query list stays empty.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetGradesById", response);
                if (exception != null) throw exception;
            }

            // Cast to a single RalvoBexGrade rather than a list, matching the one-record response
            // of this path.
            return new ApiResponse<RalvoBexGrade>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexGrade)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexGrade)));
        }

        /// <summary>
        /// Asynchronous twin of GetGradesByIdWithHttpInfo.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexGrade>> GetGradesByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling GradesApi->GetGradesById");

            var path = "/ralvobex/grades/{id}";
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

            // Awaited counterpart of the blocking call in the synchronous version.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetGradesById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<RalvoBexGrade>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexGrade)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexGrade)));
        }

        /// <summary>
        /// Returns only the key-change list. Its arguments and their handling match DeletesGrades;
        /// only the path and the element type differ.
        /// </summary>
        public List<TrackedChangesRalvoBexGradeKeyChange> KeyChangesGrades(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return KeyChangesGradesWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexGradeKeyChange>> KeyChangesGradesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await KeyChangesGradesAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Reads /ralvobex/grades/keyChanges with the same five optional query pairs and the
        /// optional Snapshot-Identifier header as the deletes feed.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexGradeKeyChange>> KeyChangesGradesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // Fixed path with no placeholders; pathParams stays empty.
            var path = "/ralvobex/grades/keyChanges";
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
            // As elsewhere, the snapshot value goes in a header while paging and version bounds go
            // in the query.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Blocking GET whose result is decoded further down as
            // TrackedChangesRalvoBexGradeKeyChange entries.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesGrades", response);
                if (exception != null) throw exception;
            }

            // The cast target must match the typeof argument; changing one without the other makes
            // the cast throw InvalidCastException at runtime.
            return new ApiResponse<List<TrackedChangesRalvoBexGradeKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexGradeKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexGradeKeyChange>)));
        }

        /// <summary>
        /// Asynchronous twin of KeyChangesGradesWithHttpInfo.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexGradeKeyChange>>> KeyChangesGradesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/grades/keyChanges";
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

            // Awaited request; the handling that follows is the same as in the synchronous
            // version.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesGrades", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexGradeKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexGradeKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexGradeKeyChange>)));
        }

        /// <summary>
        /// Sends the POST and discards the response, so success is signalled only by the absence of
        /// an exception.
        /// </summary>
        public void Postgrade(RalvoBexGrade grade)
        {
            PostgradeWithHttpInfo(grade);
        }

        public async System.Threading.Tasks.Task PostgradeAsync(RalvoBexGrade grade)
        {
            await PostgradeAsyncWithHttpInfo(grade);
        }

        /// <summary>
        /// Creates a grade by sending it as the body of POST /ralvobex/grades. Data is always null
        /// because the reply body is not read.
        /// </summary>
        public ApiResponse<Object> PostgradeWithHttpInfo(RalvoBexGrade grade)
        {
            // A null grade is rejected before serialization or any network use.
            if (grade == null)
                throw new ApiException(400, "Missing required parameter 'grade' when calling GradesApi->Postgrade");

            var path = "/ralvobex/grades";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // postBody starts null and is replaced below with the serialized grade.
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // ApiClient.Serialize turns the model into the request body, which is sent with the
            // content type chosen above.
            if (grade != null && grade.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(grade); // http body (model) parameter
            else
                postBody = grade; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The Authorization header, when present, rides along with the body; nothing else is
            // sent as a query or path value.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("Postgrade", response);
                if (exception != null) throw exception;
            }

            // Only status and headers come back, so anything the server returns for the new
            // record, such as a location header, must be read from Headers.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Asynchronous twin of PostgradeWithHttpInfo.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostgradeAsyncWithHttpInfo(RalvoBexGrade grade)
        {
            if (grade == null)
                throw new ApiException(400, "Missing required parameter 'grade' when calling GradesApi->Postgrade");

            var path = "/ralvobex/grades";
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

            if (grade != null && grade.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(grade); // http body (model) parameter
            else
                postBody = grade; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited POST with the serialized body.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("Postgrade", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Replaces a grade and discards the response.
        /// </summary>
        public void Putgrade(string id, RalvoBexGrade grade, string ifMatch = null)
        {
            PutgradeWithHttpInfo(id, grade, ifMatch);
        }

        public async System.Threading.Tasks.Task PutgradeAsync(string id, RalvoBexGrade grade, string ifMatch = null)
        {
            await PutgradeAsyncWithHttpInfo(id, grade, ifMatch);
        }

        /// <summary>
        /// Sends PUT /ralvobex/grades/{id} with the serialized grade as the body and an optional
        /// If-Match condition; Data is always null.
        /// </summary>
        public ApiResponse<Object> PutgradeWithHttpInfo(string id, RalvoBexGrade grade, string ifMatch = null)
        {
            // id is checked before grade, so when both are null the exception names 'id'.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling GradesApi->Putgrade");
            if (grade == null)
                throw new ApiException(400, "Missing required parameter 'grade' when calling GradesApi->Putgrade");

            var path = "/ralvobex/grades/{id}";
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

            // The path value, body and header each go into their own collection, so their order
            // here has no effect on the request.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (grade != null && grade.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(grade); // http body (model) parameter
            else
                postBody = grade; // byte array
            // If-Match makes the replacement conditional: under HTTP rules the server should apply
            // it only when the current entity tag matches. A null value omits the header.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Blocking PUT carrying the path value, the body and the headers collected above.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("Putgrade", response);
                if (exception != null) throw exception;
            }

            // As with the other write operations, only status and headers are returned.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Asynchronous twin of PutgradeWithHttpInfo, with the same argument checks and the same
        /// order.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutgradeAsyncWithHttpInfo(string id, RalvoBexGrade grade, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling GradesApi->Putgrade");
            if (grade == null)
                throw new ApiException(400, "Missing required parameter 'grade' when calling GradesApi->Putgrade");

            var path = "/ralvobex/grades/{id}";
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
            if (grade != null && grade.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(grade); // http body (model) parameter
            else
                postBody = grade; // byte array
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited PUT with the same collections as the synchronous version.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("Putgrade", response);
                if (exception != null) throw exception;
            }

            // Returns status and headers with null Data, the same shape as the synchronous
            // variant.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
    }
}
