/*
 * Sends HTTP requests for records under /ralvobex/studentEducationOrganizationAssociations through
 * the ApiClient held in Configuration, and turns the replies into typed results. Each operation
 * builds its own path, query list, header map and optional JSON body. The header map starts from a
 * fresh copy of the configured default headers, then gets Accept, the operation's parameters and a
 * bearer token when AccessToken is set. The request goes out through CallApi or CallApiAsync, and
 * the raw response is handed to ExceptionFactory, which may turn it into a thrown exception;
 * otherwise status, headers and any deserialized body are wrapped in an ApiResponse. The plain
 * forms call their WithHttpInfo counterparts and keep only Data, so all request building lives in
 * the WithHttpInfo methods, and Configuration and ExceptionFactory are the only state shared
 * between calls.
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
    /// Client for the studentEducationOrganizationAssociations endpoints (/ralvobex/studentEducationOrganizationAssociations). Every operation comes in four forms: plain and
    /// WithHttpInfo, each sync and async.
    /// </summary>
    public class StudentEducationOrganizationAssociationsApi : IStudentEducationOrganizationAssociationsApi, IApiAccessor
    {
        /// <summary>
        /// Builds a fresh Configuration whose only value set here is BasePath, so this API gets its
        /// own configuration object rather than the one from Configuration.Default; any default
        /// headers or access token must then be added to this new object.
        /// </summary>
        public StudentEducationOrganizationAssociationsApi(String basePath)
        {
            this.Configuration = new Configuration { BasePath = basePath };
            // Replaces the field's initial factory, so responses are checked by
            // Configuration.DefaultExceptionFactory unless a caller assigns another.
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// When configuration is null, the object from Configuration.Default is used instead.
        /// AddDefaultHeader and the AccessToken read by every request then act on that object, so
        /// any other API instance holding the same object sees the same headers and token.
        /// </summary>
        public StudentEducationOrganizationAssociationsApi(Configuration configuration = null)
        {
            this.Configuration = configuration ?? RalvoBex.MN.Sdk.Client.Configuration.Default;
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Reads the URL from the RestSharp client inside Configuration.ApiClient rather than from
        /// a field of this class, so it reflects the client that requests actually go through.
        /// </summary>
        public String GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Every request reads ApiClient, DefaultHeader and AccessToken from this object at call
        /// time, so replacing it changes the target and credentials of all later calls, including
        /// those made through the plain wrappers.
        /// </summary>
        public Configuration Configuration { get; set; }

        /// <summary>
        /// Starts as a factory that returns null for every response, meaning no exception; both
        /// constructors overwrite it before any operation can read it.
        /// </summary>
        private RalvoBex.MN.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Each operation calls this with its own name and the raw response after the request
        /// completes. A non-null return is thrown, and a null return lets the result be built.
        /// Setting the property to null skips the check entirely, since every operation tests for
        /// null first.
        /// </summary>
        public RalvoBex.MN.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // A combined (multicast) delegate would hand back only its last handler's
                // exception, so the getter refuses it. Operations read this property after their
                // request, so a combined factory is only detected once the request has already
                // been sent, and the operation then throws InvalidOperationException.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                return _exceptionFactory;
            }
            // No check on assignment; the multicast rule is enforced only when the property is
            // read.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Wraps the live Configuration.DefaultHeader in a read-only view rather than a snapshot.
        /// Headers added later through AddDefaultHeader appear in it, while writes through the
        /// returned dictionary throw NotSupportedException.
        /// </summary>
        public IDictionary<String, String> DefaultHeader()
        {
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Writes to the Configuration held here, so the header is copied into every later request
        /// from this API and from any other object holding the same Configuration. Operations add
        /// Accept, Snapshot-Identifier, If-Match and If-None-Match with Dictionary.Add, so a
        /// default with one of those exact names makes them throw ArgumentException whenever that
        /// value is present.
        /// </summary>
        public void AddDefaultHeader(string key, string value)
        {
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Returns only the deserialized list; status code and headers are dropped, and any
        /// exception from the WithHttpInfo form propagates unchanged.
        /// </summary>
        public System.Collections.Generic.List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationDelete> DeletesStudentEducationOrganizationAssociations(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string))
        {
            return DeletesStudentEducationOrganizationAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Awaits the async WithHttpInfo form and unwraps Data. Exceptions raised while building or
        /// checking the request surface when the returned task is awaited, not at the call itself.
        /// </summary>
        public async System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationDelete>> DeletesStudentEducationOrganizationAssociationsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string))
        {
            return (await DeletesStudentEducationOrganizationAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Reads the deletes feed: a GET with no body whose only inputs are the paging,
        /// change-version and totalCount query values plus an optional Snapshot-Identifier header.
        /// For example, offset 100 and limit 50 with the rest null sends only offset and limit, in
        /// that order. The list is built from the response by ApiClient.Deserialize.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationDelete>> DeletesStudentEducationOrganizationAssociationsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string))
        {

            // The path has no placeholders, so pathParams stays empty for this operation.
            var path = "/ralvobex/studentEducationOrganizationAssociations/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copies the configured default headers into a per-request map, so the Accept,
            // Snapshot-Identifier and Authorization values added below never leak back into
            // Configuration.DefaultHeader.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // The content type is selected even though a GET sends no body, and CallApi receives
            // it along with the other pieces. Both selections offer ApiClient the single candidate
            // application/json.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            // Dictionary.Add throws ArgumentException if the copied defaults already hold an
            // Accept key spelled the same way, because the copy uses the default case-sensitive
            // string comparer.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Each value is sent only when non-null, so null omits the key while zero or false is
            // still sent; offset 0, for instance, still produces an offset pair. The empty first
            // argument to ParameterToKeyValuePairs is passed the same way for every query value.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Snapshot-Identifier travels as a header, not a query value. Like Accept, it is added
            // with Add, so a default header of the same name makes this line throw.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // By now headerParams holds the defaults, Accept, any Snapshot-Identifier and, when
            // AccessToken is non-empty, Authorization set to "Bearer " plus the token. That last
            // value is set through the indexer, so it replaces any default Authorization instead
            // of throwing; with an empty token, any default Authorization is sent unchanged. The
            // call blocks until ApiClient returns.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            // Converts the HttpStatusCode enum to its numeric value for the ApiResponse; OK
            // becomes 200.
            int statusCode = (int)response.StatusCode;

            // The factory sees the response before any deserialization, so an error response can
            // be turned into an exception before its body is read as a list.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesStudentEducationOrganizationAssociations", response);
                if (exception != null) throw exception;
            }

            // Headers are flattened to name/value strings, and ToDictionary throws
            // ArgumentException if two response headers share a name. The body is deserialized as
            // a list and cast directly: a null result passes through as null, and a result of any
            // other type raises InvalidCastException.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationDelete>)));
        }

        /// <summary>
        /// Builds the same request as the synchronous form, step by step in the same order; only
        /// the transport call is awaited, so the two bodies must be changed together to stay in
        /// step.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationDelete>>> DeletesStudentEducationOrganizationAssociationsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string))
        {

            var path = "/ralvobex/studentEducationOrganizationAssociations/deletes";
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

            // This is the only await in the method. Everything before it runs synchronously on the
            // caller's thread, and an exception thrown there, such as a duplicate-header
            // ArgumentException, is stored in the returned task.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Passes the same operation name as the sync path, so a custom factory cannot tell
                // the two apart by name.
                Exception exception = ExceptionFactory("DeletesStudentEducationOrganizationAssociations", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationDelete>)));
        }

        /// <summary>
        /// Returns nothing: status and headers from the WithHttpInfo call are discarded, and
        /// success shows only as no exception being thrown.
        /// </summary>
        public void DeletestudentEducationOrganizationAssociationById(string id, string ifMatch = default(string))
        {
            DeletestudentEducationOrganizationAssociationByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Awaits the delete and discards its ApiResponse; a null id makes the awaited task fail
        /// with ApiException.
        /// </summary>
        public async System.Threading.Tasks.Task DeletestudentEducationOrganizationAssociationByIdAsync(string id, string ifMatch = default(string))
        {
            await DeletestudentEducationOrganizationAssociationByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Sends DELETE to the item path, with id supplied as the path parameter and an optional
        /// If-Match header. No body is sent and none is read, so Data in the result is null.
        /// </summary>
        public ApiResponse<Object> DeletestudentEducationOrganizationAssociationByIdWithHttpInfo(string id, string ifMatch = default(string))
        {
            // Only null is rejected, with a client-side ApiException carrying 400, before any
            // request is built. An empty string passes this check and goes into pathParams
            // unchanged.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentEducationOrganizationAssociationsApi->DeletestudentEducationOrganizationAssociationById");

            // The {id} placeholder pairs with the "id" key put into pathParams below, and CallApi
            // receives both together.
            var path = "/ralvobex/studentEducationOrganizationAssociations/{id}";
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

            // ParameterToString produces the text used for the {id} segment.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Under HTTP conditional-request rules, If-Match asks the server to act only if the
            // record's current entity tag matches this value. When ifMatch is null the header is
            // left out, so no precondition is sent.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // DELETE with a null postBody; the selected content type is still passed to CallApi.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletestudentEducationOrganizationAssociationById", response);
                if (exception != null) throw exception;
            }

            // No body is deserialized; only the status code and flattened headers are returned.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async twin of the delete, with the same checks, headers and operation name; only
        /// CallApiAsync is awaited.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeletestudentEducationOrganizationAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = default(string))
        {
            // Because this is an async method, this ApiException is not thrown to the caller
            // directly; it faults the returned task instead.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentEducationOrganizationAssociationsApi->DeletestudentEducationOrganizationAssociationById");

            var path = "/ralvobex/studentEducationOrganizationAssociations/{id}";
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

            // Awaited DELETE. Since ConfigureAwait is not used, the factory check below resumes on
            // the captured synchronization context, if there is one.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletestudentEducationOrganizationAssociationById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Queries the collection with paging, change-version and totalCount values and five field
        /// filters, returning only the deserialized records.
        /// </summary>
        public System.Collections.Generic.List<RalvoBexStudentEducationOrganizationAssociation> GetStudentEducationOrganizationAssociations(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? educationOrganizationId = default(int?), string studentUniqueId = default(string), string sexDescriptor = default(string), bool? hispanicLatinoEthnicity = default(bool?), string id = default(string), string snapshotIdentifier = default(string))
        {
            return GetStudentEducationOrganizationAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, educationOrganizationId, studentUniqueId, sexDescriptor, hispanicLatinoEthnicity, id, snapshotIdentifier).Data;
        }

        public async System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexStudentEducationOrganizationAssociation>> GetStudentEducationOrganizationAssociationsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? educationOrganizationId = default(int?), string studentUniqueId = default(string), string sexDescriptor = default(string), bool? hispanicLatinoEthnicity = default(bool?), string id = default(string), string snapshotIdentifier = default(string))
        {
            return (await GetStudentEducationOrganizationAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, educationOrganizationId, studentUniqueId, sexDescriptor, hispanicLatinoEthnicity, id, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Lists records matching whichever filters are non-null, and each one becomes a query pair
        /// added in parameter order. For instance, educationOrganizationId 255901 and limit 25 with
        /// the rest null sends limit first and educationOrganizationId second. The id here is a
        /// query filter, not a path segment as in the by-id operations.
        /// </summary>
        public ApiResponse<List<RalvoBexStudentEducationOrganizationAssociation>> GetStudentEducationOrganizationAssociationsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? educationOrganizationId = default(int?), string studentUniqueId = default(string), string sexDescriptor = default(string), bool? hispanicLatinoEthnicity = default(bool?), string id = default(string), string snapshotIdentifier = default(string))
        {

            // Same path as the create operation; only the GET method tells them apart.
            var path = "/ralvobex/studentEducationOrganizationAssociations";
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
            if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (sexDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sexDescriptor", sexDescriptor)); // query parameter
            // This filter is a bool?, and only null is skipped: passing false sends a false filter
            // rather than turning the filter off.
            if (hispanicLatinoEthnicity != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "hispanicLatinoEthnicity", hispanicLatinoEthnicity)); // query parameter
            // Here id is only an optional filter and may be null, unlike the required id of the
            // by-id operations.
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // The header is added after all query values, and Add throws if the defaults already
            // contain this exact name.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Blocking GET with no body. The query pairs go to CallApi as a list, which keeps
            // their insertion order and allows repeated keys.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentEducationOrganizationAssociations", response);
                if (exception != null) throw exception;
            }

            // The list comes from ApiClient.Deserialize on the full response. The factory has
            // already had its chance to throw, so this step only runs for responses it let
            // through.
            return new ApiResponse<List<RalvoBexStudentEducationOrganizationAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentEducationOrganizationAssociation>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentEducationOrganizationAssociation>)));
        }

        /// <summary>
        /// Async form of the filtered list query; its parameter handling matches the sync form pair
        /// for pair.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentEducationOrganizationAssociation>>> GetStudentEducationOrganizationAssociationsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? educationOrganizationId = default(int?), string studentUniqueId = default(string), string sexDescriptor = default(string), bool? hispanicLatinoEthnicity = default(bool?), string id = default(string), string snapshotIdentifier = default(string))
        {

            var path = "/ralvobex/studentEducationOrganizationAssociations";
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
            if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (sexDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sexDescriptor", sexDescriptor)); // query parameter
            if (hispanicLatinoEthnicity != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "hispanicLatinoEthnicity", hispanicLatinoEthnicity)); // query parameter
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited GET; exceptions from the factory check below surface through the returned
            // task.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentEducationOrganizationAssociations", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<RalvoBexStudentEducationOrganizationAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentEducationOrganizationAssociation>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentEducationOrganizationAssociation>)));
        }

        /// <summary>
        /// Fetches one record by id and returns only the deserialized model.
        /// </summary>
        public RalvoBexStudentEducationOrganizationAssociation GetStudentEducationOrganizationAssociationsById(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string))
        {
            return GetStudentEducationOrganizationAssociationsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier).Data;
        }

        public async System.Threading.Tasks.Task<RalvoBexStudentEducationOrganizationAssociation> GetStudentEducationOrganizationAssociationsByIdAsync(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string))
        {
            return (await GetStudentEducationOrganizationAssociationsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Reads a single record: id becomes the path parameter, If-None-Match and
        /// Snapshot-Identifier become optional headers, and the body is deserialized as one model
        /// rather than a list.
        /// </summary>
        public ApiResponse<RalvoBexStudentEducationOrganizationAssociation> GetStudentEducationOrganizationAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string))
        {
            // Only a null id is refused, before any header or path work. The message names the
            // plain operation even when the call came in through the WithHttpInfo form.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentEducationOrganizationAssociationsApi->GetStudentEducationOrganizationAssociationsById");

            var path = "/ralvobex/studentEducationOrganizationAssociations/{id}";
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
            // Under HTTP conditional rules, a matching If-None-Match lets the server answer 304
            // with no body. In that case, what Data holds depends on ExceptionFactory and
            // Deserialize.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Both optional headers are added with Add, in this order, and a null value leaves its
            // header out entirely.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentEducationOrganizationAssociationsById", response);
                if (exception != null) throw exception;
            }

            // Casts Deserialize's result to the single model type. The status code and headers
            // travel with it, so callers of the WithHttpInfo form can inspect them alongside the
            // model.
            return new ApiResponse<RalvoBexStudentEducationOrganizationAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentEducationOrganizationAssociation)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentEducationOrganizationAssociation)));
        }

        /// <summary>
        /// Async single-record read, with the same id check, headers and operation name as the sync
        /// form.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentEducationOrganizationAssociation>> GetStudentEducationOrganizationAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string))
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentEducationOrganizationAssociationsApi->GetStudentEducationOrganizationAssociationsById");

            var path = "/ralvobex/studentEducationOrganizationAssociations/{id}";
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

            // Only this transport call differs from the sync form.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentEducationOrganizationAssociationsById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<RalvoBexStudentEducationOrganizationAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentEducationOrganizationAssociation)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentEducationOrganizationAssociation)));
        }

        /// <summary>
        /// Returns the key-change records as a list, discarding status and headers.
        /// </summary>
        public System.Collections.Generic.List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationKeyChange> KeyChangesStudentEducationOrganizationAssociations(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string))
        {
            return KeyChangesStudentEducationOrganizationAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        public async System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationKeyChange>> KeyChangesStudentEducationOrganizationAssociationsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string))
        {
            return (await KeyChangesStudentEducationOrganizationAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Reads the keyChanges feed with the same six inputs as the deletes feed. Only the path,
        /// the list's element type and the operation name given to ExceptionFactory differ.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationKeyChange>> KeyChangesStudentEducationOrganizationAssociationsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string))
        {

            // The path has no placeholders, so no path parameters are set.
            var path = "/ralvobex/studentEducationOrganizationAssociations/keyChanges";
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
            // Snapshot-Identifier is the last header added before Authorization.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Blocking GET; the factory checks the response under the name
            // KeyChangesStudentEducationOrganizationAssociations.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesStudentEducationOrganizationAssociations", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as a list of key-change records, but a duplicate response
            // header name makes ToDictionary throw before the list is read.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationKeyChange>)));
        }

        /// <summary>
        /// Async form of the key-change feed, with the same parameters and the same order of query
        /// pairs.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationKeyChange>>> KeyChangesStudentEducationOrganizationAssociationsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string))
        {

            var path = "/ralvobex/studentEducationOrganizationAssociations/keyChanges";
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

            // Awaited GET. Nothing after this point runs until it completes, so a caller that
            // never awaits the task never sees factory exceptions.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesStudentEducationOrganizationAssociations", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentEducationOrganizationAssociationKeyChange>)));
        }

        /// <summary>
        /// Creates a record by POST and returns nothing; success shows only as no exception being
        /// thrown.
        /// </summary>
        public void PoststudentEducationOrganizationAssociation(RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation)
        {
            PoststudentEducationOrganizationAssociationWithHttpInfo(studentEducationOrganizationAssociation);
        }

        /// <summary>
        /// Awaits the POST and drops its status and headers.
        /// </summary>
        public async System.Threading.Tasks.Task PoststudentEducationOrganizationAssociationAsync(RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation)
        {
            await PoststudentEducationOrganizationAssociationAsyncWithHttpInfo(studentEducationOrganizationAssociation);
        }

        /// <summary>
        /// POSTs the model as a JSON body to the collection path, with no query or path values. The
        /// response body is not read, and Data is null.
        /// </summary>
        public ApiResponse<Object> PoststudentEducationOrganizationAssociationWithHttpInfo(RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation)
        {
            // A null model is refused client-side with ApiException 400, before any serialization.
            if (studentEducationOrganizationAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentEducationOrganizationAssociation' when calling StudentEducationOrganizationAssociationsApi->PoststudentEducationOrganizationAssociation");

            var path = "/ralvobex/studentEducationOrganizationAssociations";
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

            // ApiClient.Serialize turns the model into the request body before it is handed to
            // CallApi.
            if (studentEducationOrganizationAssociation != null && studentEducationOrganizationAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentEducationOrganizationAssociation); // http body (model) parameter
            else
                postBody = studentEducationOrganizationAssociation; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // POST with the serialized body and the application/json content type selected
            // earlier.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PoststudentEducationOrganizationAssociation", response);
                if (exception != null) throw exception;
            }

            // Returns status and headers only; Data is null, so any body the server sends back is
            // not parsed.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async create; its validation, serialization and headers match the sync form.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PoststudentEducationOrganizationAssociationAsyncWithHttpInfo(RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation)
        {
            if (studentEducationOrganizationAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentEducationOrganizationAssociation' when calling StudentEducationOrganizationAssociationsApi->PoststudentEducationOrganizationAssociation");

            var path = "/ralvobex/studentEducationOrganizationAssociations";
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

            if (studentEducationOrganizationAssociation != null && studentEducationOrganizationAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentEducationOrganizationAssociation); // http body (model) parameter
            else
                postBody = studentEducationOrganizationAssociation; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited POST; the serialized body was built synchronously before this point.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PoststudentEducationOrganizationAssociation", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Replaces the record at id with the given model; both arguments are required.
        /// </summary>
        public void PutstudentEducationOrganizationAssociation(string id, RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation, string ifMatch = default(string))
        {
            PutstudentEducationOrganizationAssociationWithHttpInfo(id, studentEducationOrganizationAssociation, ifMatch);
        }

        public async System.Threading.Tasks.Task PutstudentEducationOrganizationAssociationAsync(string id, RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation, string ifMatch = default(string))
        {
            await PutstudentEducationOrganizationAssociationAsyncWithHttpInfo(id, studentEducationOrganizationAssociation, ifMatch);
        }

        /// <summary>
        /// PUTs the serialized model to the item path, with id as the path parameter and an
        /// optional If-Match header. Nothing is deserialized from the reply.
        /// </summary>
        public ApiResponse<Object> PutstudentEducationOrganizationAssociationWithHttpInfo(string id, RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation, string ifMatch = default(string))
        {
            // id is checked before the model, so when both are null the ApiException names "id".
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentEducationOrganizationAssociationsApi->PutstudentEducationOrganizationAssociation");
            if (studentEducationOrganizationAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentEducationOrganizationAssociation' when calling StudentEducationOrganizationAssociationsApi->PutstudentEducationOrganizationAssociation");

            var path = "/ralvobex/studentEducationOrganizationAssociations/{id}";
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

            // The path parameter is set before the body and header, but they go into separate
            // collections, so their order does not change what CallApi receives.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (studentEducationOrganizationAssociation != null && studentEducationOrganizationAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentEducationOrganizationAssociation); // http body (model) parameter
            else
                postBody = studentEducationOrganizationAssociation; // byte array
            // If-Match makes the replacement conditional under HTTP rules. When ifMatch is null
            // the header is left out, so the PUT carries no precondition.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The PUT carries both the {id} path value and the serialized body.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutstudentEducationOrganizationAssociation", response);
                if (exception != null) throw exception;
            }

            // Only status and headers come back from a PUT.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async replace, with the same two required-parameter checks in the same order.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutstudentEducationOrganizationAssociationAsyncWithHttpInfo(string id, RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation, string ifMatch = default(string))
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentEducationOrganizationAssociationsApi->PutstudentEducationOrganizationAssociation");
            if (studentEducationOrganizationAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentEducationOrganizationAssociation' when calling StudentEducationOrganizationAssociationsApi->PutstudentEducationOrganizationAssociation");

            var path = "/ralvobex/studentEducationOrganizationAssociations/{id}";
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
            if (studentEducationOrganizationAssociation != null && studentEducationOrganizationAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentEducationOrganizationAssociation); // http body (model) parameter
            else
                postBody = studentEducationOrganizationAssociation; // byte array
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited PUT; any required-parameter exception above has already faulted the task
            // before this point is reached.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutstudentEducationOrganizationAssociation", response);
                if (exception != null) throw exception;
            }

            // Returns the same null-Data result as the sync PUT.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
    }
}
