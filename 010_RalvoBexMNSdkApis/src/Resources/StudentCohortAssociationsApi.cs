/*
 * Sends HTTP requests to the studentCohortAssociations endpoints: delete by id, list deletions,
 * list with filters, get one by id, list key changes, create and update. The plain and async
 * methods only hand their arguments to a WithHttpInfo method and, where there is a result, return
 * its Data. Each WithHttpInfo method checks its required arguments, copies the configuration's
 * default headers, adds Accept, path, query, header, body and Bearer token values, and sends the
 * request through Configuration.ApiClient. It then hands the response to ExceptionFactory and
 * wraps the status code, response headers and deserialized body in an ApiResponse. The only state
 * kept between calls is the Configuration object and the ExceptionFactory delegate, so changing
 * either affects every later call on the instance.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;
using RestSharp;

namespace RalvoBex.MN.Sdk.Apis.Resources
{
    /// <summary>
    /// Client for the studentCohortAssociations endpoints (/ralvobex/studentCohortAssociations). Every operation comes in four forms: plain and
    /// WithHttpInfo, each sync and async.
    /// </summary>
    public class StudentCohortAssociationsApi : IStudentCohortAssociationsApi, IApiAccessor
    {
        /// <summary>
        /// Builds a new Configuration that sets only BasePath, so headers or a token added to
        /// Configuration.Default do not reach requests made through this instance.
        /// </summary>
        public StudentCohortAssociationsApi(String basePath)
        {
            this.Configuration = new Configuration { BasePath = basePath };
            // Replaces the null-returning lambda from the field initializer, so by default each
            // response is first checked by the shared DefaultExceptionFactory.
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// A null argument falls back to the shared Configuration.Default. Default headers added
        /// through this instance then also change that shared object, and every other client that
        /// uses it sees the change.
        /// </summary>
        public StudentCohortAssociationsApi(Configuration configuration = null)
        {
            this.Configuration = configuration ?? RalvoBex.MN.Sdk.Client.Configuration.Default;
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Reads the URL from the RestClient inside ApiClient rather than from a BasePath property,
        /// so it reports the address requests are actually sent to.
        /// </summary>
        public String GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Every operation reads this property several times while it builds a request. Replacing
        /// it changes the headers, token and client used by all later calls.
        /// </summary>
        public Configuration Configuration { get; set; }

        /// <summary>
        /// The initial value returns null for every response, which means "no exception". Both
        /// constructors overwrite it before any request can run.
        /// </summary>
        private RalvoBex.MN.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Each operation reads this property after the HTTP call has returned. A null value skips
        /// the check entirely, and the caller then gets an ApiResponse whatever the status code.
        /// </summary>
        public RalvoBex.MN.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // A multicast delegate would hand back only the last subscriber's result, so
                // reading one is refused. Because operations read the property after sending, a
                // factory built with += lets the request go out and then throws
                // InvalidOperationException.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                return _exceptionFactory;
            }
            // The setter stores any value, null or multicast, without checking it. The multicast
            // check runs only when the value is read.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// ReadOnlyDictionary wraps the configuration's dictionary rather than copying it. Headers
        /// added later through AddDefaultHeader therefore show up in a view returned earlier, but
        /// callers cannot change headers through the view.
        /// </summary>
        public IDictionary<String, String> DefaultHeader()
        {
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Changes the shared Configuration, so the header goes into every later request from any
        /// client using the same Configuration object, including Configuration.Default.
        /// </summary>
        public void AddDefaultHeader(string key, string value)
        {
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Drops the ApiResponse, so the caller learns of a failure only through an exception from
        /// the null check, the ApiClient or ExceptionFactory.
        /// </summary>
        public void DeleteStudentCohortAssociationById(string id, string ifMatch = null)
        {
            DeleteStudentCohortAssociationByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Awaits the WithHttpInfo task and drops its result. Argument and response exceptions
        /// therefore surface at the caller's await.
        /// </summary>
        public async System.Threading.Tasks.Task DeleteStudentCohortAssociationByIdAsync(string id, string ifMatch = null)
        {
            await DeleteStudentCohortAssociationByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Sends DELETE to the item path. The body is null and the returned Data is always null, so
        /// only the status code and headers carry information.
        /// </summary>
        public ApiResponse<Object> DeleteStudentCohortAssociationByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // Fails before any network traffic. The 400 is set here on the client, not returned by
            // a server. An empty string is not null, so it passes this check.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentCohortAssociationsApi->DeleteStudentCohortAssociationById");

            // The {id} placeholder stays in the string. The value travels separately in pathParams
            // under the same name.
            var path = "/ralvobex/studentCohortAssociations/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copies the default headers into a new dictionary, so the Accept, If-Match and
            // Authorization entries added below stay in this request and are not written back to
            // Configuration.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // A content type is chosen even though this DELETE has no body; it is passed to
            // CallApi in the same way for every operation.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            // Dictionary.Add throws ArgumentException if the key already exists, so a default
            // header already named Accept makes this line throw before the request is sent.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The id is turned into text with ParameterToString and stored under "id", the name
            // used in the path placeholder.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Sent only when the caller supplies a value. Passing null omits the header
            // altogether; it does not send an empty one.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Synchronous send. The result is cast to IRestResponse so that its status code and
            // headers can be read below.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            // HttpStatusCode values are their numeric codes, so a successful delete with no
            // content gives 204 here.
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name lets a single factory tell the operations apart. A non-null
                // return is thrown here, after the server has already handled the delete.
                Exception exception = ExceptionFactory("DeleteStudentCohortAssociationById", response);
                if (exception != null) throw exception;
            }

            // ToDictionary needs unique names and throws ArgumentException if a response repeats a
            // header name. Header values are stored as text through ToString.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Same steps as the synchronous version, except that it awaits CallApiAsync. Because the
        /// method is async, the null-id ApiException is stored in the returned task instead of
        /// being thrown from the call itself.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentCohortAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentCohortAssociationsApi->DeleteStudentCohortAssociationById");

            var path = "/ralvobex/studentCohortAssociations/{id}";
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

            // The await is the only point where this method yields. The headers and parameters are
            // all built before it, on the calling thread.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteStudentCohortAssociationById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Returns only the deserialized list of deletion records and discards the status code and
        /// response headers.
        /// </summary>
        public List<TrackedChangesRalvoBexStudentCohortAssociationDelete> DeletesStudentCohortAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return DeletesStudentCohortAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Awaits the WithHttpInfo task and unwraps Data, so a null Data from deserialization
        /// reaches the caller as null.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentCohortAssociationDelete>> DeletesStudentCohortAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await DeletesStudentCohortAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Every parameter is optional and nothing is checked. A call with no arguments sends a
        /// bare GET to the deletes path with only the default, Accept and Authorization headers.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexStudentCohortAssociationDelete>> DeletesStudentCohortAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // A fixed path with no placeholder, so pathParams stays empty.
            var path = "/ralvobex/studentCohortAssociations/deletes";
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

            // A filter is skipped only when it is null, not when it is zero. For example, offset 0
            // and limit 25 both go into the query, but a null limit sends no limit at all. Pairs
            // are added in the order of these lines.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // Both change-version bounds are long values and are sent independently. The code does
            // not check that the minimum is below the maximum.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Goes in a header, not the query string, even though it sits among the query filters.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Sent as a GET with the same parameter collections as the item operations; formParams
            // and fileParams stay empty.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesStudentCohortAssociations", response);
                if (exception != null) throw exception;
            }

            // The response body is deserialized as a list of deletion records. The cast throws
            // InvalidCastException if Deserialize returns another type.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentCohortAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentCohortAssociationDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentCohortAssociationDelete>)));
        }

        /// <summary>
        /// Asynchronous twin of the method above. It builds the same query and headers and awaits
        /// CallApiAsync.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentCohortAssociationDelete>>> DeletesStudentCohortAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/studentCohortAssociations/deletes";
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

            // Awaited send. Everything after this line runs when the response arrives.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesStudentCohortAssociations", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexStudentCohortAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentCohortAssociationDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentCohortAssociationDelete>)));
        }

        /// <summary>
        /// Plain form of the filtered list query. It passes all twelve arguments through in order
        /// and keeps only the list.
        /// </summary>
        public List<RalvoBexStudentCohortAssociation> GetStudentCohortAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string cohortIdentifier = null, int? educationOrganizationId = null, string studentUniqueId = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null)
        {
            return GetStudentCohortAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, beginDate, cohortIdentifier, educationOrganizationId, studentUniqueId, endDate, id, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Awaits the filtered list query and returns only its Data.
        /// </summary>
        public async System.Threading.Tasks.Task<List<RalvoBexStudentCohortAssociation>> GetStudentCohortAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string cohortIdentifier = null, int? educationOrganizationId = null, string studentUniqueId = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null)
        {
            return (await GetStudentCohortAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, beginDate, cohortIdentifier, educationOrganizationId, studentUniqueId, endDate, id, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// All twelve filters are optional, and none is required or checked. Unlike
        /// GetStudentCohortAssociationsById, an id given here becomes a query filter on the
        /// collection path, not a path segment.
        /// </summary>
        public ApiResponse<List<RalvoBexStudentCohortAssociation>> GetStudentCohortAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string cohortIdentifier = null, int? educationOrganizationId = null, string studentUniqueId = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null)
        {

            // Collection path, the same one used by the POST operation below; the HTTP method
            // tells the two apart.
            var path = "/ralvobex/studentCohortAssociations";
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

            // Each non-null argument adds the pairs returned by ParameterToKeyValuePairs under its
            // own name. For example, offset 10, limit 5 and cohortIdentifier "A" give three
            // filters in that order, while the other nine are left out.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Dates are turned into text by ParameterToKeyValuePairs. Whatever format it produces
            // is what the server receives for beginDate and endDate.
            if (beginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (cohortIdentifier != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "cohortIdentifier", cohortIdentifier)); // query parameter
            // The education organization filter is an int, so zero is still sent because only null
            // is skipped.
            if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (endDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "endDate", endDate)); // query parameter
            // Filters by id through the query string. A missing match shows up as an empty or
            // error response from the server, not as a client-side exception.
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // The snapshot identifier is the only optional value here that goes into a header.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentCohortAssociations", response);
                if (exception != null) throw exception;
            }

            // Deserialized as a list of full association models, the same type that the POST and
            // PUT operations serialize.
            return new ApiResponse<List<RalvoBexStudentCohortAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentCohortAssociation>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentCohortAssociation>)));
        }

        /// <summary>
        /// Awaited version of the filtered query. An exception from ExceptionFactory is thrown
        /// inside the task and reaches the caller when it awaits.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentCohortAssociation>>> GetStudentCohortAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string cohortIdentifier = null, int? educationOrganizationId = null, string studentUniqueId = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/studentCohortAssociations";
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
            if (cohortIdentifier != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "cohortIdentifier", cohortIdentifier)); // query parameter
            if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (endDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "endDate", endDate)); // query parameter
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Asynchronous send of the filtered GET. statusCode and the headers are read only
            // after it completes.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentCohortAssociations", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<RalvoBexStudentCohortAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentCohortAssociation>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentCohortAssociation>)));
        }

        /// <summary>
        /// Fetches a single association by id and returns only the deserialized model.
        /// </summary>
        public RalvoBexStudentCohortAssociation GetStudentCohortAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return GetStudentCohortAssociationsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Awaits the by-id fetch and unwraps Data.
        /// </summary>
        public async System.Threading.Tasks.Task<RalvoBexStudentCohortAssociation> GetStudentCohortAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return (await GetStudentCohortAssociationsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Sends GET to the item path. id is required; If-None-Match and Snapshot-Identifier are
        /// optional headers.
        /// </summary>
        public ApiResponse<RalvoBexStudentCohortAssociation> GetStudentCohortAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // The only required argument. A null id throws ApiException with code 400 before any
            // request is built.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentCohortAssociationsApi->GetStudentCohortAssociationsById");

            var path = "/ralvobex/studentCohortAssociations/{id}";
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

            // Fills the {id} placeholder of the item path, the same path used by DELETE and PUT.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Under HTTP conditional request rules, a server may answer 304 with no body when the
            // tag matches. Whatever comes back is still passed to ExceptionFactory and
            // Deserialize.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Added with Add, so a default header already named Snapshot-Identifier would make
            // this throw ArgumentException.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The name passed to the factory matches the public method name, so a factory can
                // single out by-id reads.
                Exception exception = ExceptionFactory("GetStudentCohortAssociationsById", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as one model, not a list, and the cast must match what
            // Deserialize returns.
            return new ApiResponse<RalvoBexStudentCohortAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentCohortAssociation)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentCohortAssociation)));
        }

        /// <summary>
        /// Asynchronous by-id fetch. The required-id check happens before the await and is reported
        /// through the task.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentCohortAssociation>> GetStudentCohortAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentCohortAssociationsApi->GetStudentCohortAssociationsById");

            var path = "/ralvobex/studentCohortAssociations/{id}";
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
                Exception exception = ExceptionFactory("GetStudentCohortAssociationsById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<RalvoBexStudentCohortAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentCohortAssociation)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentCohortAssociation)));
        }

        /// <summary>
        /// Returns only the list of key-change records, using the same paging and change-version
        /// arguments as the deletes query.
        /// </summary>
        public List<TrackedChangesRalvoBexStudentCohortAssociationKeyChange> KeyChangesStudentCohortAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return KeyChangesStudentCohortAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Awaits the key-change query and returns only its Data.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentCohortAssociationKeyChange>> KeyChangesStudentCohortAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await KeyChangesStudentCohortAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Has the same parameters as the deletes query and differs only in path and result type.
        /// None of the arguments is required.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexStudentCohortAssociationKeyChange>> KeyChangesStudentCohortAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // Fixed path under the collection with no placeholder, so pathParams stays empty.
            var path = "/ralvobex/studentCohortAssociations/keyChanges";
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

            // Paging values are sent only when non-null. For example, offset 100 with limit 50
            // adds both pairs, while leaving offset null lets the server choose its own start.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot identifier goes in a header here too, as in the other read operations.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Synchronous GET. Its response is handled in the same order as in the other methods:
            // status, then factory, then deserialization.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesStudentCohortAssociations", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as a list of key-change records, a different type from the
            // deletion records.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentCohortAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentCohortAssociationKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentCohortAssociationKeyChange>)));
        }

        /// <summary>
        /// Asynchronous key-change query. Its parameters and headers are identical to those of the
        /// synchronous version.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentCohortAssociationKeyChange>>> KeyChangesStudentCohortAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/studentCohortAssociations/keyChanges";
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
                Exception exception = ExceptionFactory("KeyChangesStudentCohortAssociations", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexStudentCohortAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentCohortAssociationKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentCohortAssociationKeyChange>)));
        }

        /// <summary>
        /// Creates an association and drops the ApiResponse, so the status code and response
        /// headers are not visible to the caller.
        /// </summary>
        public void PostStudentCohortAssociation(RalvoBexStudentCohortAssociation studentCohortAssociation)
        {
            PostStudentCohortAssociationWithHttpInfo(studentCohortAssociation);
        }

        /// <summary>
        /// Awaits the create request. Failures surface as exceptions when the returned task is
        /// awaited.
        /// </summary>
        public async System.Threading.Tasks.Task PostStudentCohortAssociationAsync(RalvoBexStudentCohortAssociation studentCohortAssociation)
        {
            await PostStudentCohortAssociationAsyncWithHttpInfo(studentCohortAssociation);
        }

        /// <summary>
        /// Sends POST to the collection path with the serialized model as body. The returned Data
        /// is always null.
        /// </summary>
        public ApiResponse<Object> PostStudentCohortAssociationWithHttpInfo(RalvoBexStudentCohortAssociation studentCohortAssociation)
        {
            // The model is required. A null model throws ApiException with code 400 before
            // anything is serialized or sent.
            if (studentCohortAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentCohortAssociation' when calling StudentCohortAssociationsApi->PostStudentCohortAssociation");

            // Same path as the list query; the POST method selects the create operation.
            var path = "/ralvobex/studentCohortAssociations";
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

            // The model is serialized through ApiClient.Serialize, and that result becomes
            // postBody, which CallApi sends with the content type chosen above.
            if (studentCohortAssociation != null && studentCohortAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentCohortAssociation); // http body (model) parameter
            else
                postBody = studentCohortAssociation; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Synchronous POST. The headers include the copied defaults, Accept and, when a token
            // is set, Authorization.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Server rejections of the new record reach the caller only if ExceptionFactory
                // turns this response into an exception.
                Exception exception = ExceptionFactory("PostStudentCohortAssociation", response);
                if (exception != null) throw exception;
            }

            // No body is deserialized for a create. Only the status code and response headers are
            // returned.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Asynchronous create. The null-model check runs before the await, but its exception is
        /// still carried by the returned task.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentCohortAssociationAsyncWithHttpInfo(RalvoBexStudentCohortAssociation studentCohortAssociation)
        {
            if (studentCohortAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentCohortAssociation' when calling StudentCohortAssociationsApi->PostStudentCohortAssociation");

            var path = "/ralvobex/studentCohortAssociations";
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

            if (studentCohortAssociation != null && studentCohortAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentCohortAssociation); // http body (model) parameter
            else
                postBody = studentCohortAssociation; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited POST of the serialized model.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostStudentCohortAssociation", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Updates the association at the given id and drops the ApiResponse.
        /// </summary>
        public void PutStudentCohortAssociation(string id, RalvoBexStudentCohortAssociation studentCohortAssociation, string ifMatch = null)
        {
            PutStudentCohortAssociationWithHttpInfo(id, studentCohortAssociation, ifMatch);
        }

        /// <summary>
        /// Awaits the update and drops its response.
        /// </summary>
        public async System.Threading.Tasks.Task PutStudentCohortAssociationAsync(string id, RalvoBexStudentCohortAssociation studentCohortAssociation, string ifMatch = null)
        {
            await PutStudentCohortAssociationAsyncWithHttpInfo(id, studentCohortAssociation, ifMatch);
        }

        /// <summary>
        /// Sends PUT to the item path. The id goes in the path and the model in the body; the code
        /// does not compare the two.
        /// </summary>
        public ApiResponse<Object> PutStudentCohortAssociationWithHttpInfo(string id, RalvoBexStudentCohortAssociation studentCohortAssociation, string ifMatch = null)
        {
            // id is checked before the model, so when both are null the exception names id.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentCohortAssociationsApi->PutStudentCohortAssociation");
            // A null model throws ApiException with code 400 before the request is built.
            if (studentCohortAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentCohortAssociation' when calling StudentCohortAssociationsApi->PutStudentCohortAssociation");

            var path = "/ralvobex/studentCohortAssociations/{id}";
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

            // The path id is set before the body is serialized. Both are fixed before any header
            // other than Accept is added.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (studentCohortAssociation != null && studentCohortAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentCohortAssociation); // http body (model) parameter
            else
                postBody = studentCohortAssociation; // byte array
            // Optional If-Match header. It is sent only when a value is given and, like If-Match
            // on DELETE, is added with Add.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Synchronous PUT that sends the serialized model to the item path.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutStudentCohortAssociation", response);
                if (exception != null) throw exception;
            }

            // As with DELETE and POST, Data is null, and only the status code and headers come
            // back.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Asynchronous update. It checks both required arguments in the same order as the
        /// synchronous version and awaits CallApiAsync.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentCohortAssociationAsyncWithHttpInfo(string id, RalvoBexStudentCohortAssociation studentCohortAssociation, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentCohortAssociationsApi->PutStudentCohortAssociation");
            if (studentCohortAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentCohortAssociation' when calling StudentCohortAssociationsApi->PutStudentCohortAssociation");

            var path = "/ralvobex/studentCohortAssociations/{id}";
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
            if (studentCohortAssociation != null && studentCohortAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentCohortAssociation); // http body (model) parameter
            else
                postBody = studentCohortAssociation; // byte array
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited PUT. The response then goes through ExceptionFactory under the name
            // PutStudentCohortAssociation.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutStudentCohortAssociation", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
    }
}
