/*
 * Wraps the disciplineIncidents REST resource so callers can list, fetch, create, replace and
 * delete incidents, and read the deletes and keyChanges change feeds, with typed C# calls. Each
 * WithHttpInfo method builds the same set of request collections: path, query, header, form and
 * file parameters plus an optional body. It hands them to Configuration.ApiClient, runs the
 * response through ExceptionFactory, and wraps status, headers and any deserialized data in an
 * ApiResponse. The plain and Async methods only forward to their WithHttpInfo counterparts and
 * unwrap Data. All calls read Configuration and ExceptionFactory at call time, so changing either
 * affects every later request.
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
    /// Client for the disciplineIncidents endpoints (/ralvobex/disciplineIncidents). Every operation comes in four forms: plain and
    /// WithHttpInfo, each sync and async.
    /// </summary>
    public class DisciplineIncidentsApi : IDisciplineIncidentsApi, IApiAccessor
    {
        /// <summary>
        /// Builds a client around a new Configuration that has only BasePath set. Headers, token
        /// and the ApiClient therefore come from Configuration's own defaults.
        /// </summary>
        public DisciplineIncidentsApi(String basePath)
        {
            this.Configuration = new Configuration { BasePath = basePath };
            // Replaces the field initializer's null-returning lambda. Responses are therefore
            // checked by the library's default factory unless a caller assigns another one.
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Uses the given Configuration, or whatever Configuration.Default returns when none is
        /// passed. Header changes made through AddDefaultHeader land on that object.
        /// </summary>
        public DisciplineIncidentsApi(Configuration configuration = null)
        {
            this.Configuration = configuration ?? RalvoBex.MN.Sdk.Client.Configuration.Default;
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Reports the URL that the ApiClient's RestClient holds, not Configuration.BasePath. The
        /// two can differ if one is changed after the client is built.
        /// </summary>
        public String GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Every request method reads Configuration, its ApiClient, its DefaultHeader and its
        /// AccessToken afresh on each call. Assigning a new Configuration takes effect on the next
        /// request.
        /// </summary>
        public Configuration Configuration { get; set; }

        /// <summary>
        /// The initializer returns null for every response, meaning "no error". Both constructors
        /// overwrite it before any request can run.
        /// </summary>
        private RalvoBex.MN.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Each request method reads this property twice, once for the null check and once to
        /// invoke it. Both reads pass through the multicast guard.
        /// </summary>
        public RalvoBex.MN.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // A multicast delegate would return only its last target's exception, so combined
                // factories are rejected with InvalidOperationException instead of being invoked.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                return _exceptionFactory;
            }
            // Null is accepted. With a null factory, the request methods skip error translation
            // entirely and return whatever status the server sent, for example 404 or 500, inside
            // the ApiResponse.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// ReadOnlyDictionary wraps the live Configuration.DefaultHeader rather than copying it.
        /// Later AddDefaultHeader calls show through, but callers cannot add or remove entries via
        /// the returned object.
        /// </summary>
        public IDictionary<String, String> DefaultHeader()
        {
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Writes into the shared Configuration. Each later request copies these headers into its
        /// own headerParams before adding Accept, conditional or Snapshot-Identifier headers.
        /// </summary>
        public void AddDefaultHeader(string key, string value)
        {
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Discards the ApiResponse, so callers learn of failure only through the exception thrown
        /// by the null check or by ExceptionFactory.
        /// </summary>
        public void DeleteDisciplineIncidentById(string id, string ifMatch = null)
        {
            DeleteDisciplineIncidentByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Awaits the async WithHttpInfo variant and drops its result. Exceptions surface when the
        /// returned Task is awaited.
        /// </summary>
        public async System.Threading.Tasks.Task DeleteDisciplineIncidentByIdAsync(string id, string ifMatch = null)
        {
            await DeleteDisciplineIncidentByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Sends DELETE to the incident's URL with no body and returns status and headers with Data
        /// always null. The optional ifMatch becomes an If-Match header, which under HTTP semantics
        /// makes the delete conditional on the resource's current entity tag.
        /// </summary>
        public ApiResponse<Object> DeleteDisciplineIncidentByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // The null check happens client-side before any request is built. The 400 in the
            // ApiException comes from this code, not from the server.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling DisciplineIncidentsApi->DeleteDisciplineIncidentById");

            var path = "/ralvobex/disciplineIncidents/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copying the default headers means the Accept, If-Match and Authorization entries
            // added below stay local to this request. Dictionary.Add throws ArgumentException if a
            // default header already uses the same key.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // The content type is chosen even though DELETE carries no body, because CallApi takes
            // it as a parameter for every method.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            // SelectHeaderAccept may yield null, and only a non-null result is sent. Add would
            // throw if DefaultHeader already contains an Accept key.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The key "id" matches the {id} placeholder in path. An empty string passes the null
            // check and is still sent.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The If-Match header is omitted entirely when ifMatch is null, so the delete is then
            // unconditional from the client's side.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Performs the request synchronously. The result is cast to IRestResponse because
            // CallApi's declared return type is broader.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            // The HttpStatusCode enum is cast to its numeric value, so NoContent becomes 204. This
            // number is what ApiResponse.StatusCode exposes.
            int statusCode = (int)response.StatusCode;

            // Whether a status counts as an error is decided entirely by the factory. The
            // operation name passed in lets one factory build messages or choose behavior per
            // operation.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteDisciplineIncidentById", response);
                if (exception != null) throw exception;
            }

            // ToDictionary keys on header Name and throws ArgumentException if the response
            // repeats a header name. Values are flattened with ToString.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Mirrors the synchronous DeleteDisciplineIncidentByIdWithHttpInfo step for step. Only the
        /// transport call is awaited, so validation, header building and error translation behave
        /// the same.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteDisciplineIncidentByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            // Thrown before the first await, so it surfaces through the returned Task rather than
            // synchronously, since this is an async method.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling DisciplineIncidentsApi->DeleteDisciplineIncidentById");

            var path = "/ralvobex/disciplineIncidents/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Each call gets its own header copy, so concurrent async deletes on one client do not
            // share mutable header state from this method.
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

            // The only awaited step. The thread is released while the request is in flight, and
            // the response is cast to IRestResponse as in the sync path.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            // The same factory and operation name are used as in the sync delete, so both paths
            // raise identical exceptions for a given response.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteDisciplineIncidentById", response);
                if (exception != null) throw exception;
            }

            // Data is null because DELETE here has no response model. Callers read only StatusCode
            // and Headers.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Returns the deserialized deletes feed and discards status and headers. All six arguments
        /// are optional, so a bare call sends no query string and no Snapshot-Identifier.
        /// </summary>
        public List<TrackedChangesRalvoBexDisciplineIncidentDelete> DeletesDisciplineIncidents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return DeletesDisciplineIncidentsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Async form of DeletesDisciplineIncidents. The parentheses around await ensure Data is
        /// read from the completed ApiResponse, not from the Task.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexDisciplineIncidentDelete>> DeletesDisciplineIncidentsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await DeletesDisciplineIncidentsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Issues GET on the deletes sub-resource and deserializes the body as a list of deletion
        /// records. No argument is required, so there is no null check.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexDisciplineIncidentDelete>> DeletesDisciplineIncidentsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // This is a fixed path with no placeholders, so pathParams stays empty for this
            // operation.
            var path = "/ralvobex/disciplineIncidents/deletes";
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

            // Nullable parameters separate "not given" from zero. For example, offset 0 and limit
            // 25 add the offset and limit pairs, while minChangeVersion, maxChangeVersion and
            // totalCount stay off the query.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // A false value is non-null and therefore still sent. Only null leaves totalCount out
            // of the request.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot identifier travels as a header rather than in the query. Add throws if
            // DefaultHeader already defines Snapshot-Identifier.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The query pairs are passed as an ordered list, in the order added above: offset,
            // limit, minChangeVersion, maxChangeVersion, totalCount.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesDisciplineIncidents", response);
                if (exception != null) throw exception;
            }

            // Deserialize returns object, and the explicit cast throws InvalidCastException if it
            // produces anything but this list type. A null result passes through as null Data.
            return new ApiResponse<List<TrackedChangesRalvoBexDisciplineIncidentDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexDisciplineIncidentDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexDisciplineIncidentDelete>)));
        }

        /// <summary>
        /// Async twin of DeletesDisciplineIncidentsWithHttpInfo. Parameters, headers, path and
        /// deserialization target are identical; only CallApiAsync is awaited.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexDisciplineIncidentDelete>>> DeletesDisciplineIncidentsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/disciplineIncidents/deletes";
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
            // Same header rule as the sync version: the Snapshot-Identifier header is present only
            // when the argument is non-null.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaits the GET. The request collections were fully built beforehand and are not
            // touched again after this point.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesDisciplineIncidents", response);
                if (exception != null) throw exception;
            }

            // Deserialization happens after the factory check, so an error response converted to
            // an exception is never deserialized as a list.
            return new ApiResponse<List<TrackedChangesRalvoBexDisciplineIncidentDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexDisciplineIncidentDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexDisciplineIncidentDelete>)));
        }

        /// <summary>
        /// Returns the list of incidents matching the optional paging, change-version and filter
        /// arguments. Status and headers are dropped.
        /// </summary>
        public List<RalvoBexDisciplineIncident> GetDisciplineIncidents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string snapshotIdentifier = null)
        {
            return GetDisciplineIncidentsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, incidentIdentifier, schoolId, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Async form of GetDisciplineIncidents; it awaits the WithHttpInfo call and returns its
        /// Data.
        /// </summary>
        public async System.Threading.Tasks.Task<List<RalvoBexDisciplineIncident>> GetDisciplineIncidentsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string snapshotIdentifier = null)
        {
            return (await GetDisciplineIncidentsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, incidentIdentifier, schoolId, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Issues GET on the collection URL, which is the same path PostDisciplineIncident uses
        /// with POST. Beyond the paging arguments shared with the change feeds, it adds two
        /// filters.
        /// </summary>
        public ApiResponse<List<RalvoBexDisciplineIncident>> GetDisciplineIncidentsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/disciplineIncidents";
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
            // The incidentIdentifier filter is sent as a query pair only when non-null. An empty
            // string is non-null and is therefore still added.
            if (incidentIdentifier != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "incidentIdentifier", incidentIdentifier)); // query parameter
            // schoolId is nullable, so 0 is sent as a filter value while null omits it.
            if (schoolId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Synchronous GET on the collection, carrying up to seven query pairs and an optional
            // Snapshot-Identifier header.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetDisciplineIncidents", response);
                if (exception != null) throw exception;
            }

            // The body is cast to a list of RalvoBexDisciplineIncident. As with the feeds, a
            // mismatched deserialization result raises InvalidCastException here.
            return new ApiResponse<List<RalvoBexDisciplineIncident>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexDisciplineIncident>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexDisciplineIncident>)));
        }

        /// <summary>
        /// Async twin of GetDisciplineIncidentsWithHttpInfo, with the same parameters and the same
        /// query construction order.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexDisciplineIncident>>> GetDisciplineIncidentsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/disciplineIncidents";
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
            // Filters follow the paging pairs, so the list order is offset, limit,
            // minChangeVersion, maxChangeVersion, totalCount, incidentIdentifier, schoolId.
            if (incidentIdentifier != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "incidentIdentifier", incidentIdentifier)); // query parameter
            if (schoolId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited collection GET. No body is sent; postBody stays null.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetDisciplineIncidents", response);
                if (exception != null) throw exception;
            }

            // The data is deserialized only after ExceptionFactory returned null for this
            // response.
            return new ApiResponse<List<RalvoBexDisciplineIncident>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexDisciplineIncident>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexDisciplineIncident>)));
        }

        /// <summary>
        /// Returns one incident by id, discarding status and headers.
        /// </summary>
        public RalvoBexDisciplineIncident GetDisciplineIncidentsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return GetDisciplineIncidentsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Async form of GetDisciplineIncidentsById that returns only the deserialized incident.
        /// </summary>
        public async System.Threading.Tasks.Task<RalvoBexDisciplineIncident> GetDisciplineIncidentsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return (await GetDisciplineIncidentsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Issues GET on the incident's URL and deserializes a single RalvoBexDisciplineIncident.
        /// It has two optional headers: If-None-Match for conditional fetches and
        /// Snapshot-Identifier.
        /// </summary>
        public ApiResponse<RalvoBexDisciplineIncident> GetDisciplineIncidentsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // The id is the only required argument. A null id fails here with a client-built 400
            // before any header work.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling DisciplineIncidentsApi->GetDisciplineIncidentsById");

            var path = "/ralvobex/disciplineIncidents/{id}";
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

            // The key "id" fills the {id} segment of the path. This is the same binding the delete
            // and put operations use.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Under HTTP semantics, If-None-Match lets the server skip the body when the caller's
            // entity tag still matches. The header is sent only when a value is given.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Added after If-None-Match, and both use Add, so a same-named default header makes
            // either call throw.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetDisciplineIncidentsById", response);
                if (exception != null) throw exception;
            }

            // Single-object cast. The result is what the plain and async wrappers return as the
            // incident.
            return new ApiResponse<RalvoBexDisciplineIncident>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexDisciplineIncident)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexDisciplineIncident)));
        }

        /// <summary>
        /// Async twin of GetDisciplineIncidentsByIdWithHttpInfo, with the same validation, headers
        /// and deserialization type.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexDisciplineIncident>> GetDisciplineIncidentsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling DisciplineIncidentsApi->GetDisciplineIncidentsById");

            var path = "/ralvobex/disciplineIncidents/{id}";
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
            // The conditional header rule is identical to the sync path: the header is omitted on
            // null.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited GET for a single incident.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetDisciplineIncidentsById", response);
                if (exception != null) throw exception;
            }

            // The incident is deserialized only after the factory has not raised an exception for
            // this response.
            return new ApiResponse<RalvoBexDisciplineIncident>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexDisciplineIncident)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexDisciplineIncident)));
        }

        /// <summary>
        /// Returns the key-change feed for incidents and drops status and headers. Parameters match
        /// the deletes feed.
        /// </summary>
        public List<TrackedChangesRalvoBexDisciplineIncidentKeyChange> KeyChangesDisciplineIncidents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return KeyChangesDisciplineIncidentsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Async form of KeyChangesDisciplineIncidents; it unwraps Data after awaiting.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexDisciplineIncidentKeyChange>> KeyChangesDisciplineIncidentsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await KeyChangesDisciplineIncidentsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Identical in shape to DeletesDisciplineIncidentsWithHttpInfo except for the keyChanges
        /// path and the record type the body is deserialized into.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexDisciplineIncidentKeyChange>> KeyChangesDisciplineIncidentsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // This is a fixed sub-resource path, so no path parameters are bound.
            var path = "/ralvobex/disciplineIncidents/keyChanges";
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

            // Synchronous GET on the key-change feed, carrying only the query pairs whose
            // arguments were non-null.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesDisciplineIncidents", response);
                if (exception != null) throw exception;
            }

            // The cast targets the key-change record list. Passing the wrong typeof here would
            // make the cast throw.
            return new ApiResponse<List<TrackedChangesRalvoBexDisciplineIncidentKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexDisciplineIncidentKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexDisciplineIncidentKeyChange>)));
        }

        /// <summary>
        /// Async twin of KeyChangesDisciplineIncidentsWithHttpInfo.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexDisciplineIncidentKeyChange>>> KeyChangesDisciplineIncidentsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // Same keyChanges path as the sync method, so both variants hit one endpoint.
            var path = "/ralvobex/disciplineIncidents/keyChanges";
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

            // Awaited GET on the key-change feed.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesDisciplineIncidents", response);
                if (exception != null) throw exception;
            }

            // Deserialized with the same list type as the sync variant.
            return new ApiResponse<List<TrackedChangesRalvoBexDisciplineIncidentKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexDisciplineIncidentKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexDisciplineIncidentKeyChange>)));
        }

        /// <summary>
        /// Creates an incident and discards the response. Failures appear only as exceptions.
        /// </summary>
        public void PostDisciplineIncident(RalvoBexDisciplineIncident disciplineIncident)
        {
            PostDisciplineIncidentWithHttpInfo(disciplineIncident);
        }

        /// <summary>
        /// Async form of PostDisciplineIncident; the Task completes after the POST and the factory
        /// check.
        /// </summary>
        public async System.Threading.Tasks.Task PostDisciplineIncidentAsync(RalvoBexDisciplineIncident disciplineIncident)
        {
            await PostDisciplineIncidentAsyncWithHttpInfo(disciplineIncident);
        }

        /// <summary>
        /// Serializes the incident into the request body and POSTs it to the collection URL. It
        /// returns status and headers with null Data.
        /// </summary>
        public ApiResponse<Object> PostDisciplineIncidentWithHttpInfo(RalvoBexDisciplineIncident disciplineIncident)
        {
            // A null model is rejected locally with a client-built 400 before serialization, so no
            // request is sent.
            if (disciplineIncident == null)
                throw new ApiException(400, "Missing required parameter 'disciplineIncident' when calling DisciplineIncidentsApi->PostDisciplineIncident");

            // This is the same URL the list GET uses; the HTTP method chosen in CallApi
            // distinguishes creation from listing.
            var path = "/ralvobex/disciplineIncidents";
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

            // Here the model is passed through ApiClient.Serialize, and the serialized result
            // becomes postBody for CallApi.
            if (disciplineIncident != null && disciplineIncident.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(disciplineIncident); // http body (model) parameter
            else
                postBody = disciplineIncident; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // POST with the serialized body and the content type chosen from application/json.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostDisciplineIncident", response);
                if (exception != null) throw exception;
            }

            // Data is always null: the create call keeps no response body, only status and
            // headers.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async twin of PostDisciplineIncidentWithHttpInfo, with identical validation and body
        /// handling.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostDisciplineIncidentAsyncWithHttpInfo(RalvoBexDisciplineIncident disciplineIncident)
        {
            // Thrown inside the async method, so the caller sees it when awaiting the Task.
            if (disciplineIncident == null)
                throw new ApiException(400, "Missing required parameter 'disciplineIncident' when calling DisciplineIncidentsApi->PostDisciplineIncident");

            var path = "/ralvobex/disciplineIncidents";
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

            // The body is built exactly as in the sync post, before the await.
            if (disciplineIncident != null && disciplineIncident.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(disciplineIncident); // http body (model) parameter
            else
                postBody = disciplineIncident; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited POST of the serialized incident.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostDisciplineIncident", response);
                if (exception != null) throw exception;
            }

            // Returns status and headers only, matching the sync post.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Replaces the incident at id with the given model, discarding the response.
        /// </summary>
        public void PutDisciplineIncident(string id, RalvoBexDisciplineIncident disciplineIncident, string ifMatch = null)
        {
            PutDisciplineIncidentWithHttpInfo(id, disciplineIncident, ifMatch);
        }

        /// <summary>
        /// Async form of PutDisciplineIncident.
        /// </summary>
        public async System.Threading.Tasks.Task PutDisciplineIncidentAsync(string id, RalvoBexDisciplineIncident disciplineIncident, string ifMatch = null)
        {
            await PutDisciplineIncidentAsyncWithHttpInfo(id, disciplineIncident, ifMatch);
        }

        /// <summary>
        /// Sends PUT to the incident's URL with the serialized model as body. An optional If-Match
        /// header makes the replace conditional.
        /// </summary>
        public ApiResponse<Object> PutDisciplineIncidentWithHttpInfo(string id, RalvoBexDisciplineIncident disciplineIncident, string ifMatch = null)
        {
            // The id is checked before the body. If both are null, the exception names 'id', and
            // the body check is never reached.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling DisciplineIncidentsApi->PutDisciplineIncident");
            // This second required-argument check runs only once id is non-null.
            if (disciplineIncident == null)
                throw new ApiException(400, "Missing required parameter 'disciplineIncident' when calling DisciplineIncidentsApi->PutDisciplineIncident");

            var path = "/ralvobex/disciplineIncidents/{id}";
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

            // The id fills the {id} path segment. The id inside the model itself is not compared
            // with it by this code.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The model is serialized into postBody as in the post methods.
            if (disciplineIncident != null && disciplineIncident.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(disciplineIncident); // http body (model) parameter
            else
                postBody = disciplineIncident; // byte array
            // The If-Match header is added only when supplied. Without it, the PUT goes out with
            // no precondition.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // PUT carries both a path parameter and a body, the only operation here that uses
            // both.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutDisciplineIncident", response);
                if (exception != null) throw exception;
            }

            // Data is null; callers of the WithHttpInfo form get only status and headers.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async twin of PutDisciplineIncidentWithHttpInfo, with the same order of checks and the
        /// same header rules.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutDisciplineIncidentAsyncWithHttpInfo(string id, RalvoBexDisciplineIncident disciplineIncident, string ifMatch = null)
        {
            // As in the sync put, id is validated first, so a null id wins over a null body in the
            // message.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling DisciplineIncidentsApi->PutDisciplineIncident");
            if (disciplineIncident == null)
                throw new ApiException(400, "Missing required parameter 'disciplineIncident' when calling DisciplineIncidentsApi->PutDisciplineIncident");

            var path = "/ralvobex/disciplineIncidents/{id}";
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
            // Serialization happens before the await, so a failure in Serialize surfaces before
            // any network call.
            if (disciplineIncident != null && disciplineIncident.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(disciplineIncident); // http body (model) parameter
            else
                postBody = disciplineIncident; // byte array
            // The conditional header follows the body, mirroring the sync put.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited PUT with the serialized body.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutDisciplineIncident", response);
                if (exception != null) throw exception;
            }

            // Returns status and headers with null Data, the same shape as every write operation
            // in this client.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
    }
}
