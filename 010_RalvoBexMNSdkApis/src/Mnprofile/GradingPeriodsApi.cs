/*
 * Wraps the grading-period REST resource in typed calls: create, replace, delete and fetch one by
 * id, list with filters and paging, and read the deletes and key-change feeds. Each operation has
 * four methods. The synchronous WithHttpInfo form does the work: it builds the path, query and
 * header collections, attaches a bearer token when Configuration.AccessToken is set, and hands
 * everything to Configuration.ApiClient. The async WithHttpInfo form repeats those steps but
 * awaits the send, and the plain forms call a WithHttpInfo form and keep only Data. After every
 * response the ExceptionFactory may turn it into an exception before any body is deserialized into
 * the model types. All calls share the one Configuration, so its default headers, token and client
 * apply to every request made through the instance.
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
    /// Client for the gradingPeriods endpoints (/ralvobex/gradingPeriods). Every operation comes in four forms: plain and
    /// WithHttpInfo, each sync and async.
    /// </summary>
    public class GradingPeriodsApi : IGradingPeriodsApi, IApiAccessor
    {
        /// <summary>
        /// Creates its own Configuration from the given base path instead of using
        /// Configuration.Default, so header and token changes made through this instance land on
        /// that new object.
        /// </summary>
        public GradingPeriodsApi(String basePath)
        {
            // Only BasePath is set here; every other Configuration member keeps whatever value a
            // new Configuration starts with.
            this.Configuration = new Configuration { BasePath = basePath };
            // Overrides the field initializer, whose factory returns null for every response and
            // would let any status through to deserialization.
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// A null or omitted argument falls back to Configuration.Default, so header changes made
        /// through this instance go into that object and are seen by anything else holding the same
        /// reference.
        /// </summary>
        public GradingPeriodsApi(Configuration configuration = null)
        {
            this.Configuration = configuration ?? RalvoBex.MN.Sdk.Client.Configuration.Default;
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Reads the base URL from the RestClient held by ApiClient, not Configuration.BasePath
        /// directly, so it reports whatever that client holds.
        /// </summary>
        public String GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Each request method reads this property while it runs, so assigning a different
        /// Configuration changes the defaults, token and client for every later call.
        /// </summary>
        public Configuration Configuration { get; set; }

        /// <summary>
        /// The starting value is a factory that yields no exception for any response; both
        /// constructors replace it before any request can run.
        /// </summary>
        private RalvoBex.MN.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Each request reads this property twice, once for the null test and once to invoke it,
        /// and both reads go through the multicast check.
        /// </summary>
        public RalvoBex.MN.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // A delegate combined from several targets is refused because invoking it would
                // return only the last target's exception and drop the results of the others.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                return _exceptionFactory;
            }
            // The setter does no validation: null is stored and makes every request skip the error
            // step, while a multicast value is stored and only rejected at the next read.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Wraps the live dictionary rather than copying it, so later AddDefaultHeader calls show
        /// through the returned view, while writes through the view throw NotSupportedException.
        /// </summary>
        public IDictionary<String, String> DefaultHeader()
        {
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Takes effect from the next request, since each request copies the default headers when
        /// it starts.
        /// </summary>
        public void AddDefaultHeader(string key, string value)
        {
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Discards the ApiResponse, so callers learn of failure only through the ApiException for
        /// a null id or whatever ExceptionFactory raises.
        /// </summary>
        public void DeletegradingPeriodById(string id, string ifMatch = null)
        {
            DeletegradingPeriodByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Same as the synchronous form but awaits the async WithHttpInfo call; its result is
        /// discarded too.
        /// </summary>
        public async System.Threading.Tasks.Task DeletegradingPeriodByIdAsync(string id, string ifMatch = null)
        {
            await DeletegradingPeriodByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Does the work of the delete: it checks id, builds the request pieces, sends DELETE
        /// through ApiClient.CallApi, runs the exception check and returns the status and headers
        /// with no data.
        /// </summary>
        public ApiResponse<Object> DeletegradingPeriodByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // A null id fails locally with code 400 and no request is sent; an empty string is not
            // caught here and still goes into the path.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling GradingPeriodsApi->DeletegradingPeriodById");

            // The {id} segment is matched by the pathParams entry keyed id, which CallApi receives
            // along with the path.
            var path = "/ralvobex/gradingPeriods/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A fresh copy of the defaults for each call, so the Accept, If-Match and
            // Authorization entries added below never leak into Configuration.DefaultHeader.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // Stays null: DELETE here sends no body, and the form and file collections stay empty.
            Object postBody = null;

            // A content type is still chosen and passed to CallApi even though no body is sent.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // ParameterToString turns the id into the text that CallApi puts in the path.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Sent only when supplied; under HTTP conditional-request rules If-Match asks the
            // server to act only when the stored entity's ETag matches the given value.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // By this point headerParams holds the defaults, Accept, an optional If-Match and,
            // when AccessToken is non-empty, a Bearer Authorization entry written by indexer,
            // which replaces any Authorization taken from the defaults.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            // Casts the HttpStatusCode enum to its number, so NoContent becomes 204; that number
            // is what the returned ApiResponse carries.
            int statusCode = (int)response.StatusCode;

            // Skipped entirely when ExceptionFactory is null, so every status, errors included,
            // then returns normally.
            if (ExceptionFactory != null)
            {
                // The factory receives the operation name, the same for the sync and async paths,
                // plus the raw response; a null result means the response is accepted.
                Exception exception = ExceptionFactory("DeletegradingPeriodById", response);
                if (exception != null) throw exception;
            }

            // Data is null because this operation reads no body; callers must rely on the status
            // code and headers.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Follows DeletegradingPeriodByIdWithHttpInfo step for step; only the send is awaited
        /// through CallApiAsync, so validation and header building run synchronously before the
        /// first await.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeletegradingPeriodByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            // A null id throws here, before the first await, so the exception is stored on the
            // returned Task rather than being thrown to the caller directly.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling GradingPeriodsApi->DeletegradingPeriodById");

            var path = "/ralvobex/gradingPeriods/{id}";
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

            // The awaited result is cast to IRestResponse just as in the synchronous form, and the
            // same exception check and header mapping follow.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletegradingPeriodById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Returns only the deserialized list of deleted-record entries and drops the status and
        /// headers; every argument is optional and omitted ones add nothing to the request.
        /// </summary>
        public List<TrackedChangesRalvoBexGradingPeriodDelete> DeletesGradingPeriods(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return DeletesGradingPeriodsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// The parentheses make .Data apply to the awaited ApiResponse rather than to the Task.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexGradingPeriodDelete>> DeletesGradingPeriodsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await DeletesGradingPeriodsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Reads the deletes feed with GET; it has no required argument and so no up-front
        /// validation.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexGradingPeriodDelete>> DeletesGradingPeriodsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // A fixed path with no placeholder, so pathParams stays empty for this call.
            var path = "/ralvobex/gradingPeriods/deletes";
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

            // Each optional value becomes query pairs only when non-null, in the order offset,
            // limit, minChangeVersion, maxChangeVersion, totalCount; offset 0 and limit 25
            // therefore yield two pairs, since 0 is a value and not an omission.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The two version bounds are passed through as given; the code does not compare them.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount is a nullable bool, so false is still sent; only null leaves it out.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Snapshot-Identifier travels as a header, not a query pair, and is added to the
            // per-call copy of the defaults.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // GET with a null body; the query list, headers and empty path map all go to CallApi.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesGradingPeriods", response);
                if (exception != null) throw exception;
            }

            // Deserialize runs only after the factory has accepted the response, and its result is
            // cast to the list type; the cast throws InvalidCastException if Deserialize returns
            // some other non-null type.
            return new ApiResponse<List<TrackedChangesRalvoBexGradingPeriodDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexGradingPeriodDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexGradingPeriodDelete>)));
        }

        /// <summary>
        /// Async twin of DeletesGradingPeriodsWithHttpInfo with the same query and header rules;
        /// only the send is awaited.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexGradingPeriodDelete>>> DeletesGradingPeriodsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/gradingPeriods/deletes";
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
                Exception exception = ExceptionFactory("DeletesGradingPeriods", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexGradingPeriodDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexGradingPeriodDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexGradingPeriodDelete>)));
        }

        /// <summary>
        /// Lists grading periods; besides paging and change-version bounds it filters on
        /// descriptor, sequence, school id, school year and id, each sent only when given.
        /// </summary>
        public List<RalvoBexGradingPeriod> GetGradingPeriods(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string gradingPeriodDescriptor = null, int? periodSequence = null, int? schoolId = null, int? schoolYear = null, string id = null, string snapshotIdentifier = null)
        {
            return GetGradingPeriodsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, gradingPeriodDescriptor, periodSequence, schoolId, schoolYear, id, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Awaits the async WithHttpInfo call and keeps only its Data list.
        /// </summary>
        public async System.Threading.Tasks.Task<List<RalvoBexGradingPeriod>> GetGradingPeriodsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string gradingPeriodDescriptor = null, int? periodSequence = null, int? schoolId = null, int? schoolYear = null, string id = null, string snapshotIdentifier = null)
        {
            return (await GetGradingPeriodsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, gradingPeriodDescriptor, periodSequence, schoolId, schoolYear, id, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Builds a GET on the collection path; here id is an ordinary query filter rather than a
        /// path segment, so the single-resource route is not used.
        /// </summary>
        public ApiResponse<List<RalvoBexGradingPeriod>> GetGradingPeriodsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string gradingPeriodDescriptor = null, int? periodSequence = null, int? schoolId = null, int? schoolYear = null, string id = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/gradingPeriods";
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

            // Query pairs follow the parameter order: limit 10 with schoolId set and everything
            // else null produces exactly two pairs, limit first and schoolId second.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The descriptor is a string filter and goes through ParameterToKeyValuePairs like the
            // numeric ones; an empty string is non-null and is still sent.
            if (gradingPeriodDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "gradingPeriodDescriptor", gradingPeriodDescriptor)); // query parameter
            if (periodSequence != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "periodSequence", periodSequence)); // query parameter
            if (schoolId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (schoolYear != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolYear", schoolYear)); // query parameter
            // This id narrows the collection query and can be combined with the other filters in
            // one request.
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Same GET send as the feed calls; only the path and the longer query list differ.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetGradingPeriods", response);
                if (exception != null) throw exception;
            }

            // A response the factory lets through goes to Deserialize regardless of its status,
            // and the result is cast to a list of grading periods.
            return new ApiResponse<List<RalvoBexGradingPeriod>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexGradingPeriod>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexGradingPeriod>)));
        }

        /// <summary>
        /// Async twin of GetGradingPeriodsWithHttpInfo with identical query building; only the send
        /// is awaited.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexGradingPeriod>>> GetGradingPeriodsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string gradingPeriodDescriptor = null, int? periodSequence = null, int? schoolId = null, int? schoolYear = null, string id = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/gradingPeriods";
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
            if (gradingPeriodDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "gradingPeriodDescriptor", gradingPeriodDescriptor)); // query parameter
            if (periodSequence != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "periodSequence", periodSequence)); // query parameter
            if (schoolId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (schoolYear != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolYear", schoolYear)); // query parameter
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetGradingPeriods", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<RalvoBexGradingPeriod>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexGradingPeriod>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexGradingPeriod>)));
        }

        /// <summary>
        /// Fetches one grading period by id and returns just the model.
        /// </summary>
        public RalvoBexGradingPeriod GetGradingPeriodsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return GetGradingPeriodsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier).Data;
        }

        public async System.Threading.Tasks.Task<RalvoBexGradingPeriod> GetGradingPeriodsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return (await GetGradingPeriodsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// GET on the single-resource route with a required id and two optional headers.
        /// </summary>
        public ApiResponse<RalvoBexGradingPeriod> GetGradingPeriodsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // A null id fails locally with code 400 before any request exists.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling GradingPeriodsApi->GetGradingPeriodsById");

            var path = "/ralvobex/gradingPeriods/{id}";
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

            // Here id fills the path segment, unlike GetGradingPeriods where it is a query filter.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Under HTTP caching rules If-None-Match lets the server answer 304 Not Modified while
            // the entity still matches the given ETag; that response passes through the same
            // factory check and Deserialize step as any other.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // The snapshot header is added independently of If-None-Match, so either, both or
            // neither may be sent.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Sends the GET with an empty query list; everything the caller supplies travels in
            // the path or headers.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetGradingPeriodsById", response);
                if (exception != null) throw exception;
            }

            // The single body is deserialized as one RalvoBexGradingPeriod, not a list, and cast
            // to that type.
            return new ApiResponse<RalvoBexGradingPeriod>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexGradingPeriod)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexGradingPeriod)));
        }

        /// <summary>
        /// Async twin of GetGradingPeriodsByIdWithHttpInfo; validation and header building happen
        /// before the awaited send.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexGradingPeriod>> GetGradingPeriodsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling GradingPeriodsApi->GetGradingPeriodsById");

            var path = "/ralvobex/gradingPeriods/{id}";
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
                Exception exception = ExceptionFactory("GetGradingPeriodsById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<RalvoBexGradingPeriod>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexGradingPeriod)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexGradingPeriod)));
        }

        /// <summary>
        /// Reads the key-change feed; it takes the same optional paging, version bounds and
        /// snapshot header as the deletes feed, and only the path and result type differ.
        /// </summary>
        public List<TrackedChangesRalvoBexGradingPeriodKeyChange> KeyChangesGradingPeriods(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return KeyChangesGradingPeriodsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexGradingPeriodKeyChange>> KeyChangesGradingPeriodsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await KeyChangesGradingPeriodsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Builds the keyChanges GET; calling it with no arguments sends the bare path with an
        /// empty query and only the default, Accept and authorization headers.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexGradingPeriodKeyChange>> KeyChangesGradingPeriodsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // A fixed path, so no path parameters are filled for this operation.
            var path = "/ralvobex/gradingPeriods/keyChanges";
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

            // Sends the GET; the exception check below uses this operation's own name, so a
            // factory can tell the feeds apart.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesGradingPeriods", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as a list of key-change entries and cast to that list type.
            return new ApiResponse<List<TrackedChangesRalvoBexGradingPeriodKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexGradingPeriodKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexGradingPeriodKeyChange>)));
        }

        /// <summary>
        /// Async twin of KeyChangesGradingPeriodsWithHttpInfo; only CallApiAsync is awaited.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexGradingPeriodKeyChange>>> KeyChangesGradingPeriodsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/gradingPeriods/keyChanges";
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
                Exception exception = ExceptionFactory("KeyChangesGradingPeriods", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexGradingPeriodKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexGradingPeriodKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexGradingPeriodKeyChange>)));
        }

        /// <summary>
        /// Creates a grading period from the model; no response data is returned, so the plain form
        /// reports success only by not throwing.
        /// </summary>
        public void PostgradingPeriod(RalvoBexGradingPeriod gradingPeriod)
        {
            PostgradingPeriodWithHttpInfo(gradingPeriod);
        }

        /// <summary>
        /// Awaits the async WithHttpInfo call and discards its result.
        /// </summary>
        public async System.Threading.Tasks.Task PostgradingPeriodAsync(RalvoBexGradingPeriod gradingPeriod)
        {
            await PostgradingPeriodAsyncWithHttpInfo(gradingPeriod);
        }

        /// <summary>
        /// Requires a model, serializes it through ApiClient.Serialize into the request body and
        /// sends POST to the collection path.
        /// </summary>
        public ApiResponse<Object> PostgradingPeriodWithHttpInfo(RalvoBexGradingPeriod gradingPeriod)
        {
            // A null model fails locally with code 400, so no empty POST is ever sent.
            if (gradingPeriod == null)
                throw new ApiException(400, "Missing required parameter 'gradingPeriod' when calling GradingPeriodsApi->PostgradingPeriod");

            var path = "/ralvobex/gradingPeriods";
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

            // The model instance goes through Serialize, and that serialized value is what CallApi
            // receives as the body, alongside the application/json content type chosen above.
            if (gradingPeriod != null && gradingPeriod.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(gradingPeriod); // http body (model) parameter
            else
                postBody = gradingPeriod; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // POST to the collection path with empty query and path maps; the model is the only
            // payload.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostgradingPeriod", response);
                if (exception != null) throw exception;
            }

            // Returns null data; any content in the response body is not deserialized here.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async twin of PostgradingPeriodWithHttpInfo with the same null check and serialization
        /// before the awaited send.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostgradingPeriodAsyncWithHttpInfo(RalvoBexGradingPeriod gradingPeriod)
        {
            if (gradingPeriod == null)
                throw new ApiException(400, "Missing required parameter 'gradingPeriod' when calling GradingPeriodsApi->PostgradingPeriod");

            var path = "/ralvobex/gradingPeriods";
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

            if (gradingPeriod != null && gradingPeriod.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(gradingPeriod); // http body (model) parameter
            else
                postBody = gradingPeriod; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostgradingPeriod", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Replaces the grading period at the given id; the result is discarded, so only exceptions
        /// signal failure.
        /// </summary>
        public void PutgradingPeriod(string id, RalvoBexGradingPeriod gradingPeriod, string ifMatch = null)
        {
            PutgradingPeriodWithHttpInfo(id, gradingPeriod, ifMatch);
        }

        /// <summary>
        /// Awaits the async WithHttpInfo call and drops its result.
        /// </summary>
        public async System.Threading.Tasks.Task PutgradingPeriodAsync(string id, RalvoBexGradingPeriod gradingPeriod, string ifMatch = null)
        {
            await PutgradingPeriodAsyncWithHttpInfo(id, gradingPeriod, ifMatch);
        }

        /// <summary>
        /// Replaces the grading period at the given id with the model: both are required, the body
        /// is serialized as for POST and an optional If-Match header makes the write conditional.
        /// </summary>
        public ApiResponse<Object> PutgradingPeriodWithHttpInfo(string id, RalvoBexGradingPeriod gradingPeriod, string ifMatch = null)
        {
            // The checks run in order, id first, so a call with both arguments null reports the
            // missing id.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling GradingPeriodsApi->PutgradingPeriod");
            // A null model is rejected just like a null id, with code 400 and no request.
            if (gradingPeriod == null)
                throw new ApiException(400, "Missing required parameter 'gradingPeriod' when calling GradingPeriodsApi->PutgradingPeriod");

            var path = "/ralvobex/gradingPeriods/{id}";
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

            // The URL segment taken from id chooses the record to replace.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (gradingPeriod != null && gradingPeriod.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(gradingPeriod); // http body (model) parameter
            else
                postBody = gradingPeriod; // byte array
            // If-Match is added after the body is set; the order of these steps does not matter
            // because each writes to a different collection.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // PUT carries the serialized body to the single-resource path built from pathParams.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutgradingPeriod", response);
                if (exception != null) throw exception;
            }

            // As with DELETE and POST, no response body is read and Data stays null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async twin of PutgradingPeriodWithHttpInfo; both argument checks run before the first
        /// await.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutgradingPeriodAsyncWithHttpInfo(string id, RalvoBexGradingPeriod gradingPeriod, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling GradingPeriodsApi->PutgradingPeriod");
            if (gradingPeriod == null)
                throw new ApiException(400, "Missing required parameter 'gradingPeriod' when calling GradingPeriodsApi->PutgradingPeriod");

            var path = "/ralvobex/gradingPeriods/{id}";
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
            if (gradingPeriod != null && gradingPeriod.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(gradingPeriod); // http body (model) parameter
            else
                postBody = gradingPeriod; // byte array
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaits the send, then applies the same factory check and returns status and headers
            // with null data.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutgradingPeriod", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
    }
}
