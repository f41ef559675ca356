/*
 * Wraps the HTTP operations on the studentEducationOrganizationResponsibilityAssociations
 * resource: a filtered list read, a read by id, two change feeds (deletes and key changes),
 * create, replace and delete. Each operation has a WithHttpInfo method that gathers path, query,
 * header and body values into local collections and passes them to Configuration.ApiClient.CallApi
 * or CallApiAsync. It then runs the response through ExceptionFactory and wraps the status code,
 * headers and any deserialized body in an ApiResponse. The plain and Async forms call their
 * WithHttpInfo counterpart and keep only Data. Every request reads its default headers, access
 * token and ApiClient from Configuration at call time, so changes made there between calls affect
 * later requests.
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
    /// Client for the studentEducationOrganizationResponsibilityAssociations endpoints (/ralvobex/studentEducationOrganizationResponsibilityAssociations). Every operation comes in four forms: plain and
    /// WithHttpInfo, each sync and async.
    /// </summary>
    public class StudentEducationOrganizationResponsibilityAssociationsApi : IStudentEducationOrganizationResponsibilityAssociationsApi, IApiAccessor
    {
        /// <summary>
        /// Builds a fresh Configuration whose only value set here is BasePath, so this instance
        /// does not pick up default headers or an access token from Configuration.Default.
        /// ExceptionFactory is then replaced with Configuration.DefaultExceptionFactory, overriding
        /// the field initializer that maps every response to null.
        /// </summary>
        public StudentEducationOrganizationResponsibilityAssociationsApi(String basePath)
        {
            this.Configuration = new Configuration { BasePath = basePath };
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// With no argument or a null argument, whatever object Configuration.Default returns
        /// becomes this instance's Configuration, so AddDefaultHeader and token changes go to that
        /// object and reach anything else using it. Passing a Configuration keeps this client on
        /// its own settings. The exception factory is set exactly as in the base-path constructor.
        /// </summary>
        public StudentEducationOrganizationResponsibilityAssociationsApi(Configuration configuration = null)
        {
            this.Configuration = configuration ?? RalvoBex.MN.Sdk.Client.Configuration.Default;
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Reports the base URL held by the ApiClient's RestClient, not the BasePath property of
        /// Configuration, so the answer reflects the URL that client was built with. A null
        /// Configuration, ApiClient, RestClient or BaseUrl makes this throw NullReferenceException.
        /// </summary>
        public String GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        public Configuration Configuration { get; set; }

        /// <summary>
        /// Initial factory that turns every response into null, meaning no exception. Both
        /// constructors replace it with Configuration.DefaultExceptionFactory, so callers of those
        /// constructors never see this value unless they assign it back themselves.
        /// </summary>
        private RalvoBex.MN.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Hook that each WithHttpInfo method calls after the HTTP exchange, passing the operation
        /// name and the raw IRestResponse. A non-null return is thrown to the caller; a null return
        /// lets the result through. Setting the property to null switches the check off entirely.
        /// Each operation reads the getter twice: once for the null test and once to invoke it.
        /// </summary>
        public RalvoBex.MN.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // A multicast delegate would run several factories, but only the last one's return
                // value would reach the caller, so factories combined with += are rejected. The
                // next read of the property throws InvalidOperationException, and because
                // operations read it after the request is sent, that error appears after the
                // server has already acted. A null factory passes this check.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Returns a read-only view over Configuration.DefaultHeader rather than a copy. Headers
        /// added later through AddDefaultHeader show through, and writing to the view throws
        /// NotSupportedException.
        /// </summary>
        public IDictionary<String, String> DefaultHeader()
        {
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Stores the header on the Configuration, not on this instance. Every operation copies
        /// Configuration.DefaultHeader at its start, so the header goes out on all later requests
        /// that use that Configuration. If the key is Accept, Snapshot-Identifier, If-Match or
        /// If-None-Match, the per-call Add of that header throws ArgumentException for a duplicate
        /// key. Authorization is assigned through the indexer instead, so a non-empty access token
        /// overwrites a default Authorization.
        /// </summary>
        public void AddDefaultHeader(string key, string value)
        {
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Returns only the deserialized delete records; the status code and response headers from
        /// the WithHttpInfo form are discarded. Paging and change-version arguments left null are
        /// left out of the query string entirely rather than sent as defaults.
        /// </summary>
        public System.Collections.Generic.List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationDelete> DeletesStudentEducationOrganizationResponsibilityAssociations(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string))
        {
            return DeletesStudentEducationOrganizationResponsibilityAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Awaits the async WithHttpInfo form and unwraps Data. Any exception from the request,
        /// from ExceptionFactory or from deserialization propagates through the awaited task.
        /// </summary>
        public async System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationDelete>> DeletesStudentEducationOrganizationResponsibilityAssociationsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string))
        {
            return (await DeletesStudentEducationOrganizationResponsibilityAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Reads the tracked-delete feed with GET. Every operation builds its request in the same
        /// order: copy default headers, choose the content type and Accept, add the caller's
        /// parameters, set the bearer token, send, check ExceptionFactory, then deserialize. The
        /// form and file collections stay empty and are passed only because CallApi takes them as
        /// arguments.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationDelete>> DeletesStudentEducationOrganizationResponsibilityAssociationsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string))
        {

            // Fixed sub-path under the collection with no placeholders, so pathParams stays empty
            // for this operation.
            var path = "/ralvobex/studentEducationOrganizationResponsibilityAssociations/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copies the default headers so that per-call additions such as Accept,
            // Snapshot-Identifier and Authorization do not flow back into
            // Configuration.DefaultHeader and onto unrelated later requests.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // Both lists offer only application/json. The content type is chosen even though a GET
            // carries no body, because CallApi takes it as an argument. When SelectHeaderAccept
            // yields null, no Accept header is sent.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            // Add throws ArgumentException if the copied defaults already hold an Accept key, so
            // an Accept default header makes this operation fail before any request goes out.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Each filter is sent only when it has a value, and the test is against null, not
            // zero. For example, offset 0 with limit 25 produces both an offset pair and a limit
            // pair, while offset 0 with a null limit produces only the offset pair.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The two change-version bounds are independent. Either may be given alone, and
            // nothing here checks that minChangeVersion is at most maxChangeVersion; the range is
            // sent exactly as given.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Snapshot-Identifier travels as a request header, not a query pair, and is formatted
            // with ParameterToString. An empty string is still sent, because only null is skipped.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The Authorization header is set just above through the indexer. A bearer token
            // therefore replaces any Authorization default header, and when AccessToken is null or
            // empty no token header is added by this method. The value CallApi returns is cast to
            // IRestResponse, which throws InvalidCastException if it is of another type.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            // The status is kept as an int for ApiResponse. This includes 0, which RestSharp uses
            // when no HTTP response arrived, so a transport failure can surface as status 0 rather
            // than as an exception when the factory lets it through.
            int statusCode = (int)response.StatusCode;

            // With a null factory there is no error mapping: every response, including 4xx and 5xx
            // ones, goes on to deserialization and is returned with its status code.
            if (ExceptionFactory != null)
            {
                // The name passed is the plain operation name, and the async form passes the same
                // string, so a factory cannot tell sync and async calls apart by name.
                Exception exception = ExceptionFactory("DeletesStudentEducationOrganizationResponsibilityAssociations", response);
                if (exception != null) throw exception;
            }

            // Header names become dictionary keys through ToDictionary, which throws
            // ArgumentException if the response repeats a header name. The body is deserialized as
            // a list of delete records and cast; a null result passes the cast and becomes null
            // Data.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationDelete>)));
        }

        /// <summary>
        /// Async twin of the method above: the request is assembled the same way, and CallApiAsync
        /// is awaited instead of CallApi. Exceptions from the ExceptionFactory check or from
        /// deserialization are raised inside the returned task.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationDelete>>> DeletesStudentEducationOrganizationResponsibilityAssociationsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string))
        {

            var path = "/ralvobex/studentEducationOrganizationResponsibilityAssociations/deletes";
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

            // Query assembly matches the synchronous form pair for pair, so the same arguments
            // produce the same request in either form.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Control comes back here only after the response arrives. Everything after this point
            // runs exactly as in the synchronous form, including the ExceptionFactory check.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesStudentEducationOrganizationResponsibilityAssociations", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationDelete>)));
        }

        /// <summary>
        /// Deletes one association by id and returns nothing. Status and headers from the
        /// WithHttpInfo form are discarded, so a failure is visible only if it raises an exception:
        /// either the missing-id ApiException or one produced by ExceptionFactory.
        /// </summary>
        public void DeletestudentEducationOrganizationResponsibilityAssociationById(string id, string ifMatch = default(string))
        {
            DeletestudentEducationOrganizationResponsibilityAssociationByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Awaits the async WithHttpInfo form and drops its ApiResponse, with the same limits on
        /// error reporting as the synchronous form.
        /// </summary>
        public async System.Threading.Tasks.Task DeletestudentEducationOrganizationResponsibilityAssociationByIdAsync(string id, string ifMatch = default(string))
        {
            await DeletestudentEducationOrganizationResponsibilityAssociationByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Sends DELETE to the item path. The id is required. The optional ifMatch, when given,
        /// becomes an If-Match header, which under HTTP conditional-request rules lets the server
        /// refuse the delete if the stored representation no longer matches that entity tag.
        /// </summary>
        public ApiResponse<Object> DeletestudentEducationOrganizationResponsibilityAssociationByIdWithHttpInfo(string id, string ifMatch = default(string))
        {
            // Validation happens on the client before any request is built: a null id throws
            // ApiException with code 400 without contacting the server. An empty string is not
            // null and passes this test.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentEducationOrganizationResponsibilityAssociationsApi->DeletestudentEducationOrganizationResponsibilityAssociationById");

            var path = "/ralvobex/studentEducationOrganizationResponsibilityAssociations/{id}";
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

            // The key id matches the {id} placeholder in path. The value is formatted with
            // ParameterToString before it is handed to CallApi.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Only a non-null ifMatch adds the header. The value goes through ParameterToString
            // and is not otherwise checked here.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // DELETE with no body: postBody remains null and queryParams stays empty.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletestudentEducationOrganizationResponsibilityAssociationById", response);
                if (exception != null) throw exception;
            }

            // No body is deserialized for a delete. Data is always null, and only the status code
            // and headers carry information.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async twin of the delete: same validation, headers and path, with CallApiAsync awaited.
        /// Because this is an async method, the null-id ApiException is placed in the returned task
        /// rather than thrown at the call site.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeletestudentEducationOrganizationResponsibilityAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = default(string))
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentEducationOrganizationResponsibilityAssociationsApi->DeletestudentEducationOrganizationResponsibilityAssociationById");

            var path = "/ralvobex/studentEducationOrganizationResponsibilityAssociations/{id}";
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
                Exception exception = ExceptionFactory("DeletestudentEducationOrganizationResponsibilityAssociationById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Returns only the list of associations that match the filters. Every filter is optional;
        /// with all of them null, the request carries no query string at all.
        /// </summary>
        public System.Collections.Generic.List<RalvoBexStudentEducationOrganizationResponsibilityAssociation> GetStudentEducationOrganizationResponsibilityAssociations(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string responsibilityDescriptor = default(string), DateTime? beginDate = default(DateTime?), int? educationOrganizationId = default(int?), string studentUniqueId = default(string), DateTime? endDate = default(DateTime?), string id = default(string), string snapshotIdentifier = default(string))
        {
            return GetStudentEducationOrganizationResponsibilityAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, responsibilityDescriptor, beginDate, educationOrganizationId, studentUniqueId, endDate, id, snapshotIdentifier).Data;
        }

        public async System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexStudentEducationOrganizationResponsibilityAssociation>> GetStudentEducationOrganizationResponsibilityAssociationsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string responsibilityDescriptor = default(string), DateTime? beginDate = default(DateTime?), int? educationOrganizationId = default(int?), string studentUniqueId = default(string), DateTime? endDate = default(DateTime?), string id = default(string), string snapshotIdentifier = default(string))
        {
            return (await GetStudentEducationOrganizationResponsibilityAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, responsibilityDescriptor, beginDate, educationOrganizationId, studentUniqueId, endDate, id, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// GET on the collection path. Besides the paging and change-version arguments, it accepts
        /// field filters: responsibilityDescriptor, beginDate, educationOrganizationId,
        /// studentUniqueId, endDate and id. Each non-null filter is added as a query pair of the
        /// same name.
        /// </summary>
        public ApiResponse<List<RalvoBexStudentEducationOrganizationResponsibilityAssociation>> GetStudentEducationOrganizationResponsibilityAssociationsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string responsibilityDescriptor = default(string), DateTime? beginDate = default(DateTime?), int? educationOrganizationId = default(int?), string studentUniqueId = default(string), DateTime? endDate = default(DateTime?), string id = default(string), string snapshotIdentifier = default(string))
        {

            var path = "/ralvobex/studentEducationOrganizationResponsibilityAssociations";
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
            if (responsibilityDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "responsibilityDescriptor", responsibilityDescriptor)); // query parameter
            // Dates are converted by ParameterToKeyValuePairs, so the wire format of beginDate and
            // endDate is decided there, not in this method.
            if (beginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (endDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "endDate", endDate)); // query parameter
            // Here id is a query filter on the collection, unlike the by-id read, which puts the
            // id in the path. Filters given together are all sent. For example,
            // educationOrganizationId 7 with studentUniqueId "S1" yields two pairs alongside any
            // paging pairs.
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentEducationOrganizationResponsibilityAssociations", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as a list of association models. As in the other list
            // reads, the cast accepts null, so the plain form can return a null list.
            return new ApiResponse<List<RalvoBexStudentEducationOrganizationResponsibilityAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentEducationOrganizationResponsibilityAssociation>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentEducationOrganizationResponsibilityAssociation>)));
        }

        /// <summary>
        /// Async twin of the filtered list read. It takes the same twelve optional arguments in the
        /// same order, and the synchronous form's rules apply unchanged.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentEducationOrganizationResponsibilityAssociation>>> GetStudentEducationOrganizationResponsibilityAssociationsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string responsibilityDescriptor = default(string), DateTime? beginDate = default(DateTime?), int? educationOrganizationId = default(int?), string studentUniqueId = default(string), DateTime? endDate = default(DateTime?), string id = default(string), string snapshotIdentifier = default(string))
        {

            var path = "/ralvobex/studentEducationOrganizationResponsibilityAssociations";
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
            if (responsibilityDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "responsibilityDescriptor", responsibilityDescriptor)); // query parameter
            if (beginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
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
                Exception exception = ExceptionFactory("GetStudentEducationOrganizationResponsibilityAssociations", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<RalvoBexStudentEducationOrganizationResponsibilityAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentEducationOrganizationResponsibilityAssociation>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentEducationOrganizationResponsibilityAssociation>)));
        }

        /// <summary>
        /// Returns the single association for id and discards status and headers. If a 304 Not
        /// Modified comes back without ExceptionFactory raising, this form cannot show that status;
        /// the WithHttpInfo form keeps it.
        /// </summary>
        public RalvoBexStudentEducationOrganizationResponsibilityAssociation GetStudentEducationOrganizationResponsibilityAssociationsById(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string))
        {
            return GetStudentEducationOrganizationResponsibilityAssociationsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier).Data;
        }

        public async System.Threading.Tasks.Task<RalvoBexStudentEducationOrganizationResponsibilityAssociation> GetStudentEducationOrganizationResponsibilityAssociationsByIdAsync(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string))
        {
            return (await GetStudentEducationOrganizationResponsibilityAssociationsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// GET on the item path. The required id goes into the path; ifNoneMatch and
        /// snapshotIdentifier are optional headers.
        /// </summary>
        public ApiResponse<RalvoBexStudentEducationOrganizationResponsibilityAssociation> GetStudentEducationOrganizationResponsibilityAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string))
        {
            // A null id stops here with ApiException 400, before any path or header work and
            // before the network is touched.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentEducationOrganizationResponsibilityAssociationsApi->GetStudentEducationOrganizationResponsibilityAssociationsById");

            var path = "/ralvobex/studentEducationOrganizationResponsibilityAssociations/{id}";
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
            // If-None-Match makes this a conditional read under HTTP rules. When the value matches
            // the current entity tag, the server may answer 304 Not Modified instead of sending
            // the resource again.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentEducationOrganizationResponsibilityAssociationsById", response);
                if (exception != null) throw exception;
            }

            // Status code and headers are kept alongside Data, so a caller can read an ETag
            // header, if the response has one, for later use as ifMatch or ifNoneMatch.
            return new ApiResponse<RalvoBexStudentEducationOrganizationResponsibilityAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentEducationOrganizationResponsibilityAssociation)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentEducationOrganizationResponsibilityAssociation)));
        }

        /// <summary>
        /// Async twin of the by-id read. It has the same null-id check and the same conditional and
        /// snapshot headers, with CallApiAsync awaited.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentEducationOrganizationResponsibilityAssociation>> GetStudentEducationOrganizationResponsibilityAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string))
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentEducationOrganizationResponsibilityAssociationsApi->GetStudentEducationOrganizationResponsibilityAssociationsById");

            var path = "/ralvobex/studentEducationOrganizationResponsibilityAssociations/{id}";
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
                Exception exception = ExceptionFactory("GetStudentEducationOrganizationResponsibilityAssociationsById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<RalvoBexStudentEducationOrganizationResponsibilityAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentEducationOrganizationResponsibilityAssociation)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentEducationOrganizationResponsibilityAssociation)));
        }

        /// <summary>
        /// Returns only the list of key-change records. Paging, version bounds and the snapshot
        /// header behave as in the deletes feed.
        /// </summary>
        public System.Collections.Generic.List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationKeyChange> KeyChangesStudentEducationOrganizationResponsibilityAssociations(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string))
        {
            return KeyChangesStudentEducationOrganizationResponsibilityAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        public async System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationKeyChange>> KeyChangesStudentEducationOrganizationResponsibilityAssociationsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string))
        {
            return (await KeyChangesStudentEducationOrganizationResponsibilityAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// GET on the keyChanges sub-path. The request is assembled exactly as for the deletes
        /// feed; only the path, the operation name given to ExceptionFactory and the deserialized
        /// record type differ.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationKeyChange>> KeyChangesStudentEducationOrganizationResponsibilityAssociationsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string))
        {

            var path = "/ralvobex/studentEducationOrganizationResponsibilityAssociations/keyChanges";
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
            // Passing the same minChangeVersion and maxChangeVersion window here and to the
            // deletes feed reads both kinds of change over one range. Nothing in this class ties
            // the two calls together.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesStudentEducationOrganizationResponsibilityAssociations", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as a list of key-change records. The cast lets a null
            // result through as null Data.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationKeyChange>)));
        }

        /// <summary>
        /// Async twin of the key-change feed, following the same rules as the synchronous form.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationKeyChange>>> KeyChangesStudentEducationOrganizationResponsibilityAssociationsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string))
        {

            var path = "/ralvobex/studentEducationOrganizationResponsibilityAssociations/keyChanges";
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
                Exception exception = ExceptionFactory("KeyChangesStudentEducationOrganizationResponsibilityAssociations", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationKeyChange>)));
        }

        /// <summary>
        /// Creates an association from the model and returns nothing. The status code and response
        /// headers are available only from the WithHttpInfo form.
        /// </summary>
        public void PoststudentEducationOrganizationResponsibilityAssociation(RalvoBexStudentEducationOrganizationResponsibilityAssociation studentEducationOrganizationResponsibilityAssociation)
        {
            PoststudentEducationOrganizationResponsibilityAssociationWithHttpInfo(studentEducationOrganizationResponsibilityAssociation);
        }

        public async System.Threading.Tasks.Task PoststudentEducationOrganizationResponsibilityAssociationAsync(RalvoBexStudentEducationOrganizationResponsibilityAssociation studentEducationOrganizationResponsibilityAssociation)
        {
            await PoststudentEducationOrganizationResponsibilityAssociationAsyncWithHttpInfo(studentEducationOrganizationResponsibilityAssociation);
        }

        /// <summary>
        /// POST to the collection path with the serialized model as the body. A null model is
        /// rejected with ApiException 400 before anything is built.
        /// </summary>
        public ApiResponse<Object> PoststudentEducationOrganizationResponsibilityAssociationWithHttpInfo(RalvoBexStudentEducationOrganizationResponsibilityAssociation studentEducationOrganizationResponsibilityAssociation)
        {
            if (studentEducationOrganizationResponsibilityAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentEducationOrganizationResponsibilityAssociation' when calling StudentEducationOrganizationResponsibilityAssociationsApi->PoststudentEducationOrganizationResponsibilityAssociation");

            var path = "/ralvobex/studentEducationOrganizationResponsibilityAssociations";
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

            // The model is turned into the request body by ApiClient.Serialize. Because of the
            // null check above, the model is non-null at this point.
            if (studentEducationOrganizationResponsibilityAssociation != null && studentEducationOrganizationResponsibilityAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentEducationOrganizationResponsibilityAssociation); // http body (model) parameter
            else
                postBody = studentEducationOrganizationResponsibilityAssociation; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // POST sends postBody together with httpContentType, which was selected from the
            // application/json list.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PoststudentEducationOrganizationResponsibilityAssociation", response);
                if (exception != null) throw exception;
            }

            // As with delete, the response body is not read and Data is null; the outcome shows
            // only in the status code, the headers, or an exception from ExceptionFactory.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async twin of the create. The missing-model ApiException is placed in the returned task,
        /// and CallApiAsync is awaited for the POST.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PoststudentEducationOrganizationResponsibilityAssociationAsyncWithHttpInfo(RalvoBexStudentEducationOrganizationResponsibilityAssociation studentEducationOrganizationResponsibilityAssociation)
        {
            if (studentEducationOrganizationResponsibilityAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentEducationOrganizationResponsibilityAssociation' when calling StudentEducationOrganizationResponsibilityAssociationsApi->PoststudentEducationOrganizationResponsibilityAssociation");

            var path = "/ralvobex/studentEducationOrganizationResponsibilityAssociations";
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

            if (studentEducationOrganizationResponsibilityAssociation != null && studentEducationOrganizationResponsibilityAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentEducationOrganizationResponsibilityAssociation); // http body (model) parameter
            else
                postBody = studentEducationOrganizationResponsibilityAssociation; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PoststudentEducationOrganizationResponsibilityAssociation", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Replaces the association at id with the given model and returns nothing. Both id and the
        /// model are required; ifMatch is optional.
        /// </summary>
        public void PutstudentEducationOrganizationResponsibilityAssociation(string id, RalvoBexStudentEducationOrganizationResponsibilityAssociation studentEducationOrganizationResponsibilityAssociation, string ifMatch = default(string))
        {
            PutstudentEducationOrganizationResponsibilityAssociationWithHttpInfo(id, studentEducationOrganizationResponsibilityAssociation, ifMatch);
        }

        public async System.Threading.Tasks.Task PutstudentEducationOrganizationResponsibilityAssociationAsync(string id, RalvoBexStudentEducationOrganizationResponsibilityAssociation studentEducationOrganizationResponsibilityAssociation, string ifMatch = default(string))
        {
            await PutstudentEducationOrganizationResponsibilityAssociationAsyncWithHttpInfo(id, studentEducationOrganizationResponsibilityAssociation, ifMatch);
        }

        /// <summary>
        /// PUT to the item path. The required arguments are checked in order, id first, so when
        /// both are null the ApiException message names id.
        /// </summary>
        public ApiResponse<Object> PutstudentEducationOrganizationResponsibilityAssociationWithHttpInfo(string id, RalvoBexStudentEducationOrganizationResponsibilityAssociation studentEducationOrganizationResponsibilityAssociation, string ifMatch = default(string))
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentEducationOrganizationResponsibilityAssociationsApi->PutstudentEducationOrganizationResponsibilityAssociation");
            if (studentEducationOrganizationResponsibilityAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentEducationOrganizationResponsibilityAssociation' when calling StudentEducationOrganizationResponsibilityAssociationsApi->PutstudentEducationOrganizationResponsibilityAssociation");

            var path = "/ralvobex/studentEducationOrganizationResponsibilityAssociations/{id}";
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

            // The path value, the body and the If-Match header go into separate collections, so
            // the order of these steps does not change the request.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (studentEducationOrganizationResponsibilityAssociation != null && studentEducationOrganizationResponsibilityAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentEducationOrganizationResponsibilityAssociation); // http body (model) parameter
            else
                postBody = studentEducationOrganizationResponsibilityAssociation; // byte array
            // Passing the entity tag from an earlier read as ifMatch makes the replacement
            // conditional under HTTP rules. A server that honours it rejects the write if the
            // record changed in between.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // PUT sends the serialized model as the body, with the id value keyed to the {id}
            // placeholder of the item path.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutstudentEducationOrganizationResponsibilityAssociation", response);
                if (exception != null) throw exception;
            }

            // No body is deserialized. Success or failure shows in the status code, or in an
            // exception when ExceptionFactory produces one.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async twin of the replace: same two null checks in the same order, the same body and
        /// header handling, with CallApiAsync awaited.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutstudentEducationOrganizationResponsibilityAssociationAsyncWithHttpInfo(string id, RalvoBexStudentEducationOrganizationResponsibilityAssociation studentEducationOrganizationResponsibilityAssociation, string ifMatch = default(string))
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentEducationOrganizationResponsibilityAssociationsApi->PutstudentEducationOrganizationResponsibilityAssociation");
            if (studentEducationOrganizationResponsibilityAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentEducationOrganizationResponsibilityAssociation' when calling StudentEducationOrganizationResponsibilityAssociationsApi->PutstudentEducationOrganizationResponsibilityAssociation");

            var path = "/ralvobex/studentEducationOrganizationResponsibilityAssociations/{id}";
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
            if (studentEducationOrganizationResponsibilityAssociation != null && studentEducationOrganizationResponsibilityAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentEducationOrganizationResponsibilityAssociation); // http body (model) parameter
            else
                postBody = studentEducationOrganizationResponsibilityAssociation; // byte array
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutstudentEducationOrganizationResponsibilityAssociation", response);
                if (exception != null) throw exception;
            }

            // Data is null here as well, so the returned task's result carries only the status
            // code and headers.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
    }
}
