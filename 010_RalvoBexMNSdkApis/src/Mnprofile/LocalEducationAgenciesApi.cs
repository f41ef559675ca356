/*
 * Sends HTTP requests for local education agency resources under /ralvobex/localEducationAgencies
 * through the ApiClient held by Configuration, and turns each response into an ApiResponse or a
 * bare result. Each WithHttpInfo method builds fresh path, query, header, form and file
 * collections and copies the configured default headers. It then adds Accept, optional conditional
 * and snapshot headers and a bearer token, and calls CallApi or CallApiAsync. ExceptionFactory
 * gets a chance to turn the response into an exception before the headers and body are read. The
 * plain methods only delegate to their WithHttpInfo twins. Configuration and ExceptionFactory are
 * the state shared by all calls, and both can be replaced through their setters.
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
    /// Client for the localEducationAgencies endpoints (/ralvobex/localEducationAgencies). Every operation comes in four forms: plain and
    /// WithHttpInfo, each sync and async.
    /// </summary>
    public class LocalEducationAgenciesApi : ILocalEducationAgenciesApi, IApiAccessor
    {
        /// <summary>
        /// Only BasePath is set on the new Configuration; everything else keeps whatever
        /// Configuration's own initialiser gives it, until it is changed through the Configuration
        /// property.
        /// </summary>
        public LocalEducationAgenciesApi(String basePath)
        {
            this.Configuration = new Configuration { BasePath = basePath };
            // Both constructors replace the field's null-returning initial lambda with the library
            // default, so a freshly built instance never uses that lambda.
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// With no argument or null, falls back to Configuration.Default instead of creating a new
        /// object. AddDefaultHeader and token changes then land on whatever object
        /// Configuration.Default returned.
        /// </summary>
        public LocalEducationAgenciesApi(Configuration configuration = null)
        {
            this.Configuration = configuration ?? RalvoBex.MN.Sdk.Client.Configuration.Default;
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        public String GetBasePath()
        {
            // Reads the URL from the RestClient held by the configuration's ApiClient, not from a
            // BasePath property.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Every request method reads this property at call time. Assigning another Configuration
        /// therefore changes the client, token and default headers of all later calls.
        /// </summary>
        public Configuration Configuration { get; set; }

        /// <summary>
        /// Backing field. The setter may later store null, which makes every request method skip
        /// error mapping.
        /// </summary>
        private RalvoBex.MN.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        public RalvoBex.MN.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // A delegate combined with += has more than one entry in its invocation list, and
                // invoking it would return only the last handler's result, so the getter rejects
                // it. Request methods read this property after the HTTP call, so a multicast
                // assignment makes each call throw InvalidOperationException once the request has
                // already been sent.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                return _exceptionFactory;
            }
            // No check on assignment; the multicast rule is enforced only when the value is read.
            set { _exceptionFactory = value; }
        }

        public IDictionary<String, String> DefaultHeader()
        {
            // ReadOnlyDictionary wraps rather than copies, so the returned view shows headers
            // added later through AddDefaultHeader. Any attempt to modify it throws
            // NotSupportedException.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        public void AddDefaultHeader(string key, string value)
        {
            // Writes into the current Configuration. Each request copies DefaultHeader when it
            // builds its header dictionary, so the new header reaches only requests started
            // afterwards.
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Drops the ApiResponse. A failing status surfaces only as the exception ExceptionFactory
        /// returns, so with a null factory a failed delete returns silently.
        /// </summary>
        public void DeletelocalEducationAgencyById(string id, string ifMatch = null)
        {
            DeletelocalEducationAgencyByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Awaits the WithHttpInfo task and drops its result. An exception from the null check or
        /// from ExceptionFactory is rethrown at this await.
        /// </summary>
        public async System.Threading.Tasks.Task DeletelocalEducationAgencyByIdAsync(string id, string ifMatch = null)
        {
            await DeletelocalEducationAgencyByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Sends DELETE to /ralvobex/localEducationAgencies/{id}. The returned ApiResponse always
        /// has null Data; only the status code and response headers are kept.
        /// </summary>
        public ApiResponse<Object> DeletelocalEducationAgencyByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // Only null is rejected, before anything is built or sent. An empty string passes this
            // check. The 400 in the ApiException is set locally, with no server involved.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling LocalEducationAgenciesApi->DeletelocalEducationAgencyById");

            var path = "/ralvobex/localEducationAgencies/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copying per call keeps Accept, If-Match and Authorization out of
            // Configuration.DefaultHeader. Accept and If-Match are added with Add, so a default
            // header already using either name makes Dictionary.Add throw ArgumentException.
            // Authorization uses the indexer and simply replaces any default value.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // A content type is selected even though this DELETE has no body; it is passed to
            // CallApi along with the other request parts.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            // If SelectHeaderAccept returns null, no Accept header is added here, and only a
            // default header could supply one.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The key matches the {id} placeholder in path; the value is the string that
            // ParameterToString produces for id.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only when a value is given; with null the request carries no
            // If-Match from this method.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Blocks until the response arrives. The cast requires CallApi to return an
            // IRestResponse; any other type would raise InvalidCastException here.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            // Casting the HttpStatusCode enum yields the numeric code; for example,
            // HttpStatusCode.NotFound becomes 404.
            int statusCode = (int)response.StatusCode;

            // When the factory is null, error mapping is skipped, and a non-success response is
            // returned like a success, carrying its status code.
            if (ExceptionFactory != null)
            {
                // The plain operation name is passed, the same string the async twin uses, so one
                // factory handles sync and async calls alike.
                Exception exception = ExceptionFactory("DeletelocalEducationAgencyById", response);
                if (exception != null) throw exception;
            }

            // ToDictionary throws ArgumentException if the response holds two headers with the
            // same Name. Header values are flattened with ToString.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Builds the same request as the synchronous version, step for step, but awaits
        /// CallApiAsync instead of calling CallApi.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeletelocalEducationAgencyByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            // Because the method is async, this ApiException is stored in the returned Task and
            // surfaces when the task is awaited, not at the call site.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling LocalEducationAgenciesApi->DeletelocalEducationAgencyById");

            var path = "/ralvobex/localEducationAgencies/{id}";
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

            // Awaited without ConfigureAwait, so the rest of the method resumes on the captured
            // synchronization context if there is one.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletelocalEducationAgencyById", response);
                if (exception != null) throw exception;
            }

            // Data is null here as in the sync form. To learn the outcome, a caller reads the
            // status code or relies on ExceptionFactory.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Returns only Data, dropping status and headers. If the factory lets a failed response
        /// through, the caller gets whatever Deserialize returned for it.
        /// </summary>
        public List<TrackedChangesRalvoBexLocalEducationAgencyDelete> DeletesLocalEducationAgencies(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return DeletesLocalEducationAgenciesWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// The async twin of the plain deletes query; it unwraps Data after awaiting.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexLocalEducationAgencyDelete>> DeletesLocalEducationAgenciesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await DeletesLocalEducationAgenciesAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Despite its name, this sends a GET to the /deletes subpath and removes nothing. The body
        /// is read as a list of TrackedChangesRalvoBexLocalEducationAgencyDelete.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexLocalEducationAgencyDelete>> DeletesLocalEducationAgenciesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/localEducationAgencies/deletes";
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

            // Each paging or change-version argument is skipped only when null, so 0 is still
            // sent. With offset 0 and limit 25, both are appended with offset's pairs first; with
            // limit null, only offset appears.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // minChangeVersion and maxChangeVersion are not compared with each other; whatever
            // pair the caller gives is sent as it is.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount is a bool?, so false is still sent; only null leaves it out.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot identifier travels as a header, not in the query string. Because Add is
            // used, a default header with the same name makes this line throw ArgumentException.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // GET with postBody still null; formParams and fileParams stay empty for this
            // operation.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesLocalEducationAgencies", response);
                if (exception != null) throw exception;
            }

            // The object from Deserialize is cast to
            // List<TrackedChangesRalvoBexLocalEducationAgencyDelete>. A null result passes the
            // cast and becomes null Data; any other type throws InvalidCastException.
            return new ApiResponse<List<TrackedChangesRalvoBexLocalEducationAgencyDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexLocalEducationAgencyDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexLocalEducationAgencyDelete>)));
        }

        /// <summary>
        /// Async mirror of DeletesLocalEducationAgenciesWithHttpInfo; the query and header assembly
        /// is identical.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexLocalEducationAgencyDelete>>> DeletesLocalEducationAgenciesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/localEducationAgencies/deletes";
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

            // The awaited result is cast to IRestResponse just as in the sync form, with the same
            // InvalidCastException rule.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesLocalEducationAgencies", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexLocalEducationAgencyDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexLocalEducationAgencyDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexLocalEducationAgencyDelete>)));
        }

        /// <summary>
        /// Passes all eight arguments through in order. Several adjacent parameters are int?, so
        /// positional callers can swap localEducationAgencyId and stateEducationAgencyId without a
        /// compile error.
        /// </summary>
        public List<RalvoBexLocalEducationAgency> GetLocalEducationAgencies(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? localEducationAgencyId = null, int? stateEducationAgencyId = null, string snapshotIdentifier = null)
        {
            return GetLocalEducationAgenciesWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, localEducationAgencyId, stateEducationAgencyId, snapshotIdentifier).Data;
        }

        public async System.Threading.Tasks.Task<List<RalvoBexLocalEducationAgency>> GetLocalEducationAgenciesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? localEducationAgencyId = null, int? stateEducationAgencyId = null, string snapshotIdentifier = null)
        {
            return (await GetLocalEducationAgenciesAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, localEducationAgencyId, stateEducationAgencyId, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// GET on the collection path. Paging and the two agency-id filters go in the query string,
        /// and snapshotIdentifier goes in a header.
        /// </summary>
        public ApiResponse<List<RalvoBexLocalEducationAgency>> GetLocalEducationAgenciesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? localEducationAgencyId = null, int? stateEducationAgencyId = null, string snapshotIdentifier = null)
        {

            // This is the same path the create method posts to; only the HTTP method tells listing
            // apart from creating.
            var path = "/ralvobex/localEducationAgencies";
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
            // The two agency-id filters follow the same null-only rule as paging, so an id of 0 is
            // still sent as a filter.
            if (localEducationAgencyId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "localEducationAgencyId", localEducationAgencyId)); // query parameter
            if (stateEducationAgencyId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "stateEducationAgencyId", stateEducationAgencyId)); // query parameter
            // Added with Add like the other optional headers, so a default Snapshot-Identifier
            // causes an ArgumentException.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetLocalEducationAgencies", response);
                if (exception != null) throw exception;
            }

            // The list comes from Deserialize cast to List<RalvoBexLocalEducationAgency>; a null
            // result passes the cast and becomes null Data.
            return new ApiResponse<List<RalvoBexLocalEducationAgency>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexLocalEducationAgency>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexLocalEducationAgency>)));
        }

        /// <summary>
        /// Async form of the collection query, identical except that CallApiAsync is awaited.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexLocalEducationAgency>>> GetLocalEducationAgenciesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? localEducationAgencyId = null, int? stateEducationAgencyId = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/localEducationAgencies";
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
            if (localEducationAgencyId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "localEducationAgencyId", localEducationAgencyId)); // query parameter
            if (stateEducationAgencyId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "stateEducationAgencyId", stateEducationAgencyId)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetLocalEducationAgencies", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<RalvoBexLocalEducationAgency>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexLocalEducationAgency>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexLocalEducationAgency>)));
        }

        /// <summary>
        /// Returns only the model. With ifNoneMatch set, a response the factory does not turn into
        /// an exception still yields Data from Deserialize, so callers who need the status should
        /// use the WithHttpInfo form.
        /// </summary>
        public RalvoBexLocalEducationAgency GetLocalEducationAgenciesById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return GetLocalEducationAgenciesByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier).Data;
        }

        public async System.Threading.Tasks.Task<RalvoBexLocalEducationAgency> GetLocalEducationAgenciesByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return (await GetLocalEducationAgenciesByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// GET on /{id}. Unlike the list query it has no paging or filters; its only optional
        /// inputs are the If-None-Match and Snapshot-Identifier headers.
        /// </summary>
        public ApiResponse<RalvoBexLocalEducationAgency> GetLocalEducationAgenciesByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // A null id is rejected client-side with ApiException 400 before any path or header is
            // built.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling LocalEducationAgenciesApi->GetLocalEducationAgenciesById");

            var path = "/ralvobex/localEducationAgencies/{id}";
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
            // Sent only when given. Under HTTP, a matching entity tag lets the server answer 304
            // Not Modified with no body.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetLocalEducationAgenciesById", response);
                if (exception != null) throw exception;
            }

            // Deserialize is asked for the single model type, and its result is cast to
            // RalvoBexLocalEducationAgency.
            return new ApiResponse<RalvoBexLocalEducationAgency>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexLocalEducationAgency)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexLocalEducationAgency)));
        }

        /// <summary>
        /// Async form of the by-id read; the 400 ApiException for a null id surfaces on the awaited
        /// task.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexLocalEducationAgency>> GetLocalEducationAgenciesByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling LocalEducationAgenciesApi->GetLocalEducationAgenciesById");

            var path = "/ralvobex/localEducationAgencies/{id}";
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
                Exception exception = ExceptionFactory("GetLocalEducationAgenciesById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<RalvoBexLocalEducationAgency>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexLocalEducationAgency)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexLocalEducationAgency)));
        }

        /// <summary>
        /// Returns only the deserialized list from KeyChangesLocalEducationAgenciesWithHttpInfo,
        /// without status or headers.
        /// </summary>
        public List<TrackedChangesRalvoBexLocalEducationAgencyKeyChange> KeyChangesLocalEducationAgencies(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return KeyChangesLocalEducationAgenciesWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexLocalEducationAgencyKeyChange>> KeyChangesLocalEducationAgenciesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await KeyChangesLocalEducationAgenciesAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Another GET that shares the change-tracking parameter set with the deletes query. Only
        /// the /keyChanges subpath and the element type
        /// TrackedChangesRalvoBexLocalEducationAgencyKeyChange differ.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexLocalEducationAgencyKeyChange>> KeyChangesLocalEducationAgenciesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/localEducationAgencies/keyChanges";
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

            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The name differs from the deletes query's, so a factory that branches on the
                // operation name can tell the two apart.
                Exception exception = ExceptionFactory("KeyChangesLocalEducationAgencies", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexLocalEducationAgencyKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexLocalEducationAgencyKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexLocalEducationAgencyKeyChange>)));
        }

        /// <summary>
        /// Async mirror; the request parts are assembled exactly as in the synchronous key-change
        /// query.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexLocalEducationAgencyKeyChange>>> KeyChangesLocalEducationAgenciesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/localEducationAgencies/keyChanges";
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
                Exception exception = ExceptionFactory("KeyChangesLocalEducationAgencies", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexLocalEducationAgencyKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexLocalEducationAgencyKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexLocalEducationAgencyKeyChange>)));
        }

        /// <summary>
        /// Drops the ApiResponse, so no response headers or status reach the caller.
        /// </summary>
        public void PostlocalEducationAgency(RalvoBexLocalEducationAgency localEducationAgency)
        {
            PostlocalEducationAgencyWithHttpInfo(localEducationAgency);
        }

        public async System.Threading.Tasks.Task PostlocalEducationAgencyAsync(RalvoBexLocalEducationAgency localEducationAgency)
        {
            await PostlocalEducationAgencyAsyncWithHttpInfo(localEducationAgency);
        }

        /// <summary>
        /// POST to the collection path with the serialized model as the body. The returned
        /// ApiResponse has status and headers but null Data.
        /// </summary>
        public ApiResponse<Object> PostlocalEducationAgencyWithHttpInfo(RalvoBexLocalEducationAgency localEducationAgency)
        {
            // A null model is rejected here, so the body-building step below always receives a
            // non-null value.
            if (localEducationAgency == null)
                throw new ApiException(400, "Missing required parameter 'localEducationAgency' when calling LocalEducationAgenciesApi->PostlocalEducationAgency");

            var path = "/ralvobex/localEducationAgencies";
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

            // Serialize turns the model into the request body that CallApi receives as postBody.
            if (localEducationAgency != null && localEducationAgency.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(localEducationAgency); // http body (model) parameter
            else
                postBody = localEducationAgency; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Uses Method.POST. The content type chosen earlier is passed along with the body
            // built by Serialize.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostlocalEducationAgency", response);
                if (exception != null) throw exception;
            }

            // Data is null even on success; anything the server sends back is visible only through
            // the returned headers.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async form of the create call; the null-model exception and any ExceptionFactory
        /// exception are both delivered through the awaited task.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostlocalEducationAgencyAsyncWithHttpInfo(RalvoBexLocalEducationAgency localEducationAgency)
        {
            if (localEducationAgency == null)
                throw new ApiException(400, "Missing required parameter 'localEducationAgency' when calling LocalEducationAgenciesApi->PostlocalEducationAgency");

            var path = "/ralvobex/localEducationAgencies";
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

            if (localEducationAgency != null && localEducationAgency.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(localEducationAgency); // http body (model) parameter
            else
                postBody = localEducationAgency; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostlocalEducationAgency", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Forwards id, model and ifMatch unchanged; all validation happens in
        /// PutlocalEducationAgencyWithHttpInfo.
        /// </summary>
        public void PutlocalEducationAgency(string id, RalvoBexLocalEducationAgency localEducationAgency, string ifMatch = null)
        {
            PutlocalEducationAgencyWithHttpInfo(id, localEducationAgency, ifMatch);
        }

        public async System.Threading.Tasks.Task PutlocalEducationAgencyAsync(string id, RalvoBexLocalEducationAgency localEducationAgency, string ifMatch = null)
        {
            await PutlocalEducationAgencyAsyncWithHttpInfo(id, localEducationAgency, ifMatch);
        }

        /// <summary>
        /// PUT to /{id} with the serialized model as body and an optional If-Match header.
        /// </summary>
        public ApiResponse<Object> PutlocalEducationAgencyWithHttpInfo(string id, RalvoBexLocalEducationAgency localEducationAgency, string ifMatch = null)
        {
            // id is checked before the model, so when both are null the exception message names
            // id.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling LocalEducationAgenciesApi->PutlocalEducationAgency");
            if (localEducationAgency == null)
                throw new ApiException(400, "Missing required parameter 'localEducationAgency' when calling LocalEducationAgenciesApi->PutlocalEducationAgency");

            var path = "/ralvobex/localEducationAgencies/{id}";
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

            // The id in the path and any id inside the model are separate inputs, and this method
            // does not compare them.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (localEducationAgency != null && localEducationAgency.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(localEducationAgency); // http body (model) parameter
            else
                postBody = localEducationAgency; // byte array
            // Added after the body is built. The order has no effect on the request, because all
            // parts are handed to CallApi together.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Uses Method.PUT. Apart from pathParams carrying the id, the call matches the POST
            // one.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutlocalEducationAgency", response);
                if (exception != null) throw exception;
            }

            // Null Data; the caller learns the outcome from the status code or from
            // ExceptionFactory.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async form of the update, with the same two null checks in the same order.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutlocalEducationAgencyAsyncWithHttpInfo(string id, RalvoBexLocalEducationAgency localEducationAgency, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling LocalEducationAgenciesApi->PutlocalEducationAgency");
            if (localEducationAgency == null)
                throw new ApiException(400, "Missing required parameter 'localEducationAgency' when calling LocalEducationAgenciesApi->PutlocalEducationAgency");

            var path = "/ralvobex/localEducationAgencies/{id}";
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
            if (localEducationAgency != null && localEducationAgency.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(localEducationAgency); // http body (model) parameter
            else
                postBody = localEducationAgency; // byte array
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaits the PUT; the same ExceptionFactory check and header conversion follow once it
            // completes.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutlocalEducationAgency", response);
                if (exception != null) throw exception;
            }

            // The task completes with null Data, matching the synchronous update.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
    }
}
