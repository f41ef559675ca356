/*
 * Wraps the HTTP operations on the studentDisciplineIncidentNonOffenderAssociations resource:
 * delete, fetch one or a filtered page, create, replace, and read the deletes and keyChanges feeds
 * over a change-version window. Each WithHttpInfo method does the real work. It validates required
 * arguments, copies the configured default headers, adds query, path and header parameters and a
 * serialized body, and attaches a bearer token when one is set. It then sends the request through
 * Configuration.ApiClient, passes the response to ExceptionFactory and wraps the status code,
 * headers and any deserialized data in an ApiResponse. The plain and Async forms only call those
 * methods and keep Data or discard the result. Configuration and the ExceptionFactory delegate are
 * the only state, and both are read again on every call, so changing either between calls affects
 * the next request.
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
    /// Client for the studentDisciplineIncidentNonOffenderAssociations endpoints (/ralvobex/studentDisciplineIncidentNonOffenderAssociations). Every operation comes in four forms: plain and
    /// WithHttpInfo, each sync and async.
    /// </summary>
    public class StudentDisciplineIncidentNonOffenderAssociationsApi : IStudentDisciplineIncidentNonOffenderAssociationsApi, IApiAccessor
    {
        /// <summary>
        /// Builds a new Configuration from basePath alone, unlike the other constructor, which
        /// reuses an existing object supplied by the caller or the shared default.
        /// </summary>
        public StudentDisciplineIncidentNonOffenderAssociationsApi(String basePath)
        {
            this.Configuration = new Configuration { BasePath = basePath };
            // Replaces the field's initial null-returning delegate with the shared default
            // factory, so each response is handed to DefaultExceptionFactory unless a caller later
            // assigns another delegate.
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// With no argument, or with null, the instance binds to the shared Configuration.Default
        /// object, so headers or a token changed through it are seen by every other client holding
        /// that same object.
        /// </summary>
        public StudentDisciplineIncidentNonOffenderAssociationsApi(Configuration configuration = null)
        {
            this.Configuration = configuration ?? RalvoBex.MN.Sdk.Client.Configuration.Default;
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Reads the URL from the REST client inside Configuration.ApiClient rather than from a
        /// BasePath property. After Configuration is replaced, the result follows the new object's
        /// ApiClient.
        /// </summary>
        public String GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Every request method reads this afresh, so assigning a different Configuration between
        /// calls switches later requests to its ApiClient, headers and token. A null value makes
        /// later calls fail with NullReferenceException at the first member access, after any
        /// required-argument check.
        /// </summary>
        public Configuration Configuration { get; set; }

        /// <summary>
        /// Starts as a delegate that returns null for any response, which the request methods treat
        /// as no error; both constructors shown overwrite it with DefaultExceptionFactory.
        /// </summary>
        private RalvoBex.MN.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Each request method reads this property after the response has arrived and throws any
        /// non-null Exception it returns. Assigning null turns the check off, so callers then get
        /// an ApiResponse whatever the status code.
        /// </summary>
        public RalvoBex.MN.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // Only single-target delegates are accepted. A combined delegate such as a + b has
                // an invocation list of length 2 and makes this getter throw
                // InvalidOperationException, and in the request methods that happens after the
                // HTTP call has already gone out.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                return _exceptionFactory;
            }
            // The setter stores any value, including null or a multicast delegate, and leaves the
            // check to the getter.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Returns a read-only wrapper around Configuration.DefaultHeader, not a copy. Entries
        /// added later through AddDefaultHeader show up in an earlier result, and writes through
        /// the wrapper throw NotSupportedException. If Configuration is replaced, an older wrapper
        /// still shows the previous dictionary.
        /// </summary>
        public IDictionary<String, String> DefaultHeader()
        {
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Writes into the Configuration object, so when that object is Configuration.Default every
        /// client built on it also sends the header; each request copies these defaults before
        /// adding its own.
        /// </summary>
        public void AddDefaultHeader(string key, string value)
        {
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Blocking delete that throws away the ApiResponse. Returning without an exception is the
        /// only signal of success, because the status code and headers are dropped.
        /// </summary>
        public void DeleteStudentDisciplineIncidentNonOffenderAssociationById(string id, string ifMatch = null)
        {
            DeleteStudentDisciplineIncidentNonOffenderAssociationByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Awaits the WithHttpInfo form and drops its result. Validation and ExceptionFactory
        /// exceptions reach the caller when the returned Task is awaited, not at the call
        /// expression.
        /// </summary>
        public async System.Threading.Tasks.Task DeleteStudentDisciplineIncidentNonOffenderAssociationByIdAsync(string id, string ifMatch = null)
        {
            await DeleteStudentDisciplineIncidentNonOffenderAssociationByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Sends DELETE to the {id} URL and returns an ApiResponse whose Data is always null, so
        /// only the status code and headers carry information. An ifMatch value is sent as the
        /// standard If-Match precondition header.
        /// </summary>
        public ApiResponse<Object> DeleteStudentDisciplineIncidentNonOffenderAssociationByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // A null id is rejected locally with an ApiException carrying 400 before any header
            // work, so no request is sent; an empty string is not null and passes this check.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentDisciplineIncidentNonOffenderAssociationsApi->DeleteStudentDisciplineIncidentNonOffenderAssociationById");

            // The {id} token corresponds to the "id" key added to pathParams below, so the two
            // names have to stay identical.
            var path = "/ralvobex/studentDisciplineIncidentNonOffenderAssociations/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copies the configured defaults into a per-request dictionary, so Accept, If-Match
            // and Authorization set below never flow back into Configuration. Accept and If-Match
            // use Add, which throws ArgumentException if the defaults already hold that key;
            // Authorization uses the indexer and overwrites a default.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            // Form and file collections stay empty for this operation but are still part of
            // CallApi's parameter list.
            var fileParams = new Dictionary<String, FileParameter>();
            // Stays null because this DELETE is sent without a body.
            Object postBody = null;

            // The content type is picked from the single offered value, application/json, and is
            // handed to CallApi instead of being put into headerParams.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            // If SelectHeaderAccept yields null, this method adds no Accept header.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is added only when a value is given, so a null ifMatch sends the delete
            // with no version precondition from the client.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Synchronous send through the configured ApiClient. The cast expects a RestSharp
            // IRestResponse, and any other returned object raises InvalidCastException.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            // Casting the HttpStatusCode enum gives its numeric value; for example
            // HttpStatusCode.NoContent becomes 204.
            int statusCode = (int)response.StatusCode;

            // The getter runs twice here, once for the null test and once for the call, and each
            // run repeats the multicast check.
            if (ExceptionFactory != null)
            {
                // The operation name lets a shared factory tell operations apart. A null result
                // means the response is accepted and the method goes on to build the ApiResponse.
                Exception exception = ExceptionFactory("DeleteStudentDisciplineIncidentNonOffenderAssociationById", response);
                if (exception != null) throw exception;
            }

            // Response headers are flattened into a name-to-string map. ToDictionary throws
            // ArgumentException if two headers share a name, and Data is the literal null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Builds the same DELETE as the synchronous form but awaits CallApiAsync instead of
        /// calling CallApi.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentDisciplineIncidentNonOffenderAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            // Because the method is async, this ApiException is stored in the returned Task and
            // surfaces when the Task is awaited.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentDisciplineIncidentNonOffenderAssociationsApi->DeleteStudentDisciplineIncidentNonOffenderAssociationById");

            var path = "/ralvobex/studentDisciplineIncidentNonOffenderAssociations/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Each call gets its own header, query and path collections, so overlapping async
            // calls on one instance never share these per-request objects.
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

            // Code after this await runs once the response is available; the cast and status
            // handling match the synchronous path.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            // ExceptionFactory is read after the await, so a delegate assigned while the request
            // was in flight is the one applied.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteStudentDisciplineIncidentNonOffenderAssociationById", response);
                if (exception != null) throw exception;
            }

            // Same shape as the synchronous result: headers flattened, Data null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Returns only the deserialized list from the deletes feed and drops the status code and
        /// headers.
        /// </summary>
        public List<TrackedChangesRalvoBexStudentDisciplineIncidentNonOffenderAssociationDelete> DeletesStudentDisciplineIncidentNonOffenderAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return DeletesStudentDisciplineIncidentNonOffenderAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Awaits the async WithHttpInfo form and returns its Data; a null Data from
        /// deserialization is passed through unchanged.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentDisciplineIncidentNonOffenderAssociationDelete>> DeletesStudentDisciplineIncidentNonOffenderAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await DeletesStudentDisciplineIncidentNonOffenderAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Reads tracked deletions with GET. No argument is required, so with all of them null the
        /// request carries no query parameters and only the default, Accept and Authorization
        /// headers.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentNonOffenderAssociationDelete>> DeletesStudentDisciplineIncidentNonOffenderAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // The path has no placeholders, so pathParams stays empty for this operation.
            var path = "/ralvobex/studentDisciplineIncidentNonOffenderAssociations/deletes";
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

            // Query pairs are appended only for non-null values, in the fixed order offset, limit,
            // minChangeVersion, maxChangeVersion, totalCount. For example offset=0 and limit=25
            // with the rest null add exactly two pairs, offset then limit. A 0 is still sent
            // because only null is skipped.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // Both change-version bounds are long values passed on as given; the client does not
            // compare them, so a min above max is sent unchanged.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount is a nullable bool, so false is sent just like true; only null omits it.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Snapshot-Identifier goes in a header rather than the query string, unlike the paging
            // values above, and a null value leaves it out.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Synchronous GET with a null body; the query list and header copy built above are all
            // the request carries beyond the path.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesStudentDisciplineIncidentNonOffenderAssociations", response);
                if (exception != null) throw exception;
            }

            // Deserialize is asked for a list of delete records. The explicit cast passes a null
            // result through as null Data and raises InvalidCastException for any other runtime
            // type.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentNonOffenderAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentDisciplineIncidentNonOffenderAssociationDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentDisciplineIncidentNonOffenderAssociationDelete>)));
        }

        /// <summary>
        /// Async twin of the deletes request: same parameters, path and header rules, with the send
        /// awaited.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentNonOffenderAssociationDelete>>> DeletesStudentDisciplineIncidentNonOffenderAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/studentDisciplineIncidentNonOffenderAssociations/deletes";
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
            // Header is added to this call's copy only, so a snapshot value never sticks to later
            // requests.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The ExceptionFactory check and deserialization below run once the awaited send has
            // completed.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name matches the synchronous form, so a factory cannot tell sync
                // and async calls apart by name.
                Exception exception = ExceptionFactory("DeletesStudentDisciplineIncidentNonOffenderAssociations", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentNonOffenderAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentDisciplineIncidentNonOffenderAssociationDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentDisciplineIncidentNonOffenderAssociationDelete>)));
        }

        /// <summary>
        /// Returns only the deserialized page of associations; all ten arguments are optional and
        /// forwarded in order.
        /// </summary>
        public List<RalvoBexStudentDisciplineIncidentNonOffenderAssociation> GetStudentDisciplineIncidentNonOffenderAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string studentUniqueId = null, string id = null, string snapshotIdentifier = null)
        {
            return GetStudentDisciplineIncidentNonOffenderAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, incidentIdentifier, schoolId, studentUniqueId, id, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Awaits the async WithHttpInfo form and keeps only its Data.
        /// </summary>
        public async System.Threading.Tasks.Task<List<RalvoBexStudentDisciplineIncidentNonOffenderAssociation>> GetStudentDisciplineIncidentNonOffenderAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string studentUniqueId = null, string id = null, string snapshotIdentifier = null)
        {
            return (await GetStudentDisciplineIncidentNonOffenderAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, incidentIdentifier, schoolId, studentUniqueId, id, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Lists associations with GET on the collection URL, combining paging, the change-version
        /// window and four optional filters. Here id is a query filter, whereas the ById operation
        /// puts id into the URL path.
        /// </summary>
        public ApiResponse<List<RalvoBexStudentDisciplineIncidentNonOffenderAssociation>> GetStudentDisciplineIncidentNonOffenderAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string studentUniqueId = null, string id = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/studentDisciplineIncidentNonOffenderAssociations";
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

            // Parameters are appended in the order they are checked, with nulls skipped. For
            // example limit=100 and schoolId=10 with the rest null give two pairs, limit first and
            // then schoolId, because limit is checked earlier.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The filters use the same null test, so an empty string for incidentIdentifier or
            // studentUniqueId is not null and is still added.
            if (incidentIdentifier != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "incidentIdentifier", incidentIdentifier)); // query parameter
            if (schoolId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            // This id is only a query filter; nothing is placed in pathParams, since the
            // collection path has no {id} token.
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // Snapshot-Identifier is the only optional value here that goes into a header instead
            // of the query list.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Synchronous GET; if ExceptionFactory returns null for the response, the body is
            // deserialized below whatever the status.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentDisciplineIncidentNonOffenderAssociations", response);
                if (exception != null) throw exception;
            }

            // Deserialized as a list of association models, so an empty JSON array gives an empty
            // list and a null result gives null Data.
            return new ApiResponse<List<RalvoBexStudentDisciplineIncidentNonOffenderAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentDisciplineIncidentNonOffenderAssociation>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentDisciplineIncidentNonOffenderAssociation>)));
        }

        /// <summary>
        /// Async form of the list query, built the same way from the same ten arguments.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentDisciplineIncidentNonOffenderAssociation>>> GetStudentDisciplineIncidentNonOffenderAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string studentUniqueId = null, string id = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/studentDisciplineIncidentNonOffenderAssociations";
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

            // The order of these checks decides the order of pairs in queryParams, matching the
            // synchronous method.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (incidentIdentifier != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "incidentIdentifier", incidentIdentifier)); // query parameter
            if (schoolId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited send; the factory check and deserialization that follow run once it
            // completes.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentDisciplineIncidentNonOffenderAssociations", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<RalvoBexStudentDisciplineIncidentNonOffenderAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentDisciplineIncidentNonOffenderAssociation>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentDisciplineIncidentNonOffenderAssociation>)));
        }

        /// <summary>
        /// Returns only the deserialized association for id, dropping status and headers; use the
        /// WithHttpInfo form to see a conditional-request status.
        /// </summary>
        public RalvoBexStudentDisciplineIncidentNonOffenderAssociation GetStudentDisciplineIncidentNonOffenderAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return GetStudentDisciplineIncidentNonOffenderAssociationsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Awaits the async WithHttpInfo form and returns its Data.
        /// </summary>
        public async System.Threading.Tasks.Task<RalvoBexStudentDisciplineIncidentNonOffenderAssociation> GetStudentDisciplineIncidentNonOffenderAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return (await GetStudentDisciplineIncidentNonOffenderAssociationsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Fetches one association by id with GET; ifNoneMatch and snapshotIdentifier are optional
        /// headers.
        /// </summary>
        public ApiResponse<RalvoBexStudentDisciplineIncidentNonOffenderAssociation> GetStudentDisciplineIncidentNonOffenderAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // A null id fails locally with a 400 ApiException, so no GET is sent.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentDisciplineIncidentNonOffenderAssociationsApi->GetStudentDisciplineIncidentNonOffenderAssociationsById");

            // Same {id} template as the delete and put operations; the pathParams key below must
            // match it.
            var path = "/ralvobex/studentDisciplineIncidentNonOffenderAssociations/{id}";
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

            // The id goes into the URL path, converted to text by ParameterToString, not into the
            // query list.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match is the standard HTTP conditional-GET header. When it matches, a server
            // may answer 304 Not Modified with no body, and what happens then depends on
            // ExceptionFactory and Deserialize.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Synchronous GET on the single-resource URL.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentDisciplineIncidentNonOffenderAssociationsById", response);
                if (exception != null) throw exception;
            }

            // The result is deserialized as a single model rather than a list; a null result gives
            // null Data.
            return new ApiResponse<RalvoBexStudentDisciplineIncidentNonOffenderAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentDisciplineIncidentNonOffenderAssociation)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentDisciplineIncidentNonOffenderAssociation)));
        }

        /// <summary>
        /// Async form of the single fetch with the same headers and path.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentDisciplineIncidentNonOffenderAssociation>> GetStudentDisciplineIncidentNonOffenderAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // Because the method is async, this exception is stored in the returned Task and
            // raised on await.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentDisciplineIncidentNonOffenderAssociationsApi->GetStudentDisciplineIncidentNonOffenderAssociationsById");

            var path = "/ralvobex/studentDisciplineIncidentNonOffenderAssociations/{id}";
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

            // The factory check and deserialization that follow run once the awaited send
            // completes.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentDisciplineIncidentNonOffenderAssociationsById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<RalvoBexStudentDisciplineIncidentNonOffenderAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentDisciplineIncidentNonOffenderAssociation)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentDisciplineIncidentNonOffenderAssociation)));
        }

        /// <summary>
        /// Returns only the deserialized key-change records and drops status and headers.
        /// </summary>
        public List<TrackedChangesRalvoBexStudentDisciplineIncidentNonOffenderAssociationKeyChange> KeyChangesStudentDisciplineIncidentNonOffenderAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return KeyChangesStudentDisciplineIncidentNonOffenderAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Awaits the async WithHttpInfo form and returns its Data.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentDisciplineIncidentNonOffenderAssociationKeyChange>> KeyChangesStudentDisciplineIncidentNonOffenderAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await KeyChangesStudentDisciplineIncidentNonOffenderAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Same parameters and header handling as the deletes feed, but a GET on /keyChanges whose
        /// result is deserialized into key-change records. The two differ only in path, operation
        /// name and result type.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentNonOffenderAssociationKeyChange>> KeyChangesStudentDisciplineIncidentNonOffenderAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // Literal path with no placeholders, so pathParams stays empty.
            var path = "/ralvobex/studentDisciplineIncidentNonOffenderAssociations/keyChanges";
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

            // Same order and null skipping as the other feeds. For example minChangeVersion=1000
            // and maxChangeVersion=2000 with everything else null add exactly those two pairs, min
            // before max.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Snapshot-Identifier is added to this request's header copy only when given.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Synchronous GET with a null body.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name passed to the factory matches the plain method's name.
                Exception exception = ExceptionFactory("KeyChangesStudentDisciplineIncidentNonOffenderAssociations", response);
                if (exception != null) throw exception;
            }

            // A null result from Deserialize becomes null Data; any other type that is not this
            // list fails the cast.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentNonOffenderAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentDisciplineIncidentNonOffenderAssociationKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentDisciplineIncidentNonOffenderAssociationKeyChange>)));
        }

        /// <summary>
        /// Async twin of the keyChanges request.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentNonOffenderAssociationKeyChange>>> KeyChangesStudentDisciplineIncidentNonOffenderAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/studentDisciplineIncidentNonOffenderAssociations/keyChanges";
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

            // The factory check and deserialization below run once the awaited send has completed.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesStudentDisciplineIncidentNonOffenderAssociations", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentNonOffenderAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentDisciplineIncidentNonOffenderAssociationKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentDisciplineIncidentNonOffenderAssociationKeyChange>)));
        }

        /// <summary>
        /// Create call that discards the ApiResponse; use the WithHttpInfo form when the status
        /// code or response headers are needed.
        /// </summary>
        public void PostStudentDisciplineIncidentNonOffenderAssociation(RalvoBexStudentDisciplineIncidentNonOffenderAssociation studentDisciplineIncidentNonOffenderAssociation)
        {
            PostStudentDisciplineIncidentNonOffenderAssociationWithHttpInfo(studentDisciplineIncidentNonOffenderAssociation);
        }

        /// <summary>
        /// Awaits the async WithHttpInfo form and drops its result.
        /// </summary>
        public async System.Threading.Tasks.Task PostStudentDisciplineIncidentNonOffenderAssociationAsync(RalvoBexStudentDisciplineIncidentNonOffenderAssociation studentDisciplineIncidentNonOffenderAssociation)
        {
            await PostStudentDisciplineIncidentNonOffenderAssociationAsyncWithHttpInfo(studentDisciplineIncidentNonOffenderAssociation);
        }

        /// <summary>
        /// Creates an association with POST from the serialized model. Data in the result is null,
        /// so no response body is deserialized.
        /// </summary>
        public ApiResponse<Object> PostStudentDisciplineIncidentNonOffenderAssociationWithHttpInfo(RalvoBexStudentDisciplineIncidentNonOffenderAssociation studentDisciplineIncidentNonOffenderAssociation)
        {
            // A null model is rejected locally with a 400 ApiException before any serialization or
            // network call.
            if (studentDisciplineIncidentNonOffenderAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentDisciplineIncidentNonOffenderAssociation' when calling StudentDisciplineIncidentNonOffenderAssociationsApi->PostStudentDisciplineIncidentNonOffenderAssociation");

            var path = "/ralvobex/studentDisciplineIncidentNonOffenderAssociations";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // Starts null and is replaced below by the serialized model.
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Past the null check the model is non-null, so it is passed to ApiClient.Serialize,
            // and the result is the body given to CallApi along with the content type chosen
            // above.
            if (studentDisciplineIncidentNonOffenderAssociation != null && studentDisciplineIncidentNonOffenderAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentDisciplineIncidentNonOffenderAssociation); // http body (model) parameter
            else
                postBody = studentDisciplineIncidentNonOffenderAssociation; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Synchronous POST to the collection URL with no query or path parameters.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // A null result from the factory lets the method return the status and headers
                // with no data.
                Exception exception = ExceptionFactory("PostStudentDisciplineIncidentNonOffenderAssociation", response);
                if (exception != null) throw exception;
            }

            // Data is the literal null; the status code and headers are all the caller gets back.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async form of the create, with the same validation and body handling.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentDisciplineIncidentNonOffenderAssociationAsyncWithHttpInfo(RalvoBexStudentDisciplineIncidentNonOffenderAssociation studentDisciplineIncidentNonOffenderAssociation)
        {
            // Because the method is async, this ApiException is stored in the returned Task and
            // raised on await.
            if (studentDisciplineIncidentNonOffenderAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentDisciplineIncidentNonOffenderAssociation' when calling StudentDisciplineIncidentNonOffenderAssociationsApi->PostStudentDisciplineIncidentNonOffenderAssociation");

            var path = "/ralvobex/studentDisciplineIncidentNonOffenderAssociations";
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

            // Serialization happens here, before the await, so later changes to the model object
            // do not alter this request's body.
            if (studentDisciplineIncidentNonOffenderAssociation != null && studentDisciplineIncidentNonOffenderAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentDisciplineIncidentNonOffenderAssociation); // http body (model) parameter
            else
                postBody = studentDisciplineIncidentNonOffenderAssociation; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The factory check after this awaited send sees the completed response.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostStudentDisciplineIncidentNonOffenderAssociation", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Replace call that discards the ApiResponse, so returning without an exception is the
        /// only sign of success.
        /// </summary>
        public void PutStudentDisciplineIncidentNonOffenderAssociation(string id, RalvoBexStudentDisciplineIncidentNonOffenderAssociation studentDisciplineIncidentNonOffenderAssociation, string ifMatch = null)
        {
            PutStudentDisciplineIncidentNonOffenderAssociationWithHttpInfo(id, studentDisciplineIncidentNonOffenderAssociation, ifMatch);
        }

        /// <summary>
        /// Awaits the async WithHttpInfo form and drops its result.
        /// </summary>
        public async System.Threading.Tasks.Task PutStudentDisciplineIncidentNonOffenderAssociationAsync(string id, RalvoBexStudentDisciplineIncidentNonOffenderAssociation studentDisciplineIncidentNonOffenderAssociation, string ifMatch = null)
        {
            await PutStudentDisciplineIncidentNonOffenderAssociationAsyncWithHttpInfo(id, studentDisciplineIncidentNonOffenderAssociation, ifMatch);
        }

        /// <summary>
        /// Replaces the association at {id} with the serialized model using PUT; id and model are
        /// both required and ifMatch is optional.
        /// </summary>
        public ApiResponse<Object> PutStudentDisciplineIncidentNonOffenderAssociationWithHttpInfo(string id, RalvoBexStudentDisciplineIncidentNonOffenderAssociation studentDisciplineIncidentNonOffenderAssociation, string ifMatch = null)
        {
            // Checks run in order, so when both id and the model are null the exception names id.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentDisciplineIncidentNonOffenderAssociationsApi->PutStudentDisciplineIncidentNonOffenderAssociation");
            // A null model is rejected with a 400 ApiException before any request is built.
            if (studentDisciplineIncidentNonOffenderAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentDisciplineIncidentNonOffenderAssociation' when calling StudentDisciplineIncidentNonOffenderAssociationsApi->PutStudentDisciplineIncidentNonOffenderAssociation");

            var path = "/ralvobex/studentDisciplineIncidentNonOffenderAssociations/{id}";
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

            // The URL id comes from the argument; nothing here reads the model to compare it with
            // any identifier the model holds.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The model is non-null after the checks above, so it goes through ApiClient.Serialize
            // to become the body.
            if (studentDisciplineIncidentNonOffenderAssociation != null && studentDisciplineIncidentNonOffenderAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentDisciplineIncidentNonOffenderAssociation); // http body (model) parameter
            else
                postBody = studentDisciplineIncidentNonOffenderAssociation; // byte array
            // If-Match is added after the body is set; the two live in separate collections, so
            // this order has no effect on the request.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Synchronous PUT carrying the path id, serialized body and headers built above.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same factory contract as the other operations: a non-null Exception is thrown, a
                // null result lets the response through.
                Exception exception = ExceptionFactory("PutStudentDisciplineIncidentNonOffenderAssociation", response);
                if (exception != null) throw exception;
            }

            // Data is the literal null; only the status code and headers come back.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async form of the replace, with the same argument order and checks.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentDisciplineIncidentNonOffenderAssociationAsyncWithHttpInfo(string id, RalvoBexStudentDisciplineIncidentNonOffenderAssociation studentDisciplineIncidentNonOffenderAssociation, string ifMatch = null)
        {
            // The id check comes first, so with both arguments null the stored exception names id.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentDisciplineIncidentNonOffenderAssociationsApi->PutStudentDisciplineIncidentNonOffenderAssociation");
            if (studentDisciplineIncidentNonOffenderAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentDisciplineIncidentNonOffenderAssociation' when calling StudentDisciplineIncidentNonOffenderAssociationsApi->PutStudentDisciplineIncidentNonOffenderAssociation");

            var path = "/ralvobex/studentDisciplineIncidentNonOffenderAssociations/{id}";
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
            // Serialization happens before the await, so the body reflects the model as it is at
            // the call.
            if (studentDisciplineIncidentNonOffenderAssociation != null && studentDisciplineIncidentNonOffenderAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentDisciplineIncidentNonOffenderAssociation); // http body (model) parameter
            else
                postBody = studentDisciplineIncidentNonOffenderAssociation; // byte array
            // If-Match is optional here, exactly as in the synchronous form.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The factory check after this awaited send sees the completed response.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory gets the same operation name as the synchronous PUT.
                Exception exception = ExceptionFactory("PutStudentDisciplineIncidentNonOffenderAssociation", response);
                if (exception != null) throw exception;
            }

            // Returns the status code and flattened headers with null Data.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
    }
}
