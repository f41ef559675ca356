/*
 * Wraps the HTTP endpoints under /ralvobex/absenceEventCategoryDescriptors as typed calls: list,
 * fetch by id, create, replace, delete, and two listings served from the deletes and keyChanges
 * subpaths. Every operation comes in four forms: sync and async methods that return only the
 * payload, and sync and async WithHttpInfo methods that do the work and return status code,
 * headers and data. The short forms only call their WithHttpInfo partner and unwrap Data. Each
 * WithHttpInfo method checks required arguments, builds fresh path, query and header collections
 * seeded from Configuration.DefaultHeader, adds a bearer token when one is set, sends through
 * Configuration.ApiClient, and passes the raw response to ExceptionFactory before building its
 * result. Configuration and ExceptionFactory are the only state, and every call reads both again.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;
using RestSharp;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Holds no per-request data; each call builds its own collections, so one instance can issue
    /// many requests. Because Configuration and ExceptionFactory are read during each call,
    /// changing either between calls changes how later requests are built and checked.
    /// </summary>
    public class AbsenceEventCategoryDescriptorsApi : IAbsenceEventCategoryDescriptorsApi, IApiAccessor
    {

        /// <summary>
        /// Creates a new Configuration and sets only BasePath, so headers and access token start
        /// from that type's constructor defaults rather than from Client.Configuration.Default.
        /// </summary>
        public AbsenceEventCategoryDescriptorsApi(string basePath)
        {
            this.Configuration = new Configuration() { BasePath = basePath };
            // Replaces the field initializer's factory, which returns null and so never raises,
            // with the default factory. Responses are then checked by that factory unless a caller
            // assigns a different one.
            this.ExceptionFactory = Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// With no argument or null, this uses Client.Configuration.Default instead of building a
        /// new Configuration, so any default headers or token set on that object apply to this
        /// instance's requests.
        /// </summary>
        public AbsenceEventCategoryDescriptorsApi(Client.Configuration configuration = null)
        {
            Configuration = configuration ?? Client.Configuration.Default;
            // Set here as in the other constructor, so the null-returning initializer is replaced
            // before any request method can run.
            this.ExceptionFactory = Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Reads the URL from the RestClient inside Configuration.ApiClient, not from a stored
        /// string, so the result follows whichever ApiClient the Configuration holds at the time of
        /// the call.
        /// </summary>
        public string GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        [System.Obsolete("SetBasePath is deprecated, please do 'Configuration.ApiClient = new ApiClient(\"http://new-path\")' instead.")]
        public void SetBasePath(String basePath)
        {
        }

        /// <summary>
        /// Supplies the ApiClient, default headers and access token for every request. If it is
        /// null, the body-less operations fail with NullReferenceException while copying
        /// DefaultHeader; the required-argument checks still run first.
        /// </summary>
        public Client.Configuration Configuration { get; set; }

        /// <summary>
        /// Backing field for ExceptionFactory. Its initial lambda treats every response as success,
        /// but both constructors overwrite it.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;
        /// <summary>
        /// Called once per response with the short operation name and the raw IRestResponse. A
        /// non-null return is thrown; null means the response is accepted. Assigning null skips the
        /// check, so error responses then flow into deserialization and into the returned
        /// ApiResponse.
        /// </summary>
        public ExceptionFactory ExceptionFactory
        {
            get
            {
                // Each request method uses a single returned Exception, so combined delegates are
                // refused. For example, f1 + f2 has an invocation list of length 2 and makes every
                // read throw InvalidOperationException. The request methods read this property
                // only after CallApi returns, so the request has already gone out when this
                // throws.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }

        [System.Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // ReadOnlyDictionary wraps rather than copies. Later changes to
            // Configuration.DefaultHeader show through the returned view, and writes through the
            // view throw NotSupportedException.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        [System.Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            // Writes to the Configuration rather than to any per-instance store. Each request
            // copies DefaultHeader into its own headerParams, so a header stored there is picked
            // up by the next request built from this Configuration.
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Blocking delete that discards the ApiResponse. An ApiException for a null id, or an
        /// exception from ExceptionFactory, still propagates to the caller.
        /// </summary>
        public void DeleteAbsenceEventCategoryDescriptorById(string id, string ifMatch = null)
        {
            DeleteAbsenceEventCategoryDescriptorByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Issues DELETE on the {id} path and returns status code and headers with null Data.
        /// Example: id "a1", ifMatch "e7", AccessToken "t" give pathParams key id, headers If-Match
        /// and Authorization "Bearer t", plus Accept if one was selected, and a null body.
        /// </summary>
        public ApiResponse<Object> DeleteAbsenceEventCategoryDescriptorByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // Checked before anything is built or sent, so a null id never reaches the network.
            // The 400 here is produced on the client side. An empty string is not null and passes.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling AbsenceEventCategoryDescriptorsApi->DeleteAbsenceEventCategoryDescriptorById");

            // The {id} placeholder stays in the string; the value travels separately in pathParams
            // under the matching key id.
            var path = "/ralvobex/absenceEventCategoryDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<string, string>>();
            // A new dictionary per call, so entries added below never reach
            // Configuration.DefaultHeader. Accept and If-Match use Add, which throws
            // ArgumentException if a default header has exactly the same key. Authorization uses
            // the indexer and overwrites a default entry instead.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // Stays null because DELETE here carries no body, yet it is still handed to CallApi
            // together with the selected Content-Type.
            Object postBody = null;


            // to determine the Content-Type header
            String[] http_content_types = new String[] {
            "application/json"
            };
            // The choice among candidates is left to ApiClient. The result is passed to CallApi
            // even though this request has no body.
            String http_content_type = this.Configuration.ApiClient.SelectHeaderContentType(http_content_types);

            // to determine the Accept header
            String[] http_header_accepts = new String[] { "application/json" };
            String http_header_accept = this.Configuration.ApiClient.SelectHeaderAccept(http_header_accepts);
            // Only a non-null selection is added, so a null from SelectHeaderAccept means this
            // method sends no Accept of its own. A default header named Accept could still be
            // present.
            if (http_header_accept != null)
                headerParams.Add("Accept", http_header_accept);

            // path (path) params
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
                                                                                                       // header parameter
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter


            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Read at send time, so a token assigned to Configuration after construction is
                // still used. Null or empty skips this line and leaves any Authorization already
                // in the default headers. Example: AccessToken "xyz" becomes "Bearer xyz".
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)Configuration.ApiClient.CallApi(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, http_content_type);

            // Converts the HttpStatusCode enum to its number; for example,
            // HttpStatusCode.NoContent becomes 204.
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name is the bare method name, the same for the sync and async
                // variants, so a factory that branches on the name treats both alike.
                Exception exception = ExceptionFactory("DeleteAbsenceEventCategoryDescriptorById", response);
                if (exception != null) throw exception;
            }

            // ToDictionary keys on header name and throws ArgumentException if the response
            // carries two headers with the same name. Data is null because no body is read for a
            // delete.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Awaits the WithHttpInfo task and drops its result. Failures surface when this task is
        /// awaited.
        /// </summary>
        public async System.Threading.Tasks.Task DeleteAbsenceEventCategoryDescriptorByIdAsync(string id, string ifMatch = null)
        {
            await DeleteAbsenceEventCategoryDescriptorByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// Does what the synchronous version does, but CallApiAsync is awaited. As an async method,
        /// even the null-id ApiException is stored in the returned task and is raised only when a
        /// caller awaits it, not at the call itself.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteAbsenceEventCategoryDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling AbsenceEventCategoryDescriptorsApi->DeleteAbsenceEventCategoryDescriptorById");

            // Same template as the sync delete; the id reaches it only through pathParams.
            var path = "/ralvobex/absenceEventCategoryDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<string, string>>();
            // Copied per call as in the sync path, with the same duplicate-key rule for Add on
            // Accept and If-Match.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;


            // to determine the Content-Type header
            String[] http_content_types = new String[] {
            "application/json"
            };
            // Computed the same way as the sync version, with no body to describe.
            String http_content_type = this.Configuration.ApiClient.SelectHeaderContentType(http_content_types);

            // to determine the Accept header
            String[] http_header_accepts = new String[] { "application/json" };
            String http_header_accept = this.Configuration.ApiClient.SelectHeaderAccept(http_header_accepts);
            if (http_header_accept != null)
                headerParams.Add("Accept", http_header_accept);

            // path (path) params
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
                                                                                                       // header parameter
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter


            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Same rule as the sync path: an empty token leaves any default Authorization
                // untouched.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, http_content_type);

            // Read only after the await completes, from the response the async client returned.
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same operation name as the sync delete, so a name-based factory handles both
                // alike.
                Exception exception = ExceptionFactory("DeleteAbsenceEventCategoryDescriptorById", response);
                if (exception != null) throw exception;
            }

            // Headers are converted the same way; two headers with one name make ToDictionary
            // throw here too.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Returns only the deserialized list from the deletes endpoint; the status code and
        /// headers are dropped.
        /// </summary>
        public List<TrackedChangesRalvoBexAbsenceEventCategoryDescriptorDelete> DeletesAbsenceEventCategoryDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            ApiResponse<List<TrackedChangesRalvoBexAbsenceEventCategoryDescriptorDelete>> localVarResponse = DeletesAbsenceEventCategoryDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
            return localVarResponse.Data;
        }

        /// <summary>
        /// GET on the deletes subpath with no required arguments, so nothing can fail before the
        /// request. Only non-null arguments are sent. Example: offset 0, limit 25 and the rest null
        /// give query pairs for offset and limit only, and no Snapshot-Identifier header.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexAbsenceEventCategoryDescriptorDelete>> DeletesAbsenceEventCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // A fixed path with no placeholder, so pathParams stays empty.
            var path = "/ralvobex/absenceEventCategoryDescriptors/deletes";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<string, string>>();
            // Holds defaults plus Accept, Snapshot-Identifier and Authorization for this call
            // only. Add throws ArgumentException if a default header already uses Accept or
            // Snapshot-Identifier with exactly that key.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;


            // to determine the Content-Type header
            String[] http_content_types = new String[] {
            "application/json"
            };
            // Content-Type is chosen even though GET sends no body here.
            String http_content_type = this.Configuration.ApiClient.SelectHeaderContentType(http_content_types);

            // to determine the Accept header
            String[] http_header_accepts = new String[] { "application/json" };
            String http_header_accept = this.Configuration.ApiClient.SelectHeaderAccept(http_header_accepts);
            // Accept is added only when ApiClient picks a value.
            if (http_header_accept != null)
                headerParams.Add("Accept", http_header_accept);

            // The null test, not the value, decides inclusion, so offset 0 is still sent. Pairs
            // from ParameterToKeyValuePairs are appended in the order of these lines.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // A limit of 0 is also sent; this method applies no range check of its own.
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // Passed through without comparison against maxChangeVersion; any ordering between the
            // two is left to the server.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // Sent for both true and false; only null omits it.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
                                                                                                                                                // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter


            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Overwrites, rather than adds to, any Authorization entry copied from the
                // defaults.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, http_content_type);

            // Numeric status, for example 200 for HttpStatusCode.OK.
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // A non-null exception from the factory ends the call before deserialization.
                Exception exception = ExceptionFactory("DeletesAbsenceEventCategoryDescriptors", response);
                if (exception != null) throw exception;
            }

            // Deserialize is asked for the list type and its result is cast. A null result stays
            // null through the cast; an object of another runtime type would throw
            // InvalidCastException.
            return new ApiResponse<List<TrackedChangesRalvoBexAbsenceEventCategoryDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexAbsenceEventCategoryDescriptorDelete>)Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexAbsenceEventCategoryDescriptorDelete>)));

        }

        /// <summary>
        /// Async counterpart that returns only the list; failures surface when the task is awaited.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexAbsenceEventCategoryDescriptorDelete>> DeletesAbsenceEventCategoryDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // Awaits the async WithHttpInfo form and keeps only Data.
            ApiResponse<List<TrackedChangesRalvoBexAbsenceEventCategoryDescriptorDelete>> localVarResponse = await DeletesAbsenceEventCategoryDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Mirrors the synchronous deletes listing step for step, awaiting CallApiAsync instead of
        /// blocking.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexAbsenceEventCategoryDescriptorDelete>>> DeletesAbsenceEventCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // The same subpath as the sync version.
            var path = "/ralvobex/absenceEventCategoryDescriptors/deletes";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<string, string>>();
            // A per-call copy of the defaults; the same duplicate-key rule applies to Add.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;


            // to determine the Content-Type header
            String[] http_content_types = new String[] {
            "application/json"
            };
            String http_content_type = this.Configuration.ApiClient.SelectHeaderContentType(http_content_types);

            // to determine the Accept header
            String[] http_header_accepts = new String[] { "application/json" };
            String http_header_accept = this.Configuration.ApiClient.SelectHeaderAccept(http_header_accepts);
            if (http_header_accept != null)
                headerParams.Add("Accept", http_header_accept);

            // As in the sync version, an offset of 0 is non-null and is sent.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // false is sent as a value; only null leaves totalCount out.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
                                                                                                                                                // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter


            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Token rules match the sync path.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, http_content_type);

            // Taken from the awaited response.
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Uses the same name as the sync variant.
                Exception exception = ExceptionFactory("DeletesAbsenceEventCategoryDescriptors", response);
                if (exception != null) throw exception;
            }

            // Same cast rules as the sync version: null passes, a wrong runtime type throws.
            return new ApiResponse<List<TrackedChangesRalvoBexAbsenceEventCategoryDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexAbsenceEventCategoryDescriptorDelete>)Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexAbsenceEventCategoryDescriptorDelete>)));

        }

        /// <summary>
        /// Lists descriptors from the collection path and returns only the list.
        /// </summary>
        public List<RalvoBexAbsenceEventCategoryDescriptor> GetAbsenceEventCategoryDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? absenceEventCategoryDescriptorId = null, string snapshotIdentifier = null)
        {
            // Forwards all seven optional arguments in declaration order.
            ApiResponse<List<RalvoBexAbsenceEventCategoryDescriptor>> localVarResponse = GetAbsenceEventCategoryDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, absenceEventCategoryDescriptorId, snapshotIdentifier);
            return localVarResponse.Data;
        }

        /// <summary>
        /// GET on the collection path. Six optional arguments become query pairs and
        /// snapshotIdentifier becomes a header, each omitted when null.
        /// absenceEventCategoryDescriptorId here is an int query value, separate from the string id
        /// that the ById methods put in the path.
        /// </summary>
        public ApiResponse<List<RalvoBexAbsenceEventCategoryDescriptor>> GetAbsenceEventCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? absenceEventCategoryDescriptorId = null, string snapshotIdentifier = null)
        {

            // The same base path as Post, told apart by the HTTP method.
            var path = "/ralvobex/absenceEventCategoryDescriptors";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<string, string>>();
            // Per-call header copy; Add on Accept or Snapshot-Identifier throws if the defaults
            // already hold that exact key.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;


            // to determine the Content-Type header
            String[] http_content_types = new String[] {
            "application/json"
            };
            // Chosen from a single candidate, like every operation here.
            String http_content_type = this.Configuration.ApiClient.SelectHeaderContentType(http_content_types);

            // to determine the Accept header
            String[] http_header_accepts = new String[] { "application/json" };
            String http_header_accept = this.Configuration.ApiClient.SelectHeaderAccept(http_header_accepts);
            if (http_header_accept != null)
                headerParams.Add("Accept", http_header_accept);

            // Example: offset 50, limit 25, everything else null gives two pairs, offset then
            // limit, and no header beyond Accept and Authorization.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // A value of 0 is sent, since only null is skipped.
            if (absenceEventCategoryDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "absenceEventCategoryDescriptorId", absenceEventCategoryDescriptorId)); // query parameter
                                                                                                                                                                                                                 // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter


            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Applied after the optional headers, so it wins over a default Authorization.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, http_content_type);

            // Numeric form of the response status.
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // A non-null factory result is thrown before any list is built.
                Exception exception = ExceptionFactory("GetAbsenceEventCategoryDescriptors", response);
                if (exception != null) throw exception;
            }

            // Deserializes into a List of descriptors; a null deserialization result stays null
            // through the cast.
            return new ApiResponse<List<RalvoBexAbsenceEventCategoryDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexAbsenceEventCategoryDescriptor>)Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexAbsenceEventCategoryDescriptor>)));

        }

        /// <summary>
        /// Async list call returning only Data.
        /// </summary>
        public async System.Threading.Tasks.Task<List<RalvoBexAbsenceEventCategoryDescriptor>> GetAbsenceEventCategoryDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? absenceEventCategoryDescriptorId = null, string snapshotIdentifier = null)
        {
            // Awaits the full response and keeps only the list.
            ApiResponse<List<RalvoBexAbsenceEventCategoryDescriptor>> localVarResponse = await GetAbsenceEventCategoryDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, absenceEventCategoryDescriptorId, snapshotIdentifier);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Same steps as the synchronous list call, with CallApiAsync awaited.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexAbsenceEventCategoryDescriptor>>> GetAbsenceEventCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? absenceEventCategoryDescriptorId = null, string snapshotIdentifier = null)
        {

            // The collection path again, now used with GET.
            var path = "/ralvobex/absenceEventCategoryDescriptors";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<string, string>>();
            // Copied fresh for this call, with the same duplicate-key rule.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;


            // to determine the Content-Type header
            String[] http_content_types = new String[] {
            "application/json"
            };
            String http_content_type = this.Configuration.ApiClient.SelectHeaderContentType(http_content_types);

            // to determine the Accept header
            String[] http_header_accepts = new String[] { "application/json" };
            String http_header_accept = this.Configuration.ApiClient.SelectHeaderAccept(http_header_accepts);
            if (http_header_accept != null)
                headerParams.Add("Accept", http_header_accept);

            // Non-null values are appended in fixed order, whatever their value.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Filter value is sent as given; 0 is included.
            if (absenceEventCategoryDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "absenceEventCategoryDescriptorId", absenceEventCategoryDescriptorId)); // query parameter
                                                                                                                                                                                                                 // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter


            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // A null or empty token leaves any default Authorization untouched.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, http_content_type);

            // Status of the awaited response.
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same name as the sync list, so the factory cannot tell the two apart.
                Exception exception = ExceptionFactory("GetAbsenceEventCategoryDescriptors", response);
                if (exception != null) throw exception;
            }

            // The same cast rules hold after the await.
            return new ApiResponse<List<RalvoBexAbsenceEventCategoryDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexAbsenceEventCategoryDescriptor>)Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexAbsenceEventCategoryDescriptor>)));

        }

        /// <summary>
        /// Fetches one descriptor by id and returns only the deserialized object.
        /// </summary>
        public RalvoBexAbsenceEventCategoryDescriptor GetAbsenceEventCategoryDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // Passes ifNoneMatch and snapshotIdentifier through unchanged, nulls included.
            ApiResponse<RalvoBexAbsenceEventCategoryDescriptor> localVarResponse = GetAbsenceEventCategoryDescriptorsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
            return localVarResponse.Data;
        }

        /// <summary>
        /// GET on the {id} path. ifNoneMatch and snapshotIdentifier become If-None-Match and
        /// Snapshot-Identifier headers when non-null. A null id throws a client-side ApiException
        /// before any request.
        /// </summary>
        public ApiResponse<RalvoBexAbsenceEventCategoryDescriptor> GetAbsenceEventCategoryDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling AbsenceEventCategoryDescriptorsApi->GetAbsenceEventCategoryDescriptorsById");

            // The placeholder is matched by the key id in pathParams.
            var path = "/ralvobex/absenceEventCategoryDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<string, string>>();
            // If-None-Match, Snapshot-Identifier and Accept are added with Add, so a default
            // header with one of those exact keys makes this call throw ArgumentException.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;


            // to determine the Content-Type header
            String[] http_content_types = new String[] {
            "application/json"
            };
            // Content-Type is selected although GET carries no body here.
            String http_content_type = this.Configuration.ApiClient.SelectHeaderContentType(http_content_types);

            // to determine the Accept header
            String[] http_header_accepts = new String[] { "application/json" };
            String http_header_accept = this.Configuration.ApiClient.SelectHeaderAccept(http_header_accepts);
            // The optional headers that follow are added only when their arguments are non-null.
            if (http_header_accept != null)
                headerParams.Add("Accept", http_header_accept);

            // path (path) params
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
                                                                                                       // header parameter
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
                                                                                                                                      // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter


            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Overwrites rather than adds, so the token always replaces a default
                // Authorization when it is non-empty.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, http_content_type);

            // Under HTTP, a matching If-None-Match can produce 304 Not Modified; the code takes no
            // special step for that status.
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Whatever status the factory accepts, a 304 included, goes on to deserialization.
                Exception exception = ExceptionFactory("GetAbsenceEventCategoryDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // Deserializes a single descriptor and casts it; a null result passes through as null.
            return new ApiResponse<RalvoBexAbsenceEventCategoryDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexAbsenceEventCategoryDescriptor)Configuration.ApiClient.Deserialize(response, typeof(RalvoBexAbsenceEventCategoryDescriptor)));

        }

        /// <summary>
        /// Async single fetch returning only Data.
        /// </summary>
        public async System.Threading.Tasks.Task<RalvoBexAbsenceEventCategoryDescriptor> GetAbsenceEventCategoryDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // Awaits the full response and returns its Data.
            ApiResponse<RalvoBexAbsenceEventCategoryDescriptor> localVarResponse = await GetAbsenceEventCategoryDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Matches the synchronous by-id fetch except for the awaited CallApiAsync. The null-id
        /// ApiException is stored in the task and raised when the task is awaited.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexAbsenceEventCategoryDescriptor>> GetAbsenceEventCategoryDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling AbsenceEventCategoryDescriptorsApi->GetAbsenceEventCategoryDescriptorsById");

            // The same {id} template as the sync version.
            var path = "/ralvobex/absenceEventCategoryDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<string, string>>();
            // Per-call copy of the defaults; the Add calls below follow the same duplicate-key
            // rule.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;


            // to determine the Content-Type header
            String[] http_content_types = new String[] {
            "application/json"
            };
            // Chosen the same way as the other operations.
            String http_content_type = this.Configuration.ApiClient.SelectHeaderContentType(http_content_types);

            // to determine the Accept header
            String[] http_header_accepts = new String[] { "application/json" };
            String http_header_accept = this.Configuration.ApiClient.SelectHeaderAccept(http_header_accepts);
            // Added only when ApiClient returns a value.
            if (http_header_accept != null)
                headerParams.Add("Accept", http_header_accept);

            // path (path) params
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
                                                                                                       // header parameter
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
                                                                                                                                      // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter


            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Same token rule as every operation.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, http_content_type);

            // Status of the awaited response.
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Shares the operation name with the sync fetch.
                Exception exception = ExceptionFactory("GetAbsenceEventCategoryDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // Same cast rules as the sync version.
            return new ApiResponse<RalvoBexAbsenceEventCategoryDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexAbsenceEventCategoryDescriptor)Configuration.ApiClient.Deserialize(response, typeof(RalvoBexAbsenceEventCategoryDescriptor)));

        }

        /// <summary>
        /// Returns only the list from the keyChanges endpoint.
        /// </summary>
        public List<TrackedChangesRalvoBexAbsenceEventCategoryDescriptorKeyChange> KeyChangesAbsenceEventCategoryDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // Forwards the six optional arguments unchanged.
            ApiResponse<List<TrackedChangesRalvoBexAbsenceEventCategoryDescriptorKeyChange>> localVarResponse = KeyChangesAbsenceEventCategoryDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
            return localVarResponse.Data;
        }

        /// <summary>
        /// GET on the keyChanges subpath, with the same optional query parameters and
        /// Snapshot-Identifier header as the deletes listing. Nothing is required, so no
        /// ApiException is raised before sending.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexAbsenceEventCategoryDescriptorKeyChange>> KeyChangesAbsenceEventCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // A fixed path, so pathParams stays empty.
            var path = "/ralvobex/absenceEventCategoryDescriptors/keyChanges";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<string, string>>();
            // Per-call copy; Add on Accept or Snapshot-Identifier throws if the defaults already
            // use that exact key.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;


            // to determine the Content-Type header
            String[] http_content_types = new String[] {
            "application/json"
            };
            // Content-Type is selected even though no body is sent.
            String http_content_type = this.Configuration.ApiClient.SelectHeaderContentType(http_content_types);

            // to determine the Accept header
            String[] http_header_accepts = new String[] { "application/json" };
            String http_header_accept = this.Configuration.ApiClient.SelectHeaderAccept(http_header_accepts);
            if (http_header_accept != null)
                headerParams.Add("Accept", http_header_accept);

            // An offset of 0 is sent; only null is skipped. Pairs are appended in the order of
            // these lines.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // Both true and false are sent.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
                                                                                                                                                // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter


            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Replaces any default Authorization when a token is present.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, http_content_type);

            // Numeric status code.
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // A non-null factory result aborts before deserialization.
                Exception exception = ExceptionFactory("KeyChangesAbsenceEventCategoryDescriptors", response);
                if (exception != null) throw exception;
            }

            // Deserialized into a list of key-change records; a null result stays null, a wrong
            // runtime type throws InvalidCastException.
            return new ApiResponse<List<TrackedChangesRalvoBexAbsenceEventCategoryDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexAbsenceEventCategoryDescriptorKeyChange>)Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexAbsenceEventCategoryDescriptorKeyChange>)));

        }

        /// <summary>
        /// Async keyChanges listing returning only the list.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexAbsenceEventCategoryDescriptorKeyChange>> KeyChangesAbsenceEventCategoryDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // Awaits the full response and keeps Data.
            ApiResponse<List<TrackedChangesRalvoBexAbsenceEventCategoryDescriptorKeyChange>> localVarResponse = await KeyChangesAbsenceEventCategoryDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Same steps as the synchronous keyChanges listing, with the HTTP call awaited.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexAbsenceEventCategoryDescriptorKeyChange>>> KeyChangesAbsenceEventCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // The same subpath as the sync version.
            var path = "/ralvobex/absenceEventCategoryDescriptors/keyChanges";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<string, string>>();
            // Fresh header copy per call.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;


            // to determine the Content-Type header
            String[] http_content_types = new String[] {
            "application/json"
            };
            String http_content_type = this.Configuration.ApiClient.SelectHeaderContentType(http_content_types);

            // to determine the Accept header
            String[] http_header_accepts = new String[] { "application/json" };
            String http_header_accept = this.Configuration.ApiClient.SelectHeaderAccept(http_header_accepts);
            if (http_header_accept != null)
                headerParams.Add("Accept", http_header_accept);

            // Included whenever non-null, 0 included.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // Omitted only for null.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
                                                                                                                                                // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter


            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Same token rule.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, http_content_type);

            // From the awaited response.
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same operation name as the sync form.
                Exception exception = ExceptionFactory("KeyChangesAbsenceEventCategoryDescriptors", response);
                if (exception != null) throw exception;
            }

            // Same list cast as the sync form.
            return new ApiResponse<List<TrackedChangesRalvoBexAbsenceEventCategoryDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexAbsenceEventCategoryDescriptorKeyChange>)Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexAbsenceEventCategoryDescriptorKeyChange>)));

        }

        /// <summary>
        /// Blocking create that discards the ApiResponse; errors still propagate.
        /// </summary>
        public void PostAbsenceEventCategoryDescriptor(RalvoBexAbsenceEventCategoryDescriptor absenceEventCategoryDescriptor)
        {
            // A null model throws ApiException from the call below, before any request is made.
            PostAbsenceEventCategoryDescriptorWithHttpInfo(absenceEventCategoryDescriptor);
        }

        /// <summary>
        /// POSTs the serialized model to the collection path and returns status and headers with
        /// null Data. Example: a descriptor instance and AccessToken "t" give a body from
        /// ApiClient.Serialize and an Authorization of "Bearer t".
        /// </summary>
        public ApiResponse<Object> PostAbsenceEventCategoryDescriptorWithHttpInfo(RalvoBexAbsenceEventCategoryDescriptor absenceEventCategoryDescriptor)
        {
            // verify the required parameter 'absenceEventCategoryDescriptor' is set
            if (absenceEventCategoryDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'absenceEventCategoryDescriptor' when calling AbsenceEventCategoryDescriptorsApi->PostAbsenceEventCategoryDescriptor");

            // No placeholder, so pathParams stays empty.
            var path = "/ralvobex/absenceEventCategoryDescriptors";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<string, string>>();
            // Per-call header copy; only Accept is added with Add, so a default Accept with that
            // exact key makes this call throw.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // Filled below from the model.
            Object postBody = null;


            // to determine the Content-Type header
            String[] http_content_types = new String[] {
            "application/json"
            };
            // The body is tagged with whatever type ApiClient selects from the single candidate.
            String http_content_type = this.Configuration.ApiClient.SelectHeaderContentType(http_content_types);

            // to determine the Accept header
            String[] http_header_accepts = new String[] { "application/json" };
            String http_header_accept = this.Configuration.ApiClient.SelectHeaderAccept(http_header_accepts);
            // Added only for a non-null selection.
            if (http_header_accept != null)
                headerParams.Add("Accept", http_header_accept);

            // The runtime type is tested, not the declared one. Any non-null descriptor goes
            // through ApiClient.Serialize, whose output becomes the request body.
            if (absenceEventCategoryDescriptor != null && absenceEventCategoryDescriptor.GetType() != typeof(byte[]))
            {
                postBody = Configuration.ApiClient.Serialize(absenceEventCategoryDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = absenceEventCategoryDescriptor; // byte array
            }

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Added after the body is set; the order does not affect the request, since both
                // go to CallApi together.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)Configuration.ApiClient.CallApi(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, http_content_type);

            // Numeric status of the create response.
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // A non-null exception from the factory is thrown.
                Exception exception = ExceptionFactory("PostAbsenceEventCategoryDescriptor", response);
                if (exception != null) throw exception;
            }

            // The response body is not read, so any value the server returns is reachable only
            // through Headers.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async create with no result; failures come out of the await.
        /// </summary>
        public async System.Threading.Tasks.Task PostAbsenceEventCategoryDescriptorAsync(RalvoBexAbsenceEventCategoryDescriptor absenceEventCategoryDescriptor)
        {
            // Awaits the WithHttpInfo task and drops its result.
            await PostAbsenceEventCategoryDescriptorAsyncWithHttpInfo(absenceEventCategoryDescriptor);

        }

        /// <summary>
        /// Same steps as the synchronous create, awaiting CallApiAsync. The null-model ApiException
        /// is stored in the returned task.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostAbsenceEventCategoryDescriptorAsyncWithHttpInfo(RalvoBexAbsenceEventCategoryDescriptor absenceEventCategoryDescriptor)
        {
            // verify the required parameter 'absenceEventCategoryDescriptor' is set
            if (absenceEventCategoryDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'absenceEventCategoryDescriptor' when calling AbsenceEventCategoryDescriptorsApi->PostAbsenceEventCategoryDescriptor");

            // The collection path, used with POST.
            var path = "/ralvobex/absenceEventCategoryDescriptors";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<string, string>>();
            // Fresh per-call copy of the defaults.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;


            // to determine the Content-Type header
            String[] http_content_types = new String[] {
            "application/json"
            };
            // Content-Type chosen by ApiClient for the serialized body.
            String http_content_type = this.Configuration.ApiClient.SelectHeaderContentType(http_content_types);

            // to determine the Accept header
            String[] http_header_accepts = new String[] { "application/json" };
            String http_header_accept = this.Configuration.ApiClient.SelectHeaderAccept(http_header_accepts);
            // Only a non-null selection is added.
            if (http_header_accept != null)
                headerParams.Add("Accept", http_header_accept);

            // Non-null models are serialized by ApiClient.Serialize, as in the sync path.
            if (absenceEventCategoryDescriptor != null && absenceEventCategoryDescriptor.GetType() != typeof(byte[]))
            {
                postBody = Configuration.ApiClient.Serialize(absenceEventCategoryDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = absenceEventCategoryDescriptor; // byte array
            }

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Same token rule.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, http_content_type);

            // Status of the awaited response.
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Uses the same name as the sync create.
                Exception exception = ExceptionFactory("PostAbsenceEventCategoryDescriptor", response);
                if (exception != null) throw exception;
            }

            // Data is null, as with the sync create.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Blocking replace that discards the ApiResponse; argument checks and factory exceptions
        /// still propagate.
        /// </summary>
        public void PutAbsenceEventCategoryDescriptor(string id, RalvoBexAbsenceEventCategoryDescriptor absenceEventCategoryDescriptor, string ifMatch = null)
        {
            // A null id or null model throws ApiException from the call below.
            PutAbsenceEventCategoryDescriptorWithHttpInfo(id, absenceEventCategoryDescriptor, ifMatch);
        }

        /// <summary>
        /// PUTs the serialized model to the {id} path, with If-Match when given, and returns status
        /// and headers with null Data. id is checked before the model, so if both are null the
        /// message names id.
        /// </summary>
        public ApiResponse<Object> PutAbsenceEventCategoryDescriptorWithHttpInfo(string id, RalvoBexAbsenceEventCategoryDescriptor absenceEventCategoryDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling AbsenceEventCategoryDescriptorsApi->PutAbsenceEventCategoryDescriptor");
            // verify the required parameter 'absenceEventCategoryDescriptor' is set
            if (absenceEventCategoryDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'absenceEventCategoryDescriptor' when calling AbsenceEventCategoryDescriptorsApi->PutAbsenceEventCategoryDescriptor");

            // The id fills the placeholder through pathParams.
            var path = "/ralvobex/absenceEventCategoryDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<string, string>>();
            // Accept and If-Match are added with Add, so a default header with either exact key
            // makes this call throw ArgumentException.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;


            // to determine the Content-Type header
            String[] http_content_types = new String[] {
            "application/json"
            };
            // Selected by ApiClient for the serialized body.
            String http_content_type = this.Configuration.ApiClient.SelectHeaderContentType(http_content_types);

            // to determine the Accept header
            String[] http_header_accepts = new String[] { "application/json" };
            String http_header_accept = this.Configuration.ApiClient.SelectHeaderAccept(http_header_accepts);
            // Added only when ApiClient chooses one.
            if (http_header_accept != null)
                headerParams.Add("Accept", http_header_accept);

            // path (path) params
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
                                                                                                       // header parameter
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // Any non-null descriptor is serialized by ApiClient.Serialize into the body.
            if (absenceEventCategoryDescriptor != null && absenceEventCategoryDescriptor.GetType() != typeof(byte[]))
            {
                postBody = Configuration.ApiClient.Serialize(absenceEventCategoryDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = absenceEventCategoryDescriptor; // byte array
            }

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The indexer overwrites any default Authorization.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)Configuration.ApiClient.CallApi(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, http_content_type);

            // Numeric status code.
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // A non-null factory result is thrown before the result is built.
                Exception exception = ExceptionFactory("PutAbsenceEventCategoryDescriptor", response);
                if (exception != null) throw exception;
            }

            // Null Data; only status and headers come back.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async replace with no result; failures come out of the await.
        /// </summary>
        public async System.Threading.Tasks.Task PutAbsenceEventCategoryDescriptorAsync(string id, RalvoBexAbsenceEventCategoryDescriptor absenceEventCategoryDescriptor, string ifMatch = null)
        {
            // Awaits the WithHttpInfo task and drops its result.
            await PutAbsenceEventCategoryDescriptorAsyncWithHttpInfo(id, absenceEventCategoryDescriptor, ifMatch);

        }

        /// <summary>
        /// Same steps as the synchronous replace, with CallApiAsync awaited. Argument ApiExceptions
        /// are stored in the returned task, id checked before the model.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutAbsenceEventCategoryDescriptorAsyncWithHttpInfo(string id, RalvoBexAbsenceEventCategoryDescriptor absenceEventCategoryDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling AbsenceEventCategoryDescriptorsApi->PutAbsenceEventCategoryDescriptor");
            // verify the required parameter 'absenceEventCategoryDescriptor' is set
            if (absenceEventCategoryDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'absenceEventCategoryDescriptor' when calling AbsenceEventCategoryDescriptorsApi->PutAbsenceEventCategoryDescriptor");

            // The same {id} template as the sync version.
            var path = "/ralvobex/absenceEventCategoryDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<string, string>>();
            // Fresh copy, with the same duplicate-key rule for Accept and If-Match.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;


            // to determine the Content-Type header
            String[] http_content_types = new String[] {
            "application/json"
            };
            // Chosen for the serialized body, as in the sync path.
            String http_content_type = this.Configuration.ApiClient.SelectHeaderContentType(http_content_types);

            // to determine the Accept header
            String[] http_header_accepts = new String[] { "application/json" };
            String http_header_accept = this.Configuration.ApiClient.SelectHeaderAccept(http_header_accepts);
            // Only a non-null selection is added.
            if (http_header_accept != null)
                headerParams.Add("Accept", http_header_accept);

            // path (path) params
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
                                                                                                       // header parameter
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // Serialized through ApiClient.Serialize, as in the sync path.
            if (absenceEventCategoryDescriptor != null && absenceEventCategoryDescriptor.GetType() != typeof(byte[]))
            {
                postBody = Configuration.ApiClient.Serialize(absenceEventCategoryDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = absenceEventCategoryDescriptor; // byte array
            }

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Same token rule.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, http_content_type);

            // From the awaited response.
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same operation name as the sync replace.
                Exception exception = ExceptionFactory("PutAbsenceEventCategoryDescriptor", response);
                if (exception != null) throw exception;
            }

            // Null Data; status and headers only.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

    }
}
