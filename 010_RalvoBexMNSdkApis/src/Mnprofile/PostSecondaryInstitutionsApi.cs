/*
 * Wraps the REST resource for post-secondary institutions. Each public operation builds its path,
 * query, header and body collections, sends them through the ApiClient held by Configuration, and
 * returns either a deserialized model or just the status and headers. The plain and Async forms
 * only unwrap a WithHttpInfo method, so all request building lives in the WithHttpInfo bodies.
 * Each sync/async pair repeats the same steps and differs only in calling CallApi or awaiting
 * CallApiAsync. Calls share two pieces of state, the Configuration (default headers, access token,
 * ApiClient) and the ExceptionFactory delegate, and each request reads both afresh. Each request
 * runs in the same order: required-argument checks, header copy, Accept, parameters, Bearer token,
 * send, error mapping, then wrapping the result.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Mnprofile;
using RestSharp;

namespace RalvoBex.MN.Sdk.Apis.Mnprofile
{
    /// <summary>
    /// Client for the postSecondaryInstitutions endpoints (/ralvobex/postSecondaryInstitutions). Every operation comes in four forms: plain and
    /// WithHttpInfo, each sync and async.
    /// </summary>
    public class PostSecondaryInstitutionsApi : IPostSecondaryInstitutionsApi, IApiAccessor
    {
        /// <summary>
        /// Builds a new Configuration object with only the given BasePath set, rather than using
        /// the shared Configuration.Default instance.
        /// </summary>
        public PostSecondaryInstitutionsApi(String basePath)
        {
            this.Configuration = new Configuration { BasePath = basePath };
            // Assigned through the property setter, which replaces the field initializer's
            // null-returning lambda; both constructors install this same default factory.
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// A null or omitted argument falls back to the static Configuration.Default. API objects
        /// built this way therefore share one configuration object, and header or token changes
        /// made through one of them are seen by the others.
        /// </summary>
        public PostSecondaryInstitutionsApi(Configuration configuration = null)
        {
            this.Configuration = configuration ?? RalvoBex.MN.Sdk.Client.Configuration.Default;
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Reports the base URL from the RestClient inside Configuration.ApiClient, converted with
        /// ToString, rather than reading a BasePath value.
        /// </summary>
        public String GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Each request reads ApiClient, DefaultHeader and AccessToken from here afresh. Assigning
        /// a different Configuration therefore changes the target and credentials of calls made
        /// after the assignment.
        /// </summary>
        public Configuration Configuration { get; set; }

        /// <summary>
        /// Backing store for ExceptionFactory. The initializer maps every response to null, meaning
        /// no exception, but both constructors overwrite it before the object is returned.
        /// </summary>
        private RalvoBex.MN.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Consulted after every request with the operation name and the raw response. A non-null
        /// result is thrown; a null result lets the response be returned as a normal ApiResponse.
        /// </summary>
        public RalvoBex.MN.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // A delegate combined from two handlers has an invocation list of length 2, so
                // reading it here throws InvalidOperationException. Each request reads this
                // property only after the HTTP call, so that exception surfaces after the request
                // has already been sent.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                return _exceptionFactory;
            }
            // Accepts null. With a null factory, requests skip error mapping entirely and return
            // any status code, including 4xx and 5xx, as an ordinary ApiResponse.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Returns a read-only wrapper around Configuration.DefaultHeader rather than a copy.
        /// Headers added later through AddDefaultHeader show up in a view returned earlier, but
        /// callers cannot modify the dictionary through it.
        /// </summary>
        public IDictionary<String, String> DefaultHeader()
        {
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Adds to the Configuration's defaults. Each request copies DefaultHeader when it starts,
        /// so the header applies to requests that begin afterwards. With Configuration.Default it
        /// also reaches every API object sharing that instance.
        /// </summary>
        public void AddDefaultHeader(string key, string value)
        {
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Discards the ApiResponse, so failures surface only as exceptions from the missing-id
        /// check or from ExceptionFactory.
        /// </summary>
        public void DeletepostSecondaryInstitutionById(string id, string ifMatch = null)
        {
            DeletepostSecondaryInstitutionByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Awaits the WithHttpInfo task and drops its result; callers observe only completion or an
        /// exception.
        /// </summary>
        public async System.Threading.Tasks.Task DeletepostSecondaryInstitutionByIdAsync(string id, string ifMatch = null)
        {
            await DeletepostSecondaryInstitutionByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Sends DELETE to the {id} path. The returned ApiResponse carries the status code and
        /// headers only; its data is null because the body is never deserialized.
        /// </summary>
        public ApiResponse<Object> DeletepostSecondaryInstitutionByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // Checked before any collection is built, so a null id throws ApiException with code
            // 400 locally and never reaches the server. An empty string passes this check.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling PostSecondaryInstitutionsApi->DeletepostSecondaryInstitutionById");

            // The {id} placeholder stays in the template; the matching key added to pathParams
            // below supplies its value to CallApi.
            var path = "/ralvobex/postSecondaryInstitutions/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copies the configured defaults into a new dictionary for each request. The Accept,
            // If-Match and Authorization entries added below therefore never leak back into
            // Configuration.DefaultHeader.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // DELETE carries no body, yet a content type is still chosen from the JSON list and
            // passed to CallApi, as in every operation here.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            // Accept is added only when the ApiClient selects a value from the offered list; a
            // null selection leaves the header out.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Converted with ParameterToString and stored under the key id, which must match the
            // {id} placeholder in path.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Sent only when given. Under HTTP conditional-request rules, the server may then
            // refuse the delete if the resource's current entity tag differs.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // At this point the headers hold the defaults, Accept, the optional If-Match and, when
            // AccessToken is non-empty, a Bearer Authorization. That header is written through the
            // indexer, so it replaces any default Authorization instead of colliding with it.
            // postBody stays null, and formParams and fileParams stay empty.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            // Captured before error mapping so the same number goes into the returned ApiResponse;
            // for example, HttpStatusCode.NoContent becomes 204.
            int statusCode = (int)response.StatusCode;

            // Runs for every status code. This method never inspects statusCode itself, so whether
            // a status becomes an exception depends entirely on the factory.
            if (ExceptionFactory != null)
            {
                // The operation name tells the factory which call produced the response; the sync
                // and async forms pass the same name.
                Exception exception = ExceptionFactory("DeletepostSecondaryInstitutionById", response);
                if (exception != null) throw exception;
            }

            // Response headers are flattened into a name-to-string dictionary with
            // Value.ToString(), and the data slot is left null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async twin of DeletepostSecondaryInstitutionByIdWithHttpInfo. Because the id check runs
        /// inside an async method, a null id produces a faulted task rather than throwing at the
        /// call site.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeletepostSecondaryInstitutionByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling PostSecondaryInstitutionsApi->DeletepostSecondaryInstitutionById");

            var path = "/ralvobex/postSecondaryInstitutions/{id}";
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

            // Awaited without ConfigureAwait, so the rest of the method resumes on the caller's
            // captured synchronization context, if one exists.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletepostSecondaryInstitutionById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Returns only Data from the WithHttpInfo call, discarding status code and headers. All
        /// six inputs are optional, and null ones are simply not sent.
        /// </summary>
        public List<TrackedChangesRalvoBexPostSecondaryInstitutionDelete> DeletesPostSecondaryInstitutions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return DeletesPostSecondaryInstitutionsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexPostSecondaryInstitutionDelete>> DeletesPostSecondaryInstitutionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // Awaits the full response and keeps only its Data.
            return (await DeletesPostSecondaryInstitutionsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Sends GET to the deletes sub-resource and deserializes the body as a list of
        /// TrackedChangesRalvoBexPostSecondaryInstitutionDelete. No argument is required, so there
        /// is no validation step before the request is built.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexPostSecondaryInstitutionDelete>> DeletesPostSecondaryInstitutionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // A fixed path with no placeholder, so pathParams stays empty for this operation.
            var path = "/ralvobex/postSecondaryInstitutions/deletes";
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

            // Each filter is tested against null, not zero or false. With offset 0, limit 25 and
            // totalCount false, all three are sent, while omitted change-version bounds add
            // nothing. The pairs are appended in the order of these lines, and the empty first
            // argument is passed to ParameterToKeyValuePairs unchanged.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Snapshot-Identifier travels as a header, not a query value. Only null is skipped, so
            // an empty string passes the test and is added.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // At this point the request differs from the delete operation in Method.GET, the fixed
            // path and the collected query parameters.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesPostSecondaryInstitutions", response);
                if (exception != null) throw exception;
            }

            // The ApiClient turns the response body into the requested list type, and the cast
            // restores the static type from the object it returns.
            return new ApiResponse<List<TrackedChangesRalvoBexPostSecondaryInstitutionDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexPostSecondaryInstitutionDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexPostSecondaryInstitutionDelete>)));
        }

        /// <summary>
        /// Async twin of DeletesPostSecondaryInstitutionsWithHttpInfo; it builds the same query and
        /// headers and awaits CallApiAsync.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexPostSecondaryInstitutionDelete>>> DeletesPostSecondaryInstitutionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/postSecondaryInstitutions/deletes";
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

            // ExceptionFactory is read after this await, so a factory swapped while the request is
            // in flight is the one applied to this response.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesPostSecondaryInstitutions", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexPostSecondaryInstitutionDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexPostSecondaryInstitutionDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexPostSecondaryInstitutionDelete>)));
        }

        /// <summary>
        /// Lists institutions and returns only the deserialized Data. Like the other listings it
        /// takes paging and change-version filters, plus an optional postSecondaryInstitutionId
        /// filter.
        /// </summary>
        public List<RalvoBexPostSecondaryInstitution> GetPostSecondaryInstitutions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postSecondaryInstitutionId = null, string snapshotIdentifier = null)
        {
            return GetPostSecondaryInstitutionsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, postSecondaryInstitutionId, snapshotIdentifier).Data;
        }

        public async System.Threading.Tasks.Task<List<RalvoBexPostSecondaryInstitution>> GetPostSecondaryInstitutionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postSecondaryInstitutionId = null, string snapshotIdentifier = null)
        {
            // Awaits the full response and keeps only its Data.
            return (await GetPostSecondaryInstitutionsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, postSecondaryInstitutionId, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Same request shape as the deletes listing, but against the collection root and with one
        /// extra query filter. The body is deserialized as a list of
        /// RalvoBexPostSecondaryInstitution.
        /// </summary>
        public ApiResponse<List<RalvoBexPostSecondaryInstitution>> GetPostSecondaryInstitutionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postSecondaryInstitutionId = null, string snapshotIdentifier = null)
        {

            // The create operation uses this same path; only the HTTP method separates listing
            // from creating.
            var path = "/ralvobex/postSecondaryInstitutions";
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
            // An integer query filter, separate from the string id used in the {id} path of the
            // single-item operations. A value of 0 is sent, because only null is skipped.
            if (postSecondaryInstitutionId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "postSecondaryInstitutionId", postSecondaryInstitutionId)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetPostSecondaryInstitutions", response);
                if (exception != null) throw exception;
            }

            // Data is the deserialized list, kept together with the status and headers for callers
            // of the WithHttpInfo form.
            return new ApiResponse<List<RalvoBexPostSecondaryInstitution>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexPostSecondaryInstitution>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexPostSecondaryInstitution>)));
        }

        /// <summary>
        /// Async twin of GetPostSecondaryInstitutionsWithHttpInfo, with the same seven optional
        /// inputs and the same query order.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexPostSecondaryInstitution>>> GetPostSecondaryInstitutionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postSecondaryInstitutionId = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/postSecondaryInstitutions";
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
            if (postSecondaryInstitutionId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "postSecondaryInstitutionId", postSecondaryInstitutionId)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetPostSecondaryInstitutions", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<RalvoBexPostSecondaryInstitution>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexPostSecondaryInstitution>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexPostSecondaryInstitution>)));
        }

        /// <summary>
        /// Fetches one institution by its string id and returns only the deserialized model.
        /// </summary>
        public RalvoBexPostSecondaryInstitution GetPostSecondaryInstitutionsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return GetPostSecondaryInstitutionsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier).Data;
        }

        public async System.Threading.Tasks.Task<RalvoBexPostSecondaryInstitution> GetPostSecondaryInstitutionsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // Awaits the full response and keeps only the model in Data.
            return (await GetPostSecondaryInstitutionsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Sends GET to the {id} path with optional If-None-Match and Snapshot-Identifier headers.
        /// The body is deserialized as a single RalvoBexPostSecondaryInstitution.
        /// </summary>
        public ApiResponse<RalvoBexPostSecondaryInstitution> GetPostSecondaryInstitutionsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // Same null-only check as the delete operation. It runs before the request is built,
            // so a null id causes no HTTP call.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling PostSecondaryInstitutionsApi->GetPostSecondaryInstitutionsById");

            var path = "/ralvobex/postSecondaryInstitutions/{id}";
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
            // Makes the GET conditional. Under HTTP rules, a server whose current entity tag
            // matches may answer 304 Not Modified with no body, and that status reaches
            // ExceptionFactory like any other.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetPostSecondaryInstitutionsById", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized whatever the status. When the factory returns null for a
            // non-success response, Data holds whatever Deserialize makes of that body.
            return new ApiResponse<RalvoBexPostSecondaryInstitution>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexPostSecondaryInstitution)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexPostSecondaryInstitution)));
        }

        /// <summary>
        /// Async twin of GetPostSecondaryInstitutionsByIdWithHttpInfo; a null id faults the
        /// returned task instead of throwing synchronously.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexPostSecondaryInstitution>> GetPostSecondaryInstitutionsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling PostSecondaryInstitutionsApi->GetPostSecondaryInstitutionsById");

            var path = "/ralvobex/postSecondaryInstitutions/{id}";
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
                Exception exception = ExceptionFactory("GetPostSecondaryInstitutionsById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<RalvoBexPostSecondaryInstitution>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexPostSecondaryInstitution)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexPostSecondaryInstitution)));
        }

        /// <summary>
        /// Returns the deserialized key-change list only; the parameters match the deletes listing
        /// one for one.
        /// </summary>
        public List<TrackedChangesRalvoBexPostSecondaryInstitutionKeyChange> KeyChangesPostSecondaryInstitutions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return KeyChangesPostSecondaryInstitutionsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexPostSecondaryInstitutionKeyChange>> KeyChangesPostSecondaryInstitutionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // Awaits the full response and keeps only its Data.
            return (await KeyChangesPostSecondaryInstitutionsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Sends GET to the keyChanges sub-resource with the same paging, change-version, count and
        /// snapshot inputs as the deletes listing. The body is deserialized as a list of
        /// TrackedChangesRalvoBexPostSecondaryInstitutionKeyChange.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexPostSecondaryInstitutionKeyChange>> KeyChangesPostSecondaryInstitutionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // Sibling of the deletes path: both are fixed segments below the collection root, with
            // no placeholder to fill.
            var path = "/ralvobex/postSecondaryInstitutions/keyChanges";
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

            // Null-filtered like the other listings. With minChangeVersion 100 and
            // maxChangeVersion 200, both are appended as query pairs; leaving either null sends no
            // bound on that side.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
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
                // The factory sees the name KeyChangesPostSecondaryInstitutions from both the sync
                // and the async form.
                Exception exception = ExceptionFactory("KeyChangesPostSecondaryInstitutions", response);
                if (exception != null) throw exception;
            }

            // Status, flattened headers and the deserialized key-change list are returned
            // together.
            return new ApiResponse<List<TrackedChangesRalvoBexPostSecondaryInstitutionKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexPostSecondaryInstitutionKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexPostSecondaryInstitutionKeyChange>)));
        }

        /// <summary>
        /// Async twin of KeyChangesPostSecondaryInstitutionsWithHttpInfo, differing only in
        /// awaiting CallApiAsync.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexPostSecondaryInstitutionKeyChange>>> KeyChangesPostSecondaryInstitutionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/postSecondaryInstitutions/keyChanges";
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
                Exception exception = ExceptionFactory("KeyChangesPostSecondaryInstitutions", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexPostSecondaryInstitutionKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexPostSecondaryInstitutionKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexPostSecondaryInstitutionKeyChange>)));
        }

        /// <summary>
        /// Creates an institution and discards the ApiResponse, so only exceptions report failure.
        /// </summary>
        public void PostpostSecondaryInstitution(RalvoBexPostSecondaryInstitution postSecondaryInstitution)
        {
            PostpostSecondaryInstitutionWithHttpInfo(postSecondaryInstitution);
        }

        /// <summary>
        /// Awaits the WithHttpInfo task and drops its result.
        /// </summary>
        public async System.Threading.Tasks.Task PostpostSecondaryInstitutionAsync(RalvoBexPostSecondaryInstitution postSecondaryInstitution)
        {
            await PostpostSecondaryInstitutionAsyncWithHttpInfo(postSecondaryInstitution);
        }

        /// <summary>
        /// Sends POST to the collection root with the serialized model as the body. The response
        /// body is not read, and Data is null.
        /// </summary>
        public ApiResponse<Object> PostpostSecondaryInstitutionWithHttpInfo(RalvoBexPostSecondaryInstitution postSecondaryInstitution)
        {
            // The body model is required; a null throws ApiException with code 400 before
            // serialization or sending.
            if (postSecondaryInstitution == null)
                throw new ApiException(400, "Missing required parameter 'postSecondaryInstitution' when calling PostSecondaryInstitutionsApi->PostpostSecondaryInstitution");

            var path = "/ralvobex/postSecondaryInstitutions";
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

            // ApiClient.Serialize turns the model into the request body, which is passed as
            // postBody together with the JSON content type chosen above.
            if (postSecondaryInstitution != null && postSecondaryInstitution.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(postSecondaryInstitution); // http body (model) parameter
            else
                postBody = postSecondaryInstitution; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The only request with postBody set and no query or path values; httpContentType is
            // the value picked from the JSON list above.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostpostSecondaryInstitution", response);
                if (exception != null) throw exception;
            }

            // Only the status and flattened headers come back; the created resource is not
            // deserialized.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async twin of PostpostSecondaryInstitutionWithHttpInfo; a null model faults the returned
        /// task.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostpostSecondaryInstitutionAsyncWithHttpInfo(RalvoBexPostSecondaryInstitution postSecondaryInstitution)
        {
            if (postSecondaryInstitution == null)
                throw new ApiException(400, "Missing required parameter 'postSecondaryInstitution' when calling PostSecondaryInstitutionsApi->PostpostSecondaryInstitution");

            var path = "/ralvobex/postSecondaryInstitutions";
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

            if (postSecondaryInstitution != null && postSecondaryInstitution.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(postSecondaryInstitution); // http body (model) parameter
            else
                postBody = postSecondaryInstitution; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostpostSecondaryInstitution", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Replaces the institution at id with the given model, and the optional ifMatch makes the
        /// update conditional. Nothing is returned, so failures appear only as exceptions.
        /// </summary>
        public void PutpostSecondaryInstitution(string id, RalvoBexPostSecondaryInstitution postSecondaryInstitution, string ifMatch = null)
        {
            PutpostSecondaryInstitutionWithHttpInfo(id, postSecondaryInstitution, ifMatch);
        }

        public async System.Threading.Tasks.Task PutpostSecondaryInstitutionAsync(string id, RalvoBexPostSecondaryInstitution postSecondaryInstitution, string ifMatch = null)
        {
            // Awaits the WithHttpInfo task and drops its result.
            await PutpostSecondaryInstitutionAsyncWithHttpInfo(id, postSecondaryInstitution, ifMatch);
        }

        /// <summary>
        /// Sends PUT to the {id} path with the serialized model as the body and an optional
        /// If-Match header; Data in the result is null.
        /// </summary>
        public ApiResponse<Object> PutpostSecondaryInstitutionWithHttpInfo(string id, RalvoBexPostSecondaryInstitution postSecondaryInstitution, string ifMatch = null)
        {
            // id is checked before the body, so when both are null the exception names id. Either
            // check stops the call before any request is built.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling PostSecondaryInstitutionsApi->PutpostSecondaryInstitution");
            if (postSecondaryInstitution == null)
                throw new ApiException(400, "Missing required parameter 'postSecondaryInstitution' when calling PostSecondaryInstitutionsApi->PutpostSecondaryInstitution");

            var path = "/ralvobex/postSecondaryInstitutions/{id}";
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

            // The path value is set before the body is serialized; neither step depends on the
            // other.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (postSecondaryInstitution != null && postSecondaryInstitution.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(postSecondaryInstitution); // http body (model) parameter
            else
                postBody = postSecondaryInstitution; // byte array
            // The same optional precondition header as in the delete operation, added only when
            // ifMatch is non-null.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // PUT carries both the filled {id} and the body. The headers include Accept when
            // selected, the optional If-Match and the Bearer token when configured.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutpostSecondaryInstitution", response);
                if (exception != null) throw exception;
            }

            // Returns status and headers only, like the delete and create operations.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async twin of PutpostSecondaryInstitutionWithHttpInfo; either failed argument check
        /// faults the returned task.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutpostSecondaryInstitutionAsyncWithHttpInfo(string id, RalvoBexPostSecondaryInstitution postSecondaryInstitution, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling PostSecondaryInstitutionsApi->PutpostSecondaryInstitution");
            if (postSecondaryInstitution == null)
                throw new ApiException(400, "Missing required parameter 'postSecondaryInstitution' when calling PostSecondaryInstitutionsApi->PutpostSecondaryInstitution");

            var path = "/ralvobex/postSecondaryInstitutions/{id}";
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
            if (postSecondaryInstitution != null && postSecondaryInstitution.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(postSecondaryInstitution); // http body (model) parameter
            else
                postBody = postSecondaryInstitution; // byte array
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Serialize runs before this await, so a model that fails to serialize stops the call
            // before any network traffic.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutpostSecondaryInstitution", response);
                if (exception != null) throw exception;
            }

            // Same header-only result as the sync form; the PUT response body is not read.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
    }
}
