/*
 * Wraps the disciplineActions REST endpoints in typed calls that build each HTTP request by hand
 * and pass it to the ApiClient held by Configuration. Every WithHttpInfo method follows the same
 * path: reject a missing required argument with an ApiException carrying 400, copy the default
 * headers, add Accept plus any path, query and header values that were supplied, attach a bearer
 * token when one is configured, send, then give the raw response to ExceptionFactory, which alone
 * decides whether the call throws. Reads deserialize the body into model types, while delete, post
 * and put return only status and headers. The plain and Async forms delegate to their WithHttpInfo
 * counterparts and keep only Data or nothing.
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
    /// Client for the disciplineActions endpoints (/ralvobex/disciplineActions). Every operation comes in four forms: plain and
    /// WithHttpInfo, each sync and async.
    /// </summary>
    public class DisciplineActionsApi : IDisciplineActionsApi, IApiAccessor
    {
        /// <summary>
        /// Builds a fresh Configuration from just a base path, so this instance does not share the
        /// Configuration.Default object that the other constructor falls back to.
        /// </summary>
        public DisciplineActionsApi(String basePath)
        {
            this.Configuration = new Configuration { BasePath = basePath };
            // Assigned in both constructors, so the field initializer's lambda, which returns null
            // for every response, does not govern a newly built instance.
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// With no argument, or null, this instance shares Configuration.Default, so tokens and
        /// default headers set there, and any AddDefaultHeader call made through this client, are
        /// seen by every other client using that same object.
        /// </summary>
        public DisciplineActionsApi(Configuration configuration = null)
        {
            this.Configuration = configuration ?? RalvoBex.MN.Sdk.Client.Configuration.Default;
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Reads the URL from the RestClient inside Configuration.ApiClient each time it is called
        /// rather than from a value cached on this class.
        /// </summary>
        public String GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Settable after construction; each request method reads it at call time, so replacing it
        /// changes the headers, token and ApiClient used by later calls only.
        /// </summary>
        public Configuration Configuration { get; set; }

        /// <summary>
        /// Backing field; its initial lambda returns null for every response, which the request
        /// methods treat as "do not throw". Both constructors overwrite it.
        /// </summary>
        private RalvoBex.MN.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        public RalvoBex.MN.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // Invoking a multicast delegate yields only the last target's return value, so a
                // delegate with more than one target is rejected here; since every request reads
                // this property, such a value makes each later call throw
                // InvalidOperationException.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                return _exceptionFactory;
            }
            // Null is accepted; the request methods then skip the check and return every response
            // as a normal result, whatever its status code.
            set { _exceptionFactory = value; }
        }

        public IDictionary<String, String> DefaultHeader()
        {
            // ReadOnlyDictionary wraps the configuration's dictionary without copying it, so the
            // caller cannot change it through this view but will see headers added later through
            // AddDefaultHeader.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        public void AddDefaultHeader(string key, string value)
        {
            // Mutates the Configuration in place; when that object is Configuration.Default the
            // header reaches every client sharing it. Each request copies the defaults at its
            // start, so only requests begun afterwards carry the new header.
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Discards the ApiResponse; success or failure is signalled only by whether
        /// ExceptionFactory turned the response into an exception.
        /// </summary>
        public void DeleteDisciplineActionById(string id, string ifMatch = null)
        {
            DeleteDisciplineActionByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Awaits the async WithHttpInfo form; a null id still raises ApiException, surfaced
        /// through the returned task rather than thrown before it.
        /// </summary>
        public async System.Threading.Tasks.Task DeleteDisciplineActionByIdAsync(string id, string ifMatch = null)
        {
            await DeleteDisciplineActionByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Sends DELETE to the item's URL. A null id fails locally with ApiException 400 before any
        /// request is made, so that 400 never came from the server. Data in the result is always
        /// null.
        /// </summary>
        public ApiResponse<Object> DeleteDisciplineActionByIdWithHttpInfo(string id, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling DisciplineActionsApi->DeleteDisciplineActionById");

            // The placeholder name must match the "id" key put into pathParams below; renaming one
            // without the other breaks the pairing.
            var path = "/ralvobex/disciplineActions/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A fresh copy of the default headers per request, so the Accept, If-Match and
            // Authorization entries added below never leak back into Configuration. Accept and
            // If-Match are added with Add, which throws ArgumentException if a default header
            // already uses exactly that name; Authorization uses the indexer and replaces a
            // default one.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // Stays null because this DELETE sends no body.
            Object postBody = null;

            // Computed for every operation and passed to CallApi even though this request has no
            // body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            // Accept is added only when SelectHeaderAccept returns a value; a null result leaves
            // the header out instead of sending it empty.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only when supplied, so with a null ifMatch the request carries no
            // version precondition.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // By now Authorization holds "Bearer " plus the token when AccessToken is non-empty;
            // with a null or empty token any default Authorization header goes out unchanged. The
            // cast throws InvalidCastException if CallApi returns something other than an
            // IRestResponse.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            // The enum value becomes its numeric code, for example HttpStatusCode.NoContent gives
            // 204.
            int statusCode = (int)response.StatusCode;

            // The factory, not this method, decides which status codes are errors. The property is
            // read twice, once for the null test and once for the call, and each read runs the
            // multicast check.
            if (ExceptionFactory != null)
            {
                // The operation name is passed so a single factory can tell calls apart; a null
                // return means the response is accepted as is.
                Exception exception = ExceptionFactory("DeleteDisciplineActionById", response);
                if (exception != null) throw exception;
            }

            // Headers are flattened into a name-keyed dictionary with each value rendered by
            // ToString; no body is read for a delete.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async twin of the synchronous delete with identical validation and request construction;
        /// only the send is awaited, so both must be kept in step when either changes.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteDisciplineActionByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            // Thrown inside the async body, so callers observe it when awaiting the returned task.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling DisciplineActionsApi->DeleteDisciplineActionById");

            var path = "/ralvobex/disciplineActions/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copied per call here as well, so concurrent async calls on one client do not share a
            // header dictionary.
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

            // Everything after this line runs once the response arrives, with the same factory
            // check and result shape as the synchronous path.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteDisciplineActionById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Returns only the deserialized list from the deletes endpoint, dropping status code and
        /// headers.
        /// </summary>
        public List<TrackedChangesRalvoBexDisciplineActionDelete> DeletesDisciplineActions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return DeletesDisciplineActionsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Awaits the async WithHttpInfo form and keeps only its Data.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexDisciplineActionDelete>> DeletesDisciplineActionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await DeletesDisciplineActionsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Reads TrackedChangesRalvoBexDisciplineActionDelete records from the deletes path. No
        /// argument is required, so there is no validation step; every parameter is optional and
        /// left out of the request when null.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexDisciplineActionDelete>> DeletesDisciplineActionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // A fixed path with no placeholder, so pathParams stays empty.
            var path = "/ralvobex/disciplineActions/deletes";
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

            // Each optional filter is appended only when it has a value, in this fixed order.
            // Example: offset 0 and limit 25 with the rest null give exactly two entries, offset
            // then limit; offset 0 is still sent because only null is skipped.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The two change-version bounds are sent independently; nothing here compares them, so
            // a minimum above the maximum is passed through as given.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount is a nullable bool, so false is still sent and only null leaves it out.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Snapshot-Identifier goes in a header, not the query string; like Accept it uses Add,
            // so it must not already be among the default headers.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // GET with no body; postBody is passed as null.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesDisciplineActions", response);
                if (exception != null) throw exception;
            }

            // Data is whatever ApiClient.Deserialize returns, cast to the list type; a result of
            // any other type makes the cast throw InvalidCastException.
            return new ApiResponse<List<TrackedChangesRalvoBexDisciplineActionDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexDisciplineActionDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexDisciplineActionDelete>)));
        }

        /// <summary>
        /// Async twin of the deletes read; its filters and their order must match the synchronous
        /// form.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexDisciplineActionDelete>>> DeletesDisciplineActionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/disciplineActions/deletes";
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

            // Same conditional appends as the synchronous form, so identical arguments yield
            // identical query lists.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited GET; the factory check and deserialization below run after the response
            // arrives.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesDisciplineActions", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexDisciplineActionDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexDisciplineActionDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexDisciplineActionDelete>)));
        }

        /// <summary>
        /// Lists discipline actions, adding studentUniqueId and responsibilitySchoolId filters to
        /// the paging and change-version set used by the tracked-change reads.
        /// </summary>
        public List<RalvoBexDisciplineAction> GetDisciplineActions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string studentUniqueId = null, int? responsibilitySchoolId = null, string snapshotIdentifier = null)
        {
            return GetDisciplineActionsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, studentUniqueId, responsibilitySchoolId, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Awaits the async WithHttpInfo form and returns only its Data.
        /// </summary>
        public async System.Threading.Tasks.Task<List<RalvoBexDisciplineAction>> GetDisciplineActionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string studentUniqueId = null, int? responsibilitySchoolId = null, string snapshotIdentifier = null)
        {
            return (await GetDisciplineActionsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, studentUniqueId, responsibilitySchoolId, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Collection GET on the base path. Example: called with limit 25 and studentUniqueId "S1"
        /// only, the query holds limit then studentUniqueId, pathParams is empty and no
        /// Snapshot-Identifier header is sent.
        /// </summary>
        public ApiResponse<List<RalvoBexDisciplineAction>> GetDisciplineActionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string studentUniqueId = null, int? responsibilitySchoolId = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/disciplineActions";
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

            // The first five filters are the same ones sent by the deletes and keyChanges reads.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The two extra filters are appended after the shared five, so they always come last
            // in the query.
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            // responsibilitySchoolId is a nullable int, so 0 is sent and only null is skipped.
            if (responsibilitySchoolId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "responsibilitySchoolId", responsibilitySchoolId)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetDisciplineActions", response);
                if (exception != null) throw exception;
            }

            // Deserialized as a list of RalvoBexDisciplineAction; status and headers come along
            // for callers that need them.
            return new ApiResponse<List<RalvoBexDisciplineAction>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexDisciplineAction>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexDisciplineAction>)));
        }

        /// <summary>
        /// Async twin of the collection read; the eight parameters and their order must stay
        /// aligned with the synchronous form and the plain wrappers.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexDisciplineAction>>> GetDisciplineActionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string studentUniqueId = null, int? responsibilitySchoolId = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/disciplineActions";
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
            // Appended after the shared filters, matching the synchronous order.
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (responsibilitySchoolId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "responsibilitySchoolId", responsibilitySchoolId)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited GET; a factory exception thrown after this point faults the returned task.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetDisciplineActions", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<RalvoBexDisciplineAction>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexDisciplineAction>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexDisciplineAction>)));
        }

        /// <summary>
        /// Returns only the model, dropping status code and headers.
        /// </summary>
        public RalvoBexDisciplineAction GetDisciplineActionsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return GetDisciplineActionsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Awaits the async WithHttpInfo form and returns its Data.
        /// </summary>
        public async System.Threading.Tasks.Task<RalvoBexDisciplineAction> GetDisciplineActionsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return (await GetDisciplineActionsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Fetches one discipline action by id. A null id fails locally with ApiException 400; an
        /// empty string passes this check and is formatted into the path like any other value.
        /// </summary>
        public ApiResponse<RalvoBexDisciplineAction> GetDisciplineActionsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling DisciplineActionsApi->GetDisciplineActionsById");

            // Same placeholder pattern as delete and put; the value comes from the "id" entry in
            // pathParams.
            var path = "/ralvobex/disciplineActions/{id}";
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
            // With If-None-Match set the server may answer without a body; whatever Deserialize
            // returns for that response becomes Data unless ExceptionFactory throws first.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Both optional headers use Add, so neither name may already be among the default
            // headers.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetDisciplineActionsById", response);
                if (exception != null) throw exception;
            }

            // A single model is deserialized here, not a list.
            return new ApiResponse<RalvoBexDisciplineAction>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexDisciplineAction)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexDisciplineAction)));
        }

        /// <summary>
        /// Async twin of the by-id read with the same id check and conditional headers.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexDisciplineAction>> GetDisciplineActionsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling DisciplineActionsApi->GetDisciplineActionsById");

            var path = "/ralvobex/disciplineActions/{id}";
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

            // Formatted through ParameterToString like the synchronous form, so both produce the
            // same path value for the same id.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited GET; the response is checked by the factory before being deserialized.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetDisciplineActionsById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<RalvoBexDisciplineAction>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexDisciplineAction)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexDisciplineAction)));
        }

        /// <summary>
        /// Returns only the deserialized list of key-change records.
        /// </summary>
        public List<TrackedChangesRalvoBexDisciplineActionKeyChange> KeyChangesDisciplineActions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return KeyChangesDisciplineActionsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Awaits the async WithHttpInfo form and keeps only its Data.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexDisciplineActionKeyChange>> KeyChangesDisciplineActionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await KeyChangesDisciplineActionsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Same request shape as the deletes read, aimed at the keyChanges path and deserialized
        /// into TrackedChangesRalvoBexDisciplineActionKeyChange records.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexDisciplineActionKeyChange>> KeyChangesDisciplineActionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/disciplineActions/keyChanges";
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

            // The filter list matches the deletes read one for one; each of the four
            // tracked-change WithHttpInfo methods holds its own copy of it.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // GET with no body and no path parameters.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name passed here is what a custom factory sees for this endpoint.
                Exception exception = ExceptionFactory("KeyChangesDisciplineActions", response);
                if (exception != null) throw exception;
            }

            // Deserialized as the key-change list type; the cast throws InvalidCastException if
            // Deserialize returns another type.
            return new ApiResponse<List<TrackedChangesRalvoBexDisciplineActionKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexDisciplineActionKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexDisciplineActionKeyChange>)));
        }

        /// <summary>
        /// Async twin of the keyChanges read; only the send is awaited.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexDisciplineActionKeyChange>>> KeyChangesDisciplineActionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/disciplineActions/keyChanges";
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

            // Awaited GET; the factory check and deserialization follow once it completes.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesDisciplineActions", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexDisciplineActionKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexDisciplineActionKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexDisciplineActionKeyChange>)));
        }

        /// <summary>
        /// Creates a discipline action; the server's reply body is not read and the ApiResponse is
        /// discarded.
        /// </summary>
        public void PostDisciplineAction(RalvoBexDisciplineAction disciplineAction)
        {
            PostDisciplineActionWithHttpInfo(disciplineAction);
        }

        /// <summary>
        /// Awaits the async WithHttpInfo form; a null model surfaces as a faulted task.
        /// </summary>
        public async System.Threading.Tasks.Task PostDisciplineActionAsync(RalvoBexDisciplineAction disciplineAction)
        {
            await PostDisciplineActionAsyncWithHttpInfo(disciplineAction);
        }

        /// <summary>
        /// POSTs the model to the collection path. A null model fails locally with ApiException
        /// 400; otherwise the body comes from ApiClient.Serialize and goes out with the content
        /// type chosen below. Data is always null.
        /// </summary>
        public ApiResponse<Object> PostDisciplineActionWithHttpInfo(RalvoBexDisciplineAction disciplineAction)
        {
            if (disciplineAction == null)
                throw new ApiException(400, "Missing required parameter 'disciplineAction' when calling DisciplineActionsApi->PostDisciplineAction");

            var path = "/ralvobex/disciplineActions";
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

            // Serialization runs before the token is attached and before sending, so a Serialize
            // failure throws without any request being made.
            if (disciplineAction != null && disciplineAction.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(disciplineAction); // http body (model) parameter
            else
                postBody = disciplineAction; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // pathParams is empty because the collection path has no placeholder.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostDisciplineAction", response);
                if (exception != null) throw exception;
            }

            // Response headers are kept here; any header the server returns for the new item, such
            // as Location, is reachable only through this WithHttpInfo form since the plain Post
            // discards it.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async twin of the create call with the same null check and serialization step.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostDisciplineActionAsyncWithHttpInfo(RalvoBexDisciplineAction disciplineAction)
        {
            if (disciplineAction == null)
                throw new ApiException(400, "Missing required parameter 'disciplineAction' when calling DisciplineActionsApi->PostDisciplineAction");

            var path = "/ralvobex/disciplineActions";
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

            // Serialized before the awaited send, so a Serialize failure faults the task without a
            // request.
            if (disciplineAction != null && disciplineAction.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(disciplineAction); // http body (model) parameter
            else
                postBody = disciplineAction; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited POST; the factory inspects the response before the header-only result is
            // built.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostDisciplineAction", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Replaces an existing discipline action; the ApiResponse is discarded.
        /// </summary>
        public void PutDisciplineAction(string id, RalvoBexDisciplineAction disciplineAction, string ifMatch = null)
        {
            PutDisciplineActionWithHttpInfo(id, disciplineAction, ifMatch);
        }

        /// <summary>
        /// Awaits the async WithHttpInfo form; validation failures surface through the returned
        /// task.
        /// </summary>
        public async System.Threading.Tasks.Task PutDisciplineActionAsync(string id, RalvoBexDisciplineAction disciplineAction, string ifMatch = null)
        {
            await PutDisciplineActionAsyncWithHttpInfo(id, disciplineAction, ifMatch);
        }

        /// <summary>
        /// Replaces the item at the id's URL with the serialized model. Both id and model are
        /// required and checked in that order, so with both null the error names id. Data in the
        /// result is always null.
        /// </summary>
        public ApiResponse<Object> PutDisciplineActionWithHttpInfo(string id, RalvoBexDisciplineAction disciplineAction, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling DisciplineActionsApi->PutDisciplineAction");
            if (disciplineAction == null)
                throw new ApiException(400, "Missing required parameter 'disciplineAction' when calling DisciplineActionsApi->PutDisciplineAction");

            var path = "/ralvobex/disciplineActions/{id}";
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

            // Only this path value selects the target; the model is serialized whole as the body.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (disciplineAction != null && disciplineAction.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(disciplineAction); // http body (model) parameter
            else
                postBody = disciplineAction; // byte array
            // A null ifMatch leaves the PUT without an If-Match precondition; a default header of
            // that name would instead make this Add throw.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // PUT carries the serialized body along with the filled path parameter.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutDisciplineAction", response);
                if (exception != null) throw exception;
            }

            // Returns status and headers only; no body is deserialized for a replace.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async twin of the replace call; its checks run in the same order, id before model.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutDisciplineActionAsyncWithHttpInfo(string id, RalvoBexDisciplineAction disciplineAction, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling DisciplineActionsApi->PutDisciplineAction");
            if (disciplineAction == null)
                throw new ApiException(400, "Missing required parameter 'disciplineAction' when calling DisciplineActionsApi->PutDisciplineAction");

            var path = "/ralvobex/disciplineActions/{id}";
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

            // Same path value and body preparation as the synchronous replace.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (disciplineAction != null && disciplineAction.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(disciplineAction); // http body (model) parameter
            else
                postBody = disciplineAction; // byte array
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited PUT; a factory exception after this point faults the returned task.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutDisciplineAction", response);
                if (exception != null) throw exception;
            }

            // The same header-only result shape as the synchronous replace, with null Data.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
    }
}
