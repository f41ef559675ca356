/*
 * Wraps the studentDisciplineIncidentBehaviorAssociations REST resource in typed C# calls: list,
 * fetch by id, create, replace and delete, plus two change-tracking feeds for deletions and key
 * changes. Each operation's WithHttpInfo method does the real work. It checks required arguments,
 * fills path, query and header collections (headers start from a copy of the configuration's
 * defaults) and adds a bearer token when one is set. It then sends the request through
 * Configuration.ApiClient, lets ExceptionFactory turn the response into an exception, and wraps
 * status, headers and the deserialized body in an ApiResponse. The plain methods call that method
 * and keep only Data, while the Async methods repeat the same steps with CallApiAsync awaited.
 * Every call reads the one Configuration object held by this instance, so headers or tokens
 * changed there apply to all later requests.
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
    /// Client for the studentDisciplineIncidentBehaviorAssociations endpoints (/ralvobex/studentDisciplineIncidentBehaviorAssociations). Every operation comes in four forms: plain and
    /// WithHttpInfo, each sync and async.
    /// </summary>
    public class StudentDisciplineIncidentBehaviorAssociationsApi : IStudentDisciplineIncidentBehaviorAssociationsApi, IApiAccessor
    {
        /// <summary>
        /// Builds a fresh Configuration that holds only the given base path, so this client neither
        /// reads nor changes the object the other constructor would fall back to. The library's
        /// default exception factory is installed at once, so error responses are turned into
        /// exceptions from the first call on.
        /// </summary>
        public StudentDisciplineIncidentBehaviorAssociationsApi(String basePath)
        {
            this.Configuration = new Configuration { BasePath = basePath };
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// With no argument, or an explicit null, the client uses the object returned by
        /// Configuration.Default instead of a private one. Any header later added through
        /// AddDefaultHeader is then written into that object, and any other client holding it sees
        /// the header too.
        /// </summary>
        public StudentDisciplineIncidentBehaviorAssociationsApi(Configuration configuration = null)
        {
            this.Configuration = configuration ?? RalvoBex.MN.Sdk.Client.Configuration.Default;
            // Replaces the field initializer's factory, which returns null for every response and
            // would let failed calls come back as ordinary results. Both constructors install the
            // default factory, so callers only get different behaviour by assigning
            // ExceptionFactory themselves.
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Reads the address from the RestClient inside ApiClient rather than from a stored string,
        /// so it reports the base URL that requests are actually sent to.
        /// </summary>
        public String GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Every operation reads ApiClient, DefaultHeader and AccessToken from this property when
        /// it runs, not when the client was built, so assigning another Configuration changes where
        /// and how later calls are sent.
        /// </summary>
        public Configuration Configuration { get; set; }

        /// <summary>
        /// Backing field for ExceptionFactory. Its initial lambda yields no exception for any
        /// response, but both constructors overwrite it before any request can be made.
        /// </summary>
        private RalvoBex.MN.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        public RalvoBex.MN.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // A delegate combined with += holds several targets, and invoking it returns only
                // the last target's result, so the other factories' exceptions would be silently
                // lost; the getter refuses that case with InvalidOperationException. Each
                // operation reads this property twice, once for the null test and once for the
                // call, so the check runs twice per request.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                // Null is a valid result when a caller has assigned null; operations then skip
                // error mapping completely and return an ApiResponse for any status code,
                // including 4xx and 5xx.
                return _exceptionFactory;
            }
            // Nothing is checked on assignment: a multicast delegate is accepted here and is only
            // rejected when the property is read, which happens at the next request.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Returns a read-only wrapper around the configuration's header dictionary, not a copy.
        /// Headers added later through AddDefaultHeader show up through the returned object, but
        /// callers cannot add or remove entries by way of it.
        /// </summary>
        public IDictionary<String, String> DefaultHeader()
        {
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Writes into the Configuration this client holds. Every request afterwards copies the
        /// header into its own headerParams, both on this instance and on any other client sharing
        /// the same Configuration.
        /// </summary>
        public void AddDefaultHeader(string key, string value)
        {
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Discards the ApiResponse, so the status code and response headers are not available to
        /// the caller; failures still surface as exceptions thrown from the WithHttpInfo call.
        /// </summary>
        public void DeleteStudentDisciplineIncidentBehaviorAssociationById(string id, string ifMatch = null)
        {
            DeleteStudentDisciplineIncidentBehaviorAssociationByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Awaits the async WithHttpInfo method and drops its result. Exceptions raised there,
        /// including the null-id check, propagate through the returned Task.
        /// </summary>
        public async System.Threading.Tasks.Task DeleteStudentDisciplineIncidentBehaviorAssociationByIdAsync(string id, string ifMatch = null)
        {
            await DeleteStudentDisciplineIncidentBehaviorAssociationByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Sends DELETE to the item URL. When ifMatch is given it travels as an If-Match header,
        /// which under HTTP makes the request conditional on the resource's current entity tag.
        /// Data in the returned ApiResponse is always null because no body is deserialized.
        /// </summary>
        public ApiResponse<Object> DeleteStudentDisciplineIncidentBehaviorAssociationByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // Thrown before any request is built, so a null id never reaches the network and the
            // 400 code is set locally rather than received from the server. An empty string is not
            // null and passes this check.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentDisciplineIncidentBehaviorAssociationsApi->DeleteStudentDisciplineIncidentBehaviorAssociationById");

            // The {id} placeholder stays in the template; the id value goes separately into
            // pathParams under the same name "id" and both are handed to CallApi.
            var path = "/ralvobex/studentDisciplineIncidentBehaviorAssociations/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copies the default headers into a new dictionary so that Accept, If-Match and
            // Authorization added for this request never modify Configuration.DefaultHeader.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // Both selectors are offered the single choice application/json. The content type is
            // passed to CallApi even though this DELETE carries no body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            // Accept is only added when the selector returned a value. Dictionary.Add throws
            // ArgumentException if the copied defaults already hold an "Accept" key with the same
            // casing, because the copy uses the default case-sensitive string comparer.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The id is required, so unlike the optional values it is converted with
            // ParameterToString and added without a null test.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // With ifMatch null no If-Match header is sent at all, rather than an empty one, and
            // the delete is sent without a precondition.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The Authorization header set just above uses the indexer rather than Add, so a token
            // replaces any Authorization entry from the defaults instead of throwing; a null or
            // empty AccessToken leaves the defaults as they are. CallApi returns object, and the
            // cast assumes it is an IRestResponse.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            // Casting the HttpStatusCode enum gives the numeric code, for example
            // HttpStatusCode.NoContent becomes 204 and HttpStatusCode.NotFound becomes 404.
            int statusCode = (int)response.StatusCode;

            // This method never inspects statusCode itself; whether a response counts as a failure
            // is decided entirely by the factory.
            if (ExceptionFactory != null)
            {
                // The operation name lets the factory build a message naming the failed call. The
                // async method passes the same string, so a factory cannot tell the sync and async
                // forms apart.
                Exception exception = ExceptionFactory("DeleteStudentDisciplineIncidentBehaviorAssociationById", response);
                if (exception != null) throw exception;
            }

            // Header names become dictionary keys, and ToDictionary throws ArgumentException if
            // the response repeats a name, such as two Set-Cookie headers. Each value is turned
            // into text with ToString.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Builds the same DELETE request as the sync form. Because the method is async, everything
        /// before the first await still runs on the caller's thread, but any exception thrown there
        /// is stored in the returned Task instead of escaping the call.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentDisciplineIncidentBehaviorAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            // This exception only becomes visible when the returned Task is awaited or inspected,
            // not at the moment the method is called.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentDisciplineIncidentBehaviorAssociationsApi->DeleteStudentDisciplineIncidentBehaviorAssociationById");

            var path = "/ralvobex/studentDisciplineIncidentBehaviorAssociations/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Each call gets its own header dictionary, so headers added for one request do not
            // leak into other requests made concurrently on the same instance.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The path value is converted the same way as in the sync method, so both forms build
            // identical URLs for the same id.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // As in the sync form, no If-Match header is sent when ifMatch is null.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The await resumes on the captured context because ConfigureAwait is not used; the
            // Task's result is then cast to IRestResponse exactly as in the sync call.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            // If the factory returns an exception, it is thrown after the await and so faults the
            // Task the caller is awaiting.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteStudentDisciplineIncidentBehaviorAssociationById", response);
                if (exception != null) throw exception;
            }

            // Data is null here as well, so callers of the plain Async method learn only whether
            // the call completed or failed.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Reads the feed of deleted associations. Every argument is optional, and null arguments
        /// are simply left out of the request, so calling with no arguments sends a bare GET.
        /// </summary>
        public List<TrackedChangesRalvoBexStudentDisciplineIncidentBehaviorAssociationDelete> DeletesStudentDisciplineIncidentBehaviorAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // Returns only the deserialized list; the WithHttpInfo form is needed to see the
            // status code and response headers.
            return DeletesStudentDisciplineIncidentBehaviorAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Async counterpart of the list-returning wrapper above, built on the async WithHttpInfo
        /// method.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentDisciplineIncidentBehaviorAssociationDelete>> DeletesStudentDisciplineIncidentBehaviorAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // The await is parenthesised so that Data is read from the finished ApiResponse rather
            // than from the Task object.
            return (await DeletesStudentDisciplineIncidentBehaviorAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Builds a GET to the deletes feed, with paging and change-version bounds as query entries
        /// and an optional Snapshot-Identifier header. No argument is required, so there is no
        /// validation step before the request is built.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentBehaviorAssociationDelete>> DeletesStudentDisciplineIncidentBehaviorAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // A fixed path with no placeholders, so pathParams stays empty and is passed to
            // CallApi unused.
            var path = "/ralvobex/studentDisciplineIncidentBehaviorAssociations/deletes";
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

            // Each filter is tested against null, not against a default value: offset 0 is not
            // null and is sent, and likewise totalCount false is still sent. The empty first
            // argument to ParameterToKeyValuePairs is the collection format, passed blank for
            // these single values.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // Both change-version bounds are long? and are added independently; nothing here
            // checks that minChangeVersion is not greater than maxChangeVersion, so such a pair is
            // passed on to the server unchanged.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Unlike the other filters, the snapshot identifier travels as a header, added with
            // Add, so a default header with the same name would make this call throw
            // ArgumentException.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // A GET with postBody still null; the query entries gathered above are the only input
            // besides the headers.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            // Same error step as every other operation: the factory sees the raw response before
            // anything is deserialized.
            if (ExceptionFactory != null)
            {
                // The name given to the factory is the plain operation name, shared by this method
                // and its async twin.
                Exception exception = ExceptionFactory("DeletesStudentDisciplineIncidentBehaviorAssociations", response);
                if (exception != null) throw exception;
            }

            // Deserialize returns object, and the cast to the list type is what gives Data its
            // static type; a null from Deserialize passes the cast and becomes null Data.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentBehaviorAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentDisciplineIncidentBehaviorAssociationDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentDisciplineIncidentBehaviorAssociationDelete>)));
        }

        /// <summary>
        /// Async form of the deletes feed; it sends the same GET with the same optional query and
        /// header entries and awaits CallApiAsync.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentBehaviorAssociationDelete>>> DeletesStudentDisciplineIncidentBehaviorAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // Must match the path in the sync method, since both forms are expected to reach the
            // same endpoint.
            var path = "/ralvobex/studentDisciplineIncidentBehaviorAssociations/deletes";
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

            // Query pairs are appended in argument order, so offset=100 and limit=50 end up in
            // queryParams as offset first and limit second, followed by any change-version bounds
            // and totalCount.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Added only when a snapshot identifier was supplied; otherwise the request carries no
            // such header.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited transport call; everything after it runs only once the response has arrived.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            // A null factory means even an error status returns normally with whatever Deserialize
            // makes of the body.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesStudentDisciplineIncidentBehaviorAssociations", response);
                if (exception != null) throw exception;
            }

            // Wraps the awaited response the same way as the sync form, so callers get identical
            // ApiResponse contents from either.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentBehaviorAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentDisciplineIncidentBehaviorAssociationDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentDisciplineIncidentBehaviorAssociationDelete>)));
        }

        /// <summary>
        /// Lists associations. Besides paging and change-version bounds it accepts match filters on
        /// the association's fields; id here filters the list through the query string instead of
        /// addressing one item, which is what GetStudentDisciplineIncidentBehaviorAssociationsById
        /// does.
        /// </summary>
        public List<RalvoBexStudentDisciplineIncidentBehaviorAssociation> GetStudentDisciplineIncidentBehaviorAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string behaviorDescriptor = null, string incidentIdentifier = null, int? schoolId = null, string studentUniqueId = null, string behaviorDetailedDescription = null, string id = null, string snapshotIdentifier = null)
        {
            // Forwards all twelve arguments in declaration order and keeps only the list from the
            // ApiResponse.
            return GetStudentDisciplineIncidentBehaviorAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, behaviorDescriptor, incidentIdentifier, schoolId, studentUniqueId, behaviorDetailedDescription, id, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Async wrapper with the same twelve optional arguments, returning just the list once the
        /// request completes.
        /// </summary>
        public async System.Threading.Tasks.Task<List<RalvoBexStudentDisciplineIncidentBehaviorAssociation>> GetStudentDisciplineIncidentBehaviorAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string behaviorDescriptor = null, string incidentIdentifier = null, int? schoolId = null, string studentUniqueId = null, string behaviorDetailedDescription = null, string id = null, string snapshotIdentifier = null)
        {
            // Arguments are passed positionally, so adding or reordering a parameter here must
            // follow the WithHttpInfo signature exactly.
            return (await GetStudentDisciplineIncidentBehaviorAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, behaviorDescriptor, incidentIdentifier, schoolId, studentUniqueId, behaviorDetailedDescription, id, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Builds a GET to the collection URL. Every filter is optional and independent, so any
        /// combination is allowed, including none, which requests the collection with no filters at
        /// all.
        /// </summary>
        public ApiResponse<List<RalvoBexStudentDisciplineIncidentBehaviorAssociation>> GetStudentDisciplineIncidentBehaviorAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string behaviorDescriptor = null, string incidentIdentifier = null, int? schoolId = null, string studentUniqueId = null, string behaviorDetailedDescription = null, string id = null, string snapshotIdentifier = null)
        {

            // Same path as PostStudentDisciplineIncidentBehaviorAssociation; only the HTTP method
            // tells listing and creating apart.
            var path = "/ralvobex/studentDisciplineIncidentBehaviorAssociations";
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

            // Paging goes first in the query, then the change-version bounds and totalCount, then
            // the field filters.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // String filters are included whenever they are not null, so an empty string passes
            // the test and is handed to ParameterToKeyValuePairs.
            if (behaviorDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "behaviorDescriptor", behaviorDescriptor)); // query parameter
            if (incidentIdentifier != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "incidentIdentifier", incidentIdentifier)); // query parameter
            // schoolId is an int?; a value of 0 is not null and is therefore sent like any other
            // number.
            if (schoolId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (behaviorDetailedDescription != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "behaviorDetailedDescription", behaviorDetailedDescription)); // query parameter
            // This id becomes a query entry named id, not a path segment, so the result is still a
            // list, possibly with zero or one entries.
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // The snapshot identifier goes into the headers here too, keeping it separate from the
            // field filters in the query string.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The request carries no body; all filtering information is in queryParams and
            // headerParams.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            // Failure mapping runs before deserialization, so a factory exception prevents any
            // attempt to read an error body as a list.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentDisciplineIncidentBehaviorAssociations", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized into a list of associations; an empty JSON array gives an
            // empty list rather than null, if the deserializer follows standard JSON behaviour.
            return new ApiResponse<List<RalvoBexStudentDisciplineIncidentBehaviorAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentDisciplineIncidentBehaviorAssociation>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentDisciplineIncidentBehaviorAssociation>)));
        }

        /// <summary>
        /// Async form of the filtered list, sending the same GET with the same query and header
        /// entries.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentDisciplineIncidentBehaviorAssociation>>> GetStudentDisciplineIncidentBehaviorAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string behaviorDescriptor = null, string incidentIdentifier = null, int? schoolId = null, string studentUniqueId = null, string behaviorDetailedDescription = null, string id = null, string snapshotIdentifier = null)
        {

            // Shared with the sync method; both forms must point at the same collection URL.
            var path = "/ralvobex/studentDisciplineIncidentBehaviorAssociations";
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

            // Each optional argument is checked for null on its own, so passing only limit sends a
            // single query entry.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (behaviorDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "behaviorDescriptor", behaviorDescriptor)); // query parameter
            if (incidentIdentifier != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "incidentIdentifier", incidentIdentifier)); // query parameter
            if (schoolId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (behaviorDetailedDescription != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "behaviorDetailedDescription", behaviorDetailedDescription)); // query parameter
            // As in the sync method, id filters the collection through the query rather than
            // selecting an item by path.
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The awaited call receives the same arguments as the sync CallApi, differing only in
            // being asynchronous.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentDisciplineIncidentBehaviorAssociations", response);
                if (exception != null) throw exception;
            }

            // Wraps status, headers and the deserialized list exactly as the sync form does.
            return new ApiResponse<List<RalvoBexStudentDisciplineIncidentBehaviorAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentDisciplineIncidentBehaviorAssociation>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentDisciplineIncidentBehaviorAssociation>)));
        }

        /// <summary>
        /// Fetches one association by id and returns only the deserialized object; status and
        /// headers are dropped.
        /// </summary>
        public RalvoBexStudentDisciplineIncidentBehaviorAssociation GetStudentDisciplineIncidentBehaviorAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // Forwards id and the two optional header values in the order the WithHttpInfo
            // signature expects.
            return GetStudentDisciplineIncidentBehaviorAssociationsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Async wrapper around the single-item fetch; it completes with the association or faults
        /// with the factory's exception.
        /// </summary>
        public async System.Threading.Tasks.Task<RalvoBexStudentDisciplineIncidentBehaviorAssociation> GetStudentDisciplineIncidentBehaviorAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // Parenthesised await so that Data is read from the ApiResponse rather than from the
            // Task.
            return (await GetStudentDisciplineIncidentBehaviorAssociationsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Sends GET to the item URL. ifNoneMatch becomes an If-None-Match header, which under HTTP
        /// lets the server answer 304 when the caller's copy is current; whether such a reply is
        /// treated as an error is up to ExceptionFactory.
        /// </summary>
        public ApiResponse<RalvoBexStudentDisciplineIncidentBehaviorAssociation> GetStudentDisciplineIncidentBehaviorAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // A null id is rejected with a locally built 400 before any header or path is
            // prepared.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentDisciplineIncidentBehaviorAssociationsApi->GetStudentDisciplineIncidentBehaviorAssociationsById");

            // Same item template as delete and put; the id fills the placeholder through
            // pathParams.
            var path = "/ralvobex/studentDisciplineIncidentBehaviorAssociations/{id}";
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

            // The required id is added to pathParams without a null test because the check above
            // already ran.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Only a non-null ifNoneMatch adds the header; otherwise the fetch is unconditional.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Snapshot-Identifier is added with Add after the other headers, so a default header
            // with that exact name would make this throw ArgumentException.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // A GET with no body and no query entries; the item is selected by the path alone.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            // With the default factory installed by the constructors, an error response never
            // reaches deserialization.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentDisciplineIncidentBehaviorAssociationsById", response);
                if (exception != null) throw exception;
            }

            // Deserializes a single object rather than a list, matching the item endpoint.
            return new ApiResponse<RalvoBexStudentDisciplineIncidentBehaviorAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentDisciplineIncidentBehaviorAssociation)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentDisciplineIncidentBehaviorAssociation)));
        }

        /// <summary>
        /// Async single-item fetch, building the same path and headers as the sync form before
        /// awaiting the transport call.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentDisciplineIncidentBehaviorAssociation>> GetStudentDisciplineIncidentBehaviorAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // Because the method is async, this exception faults the returned Task instead of
            // being thrown straight at the call.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentDisciplineIncidentBehaviorAssociationsApi->GetStudentDisciplineIncidentBehaviorAssociationsById");

            var path = "/ralvobex/studentDisciplineIncidentBehaviorAssociations/{id}";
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

            // Same path value conversion as the sync form, so both forms request identical URLs.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The request goes out through CallApiAsync; the method suspends here until the
            // response arrives.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentDisciplineIncidentBehaviorAssociationsById", response);
                if (exception != null) throw exception;
            }

            // Same wrapping as the sync method, so both forms give callers the same ApiResponse
            // shape.
            return new ApiResponse<RalvoBexStudentDisciplineIncidentBehaviorAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentDisciplineIncidentBehaviorAssociation)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentDisciplineIncidentBehaviorAssociation)));
        }

        /// <summary>
        /// Reads the key-change feed, using the same optional paging, change-version and snapshot
        /// arguments as the deletes feed.
        /// </summary>
        public List<TrackedChangesRalvoBexStudentDisciplineIncidentBehaviorAssociationKeyChange> KeyChangesStudentDisciplineIncidentBehaviorAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // Keeps only the list of key changes from the ApiResponse.
            return KeyChangesStudentDisciplineIncidentBehaviorAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Async wrapper for the key-change feed, completing with the list once the request
        /// finishes.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentDisciplineIncidentBehaviorAssociationKeyChange>> KeyChangesStudentDisciplineIncidentBehaviorAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // The await is inside the parentheses so Data is read from the completed ApiResponse.
            return (await KeyChangesStudentDisciplineIncidentBehaviorAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Builds a GET to the keyChanges feed. No argument is required; every null argument is
        /// left out of the request.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentBehaviorAssociationKeyChange>> KeyChangesStudentDisciplineIncidentBehaviorAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // Fixed path, differing from the deletes feed only in its last segment.
            var path = "/ralvobex/studentDisciplineIncidentBehaviorAssociations/keyChanges";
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

            // Same null-tested query entries as the deletes feed: limit 0 or totalCount false are
            // still sent because they are not null.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Sent as a header, as with every other operation that takes a snapshot identifier.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // A bodiless GET; queryParams and headerParams carry every filter.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name passed to the factory identifies this feed in any exception
                // message it builds.
                Exception exception = ExceptionFactory("KeyChangesStudentDisciplineIncidentBehaviorAssociations", response);
                if (exception != null) throw exception;
            }

            // Deserializes the body as a list of key-change records and wraps it with status and
            // headers.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentBehaviorAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentDisciplineIncidentBehaviorAssociationKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentDisciplineIncidentBehaviorAssociationKeyChange>)));
        }

        /// <summary>
        /// Async form of the key-change feed, sending the same GET and awaiting CallApiAsync.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentBehaviorAssociationKeyChange>>> KeyChangesStudentDisciplineIncidentBehaviorAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // Must stay identical to the sync path so both forms reach the same feed.
            var path = "/ralvobex/studentDisciplineIncidentBehaviorAssociations/keyChanges";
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

            // Query entries are appended in the same order as the sync method, so both forms
            // produce the same query list.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited transport call with the same arguments as the sync form.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesStudentDisciplineIncidentBehaviorAssociations", response);
                if (exception != null) throw exception;
            }

            // Same deserialization and wrapping as the sync key-change method.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentBehaviorAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentDisciplineIncidentBehaviorAssociationKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentDisciplineIncidentBehaviorAssociationKeyChange>)));
        }

        /// <summary>
        /// Creates an association from the given model and discards the ApiResponse, so response
        /// headers are not returned to the caller.
        /// </summary>
        public void PostStudentDisciplineIncidentBehaviorAssociation(RalvoBexStudentDisciplineIncidentBehaviorAssociation studentDisciplineIncidentBehaviorAssociation)
        {
            // Failures surface as exceptions from this call; a successful call returns nothing.
            PostStudentDisciplineIncidentBehaviorAssociationWithHttpInfo(studentDisciplineIncidentBehaviorAssociation);
        }

        /// <summary>
        /// Async wrapper for creation; the Task completes when the POST has been sent and its
        /// response checked.
        /// </summary>
        public async System.Threading.Tasks.Task PostStudentDisciplineIncidentBehaviorAssociationAsync(RalvoBexStudentDisciplineIncidentBehaviorAssociation studentDisciplineIncidentBehaviorAssociation)
        {
            // Exceptions from the null check or the factory propagate through the awaited Task.
            await PostStudentDisciplineIncidentBehaviorAssociationAsyncWithHttpInfo(studentDisciplineIncidentBehaviorAssociation);
        }

        /// <summary>
        /// Sends POST to the collection URL with the model serialized as the request body. Data in
        /// the result is always null, since no response body is deserialized.
        /// </summary>
        public ApiResponse<Object> PostStudentDisciplineIncidentBehaviorAssociationWithHttpInfo(RalvoBexStudentDisciplineIncidentBehaviorAssociation studentDisciplineIncidentBehaviorAssociation)
        {
            // A null model is rejected locally with a 400 ApiException, before any serialization
            // or network traffic.
            if (studentDisciplineIncidentBehaviorAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentDisciplineIncidentBehaviorAssociation' when calling StudentDisciplineIncidentBehaviorAssociationsApi->PostStudentDisciplineIncidentBehaviorAssociation");

            // Same path as the list operation; the POST method marks this call as a create.
            var path = "/ralvobex/studentDisciplineIncidentBehaviorAssociations";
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

            // The model is turned into the request body by ApiClient.Serialize, and the result
            // goes to CallApi together with the application/json content type selected above.
            if (studentDisciplineIncidentBehaviorAssociation != null && studentDisciplineIncidentBehaviorAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentDisciplineIncidentBehaviorAssociation); // http body (model) parameter
            else
                postBody = studentDisciplineIncidentBehaviorAssociation; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The request carries the serialized body; no query or path entries are used.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            // Failure handling is the same as for reads: the factory inspects the response and may
            // throw.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostStudentDisciplineIncidentBehaviorAssociation", response);
                if (exception != null) throw exception;
            }

            // Returns status and headers only, with Data left null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async creation, building the same body and headers as the sync form before awaiting the
        /// transport call.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentDisciplineIncidentBehaviorAssociationAsyncWithHttpInfo(RalvoBexStudentDisciplineIncidentBehaviorAssociation studentDisciplineIncidentBehaviorAssociation)
        {
            // In this async method the exception faults the returned Task rather than being thrown
            // at the call site.
            if (studentDisciplineIncidentBehaviorAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentDisciplineIncidentBehaviorAssociation' when calling StudentDisciplineIncidentBehaviorAssociationsApi->PostStudentDisciplineIncidentBehaviorAssociation");

            var path = "/ralvobex/studentDisciplineIncidentBehaviorAssociations";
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

            // Serialization happens on the caller's thread before the first await, so the model is
            // read before the request is sent.
            if (studentDisciplineIncidentBehaviorAssociation != null && studentDisciplineIncidentBehaviorAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentDisciplineIncidentBehaviorAssociation); // http body (model) parameter
            else
                postBody = studentDisciplineIncidentBehaviorAssociation; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited POST with the serialized body produced above.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostStudentDisciplineIncidentBehaviorAssociation", response);
                if (exception != null) throw exception;
            }

            // Same result shape as the sync create: status and headers, Data null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Replaces the association at id with the given model; ifMatch optionally makes the update
        /// conditional. The ApiResponse is discarded.
        /// </summary>
        public void PutStudentDisciplineIncidentBehaviorAssociation(string id, RalvoBexStudentDisciplineIncidentBehaviorAssociation studentDisciplineIncidentBehaviorAssociation, string ifMatch = null)
        {
            // Arguments are forwarded in the WithHttpInfo order: id, model, then ifMatch.
            PutStudentDisciplineIncidentBehaviorAssociationWithHttpInfo(id, studentDisciplineIncidentBehaviorAssociation, ifMatch);
        }

        /// <summary>
        /// Async wrapper for the update; the Task completes or faults with the outcome of the PUT.
        /// </summary>
        public async System.Threading.Tasks.Task PutStudentDisciplineIncidentBehaviorAssociationAsync(string id, RalvoBexStudentDisciplineIncidentBehaviorAssociation studentDisciplineIncidentBehaviorAssociation, string ifMatch = null)
        {
            // Exceptions from the checks or from the factory surface when this Task is awaited.
            await PutStudentDisciplineIncidentBehaviorAssociationAsyncWithHttpInfo(id, studentDisciplineIncidentBehaviorAssociation, ifMatch);
        }

        /// <summary>
        /// Sends PUT to the item URL with the model serialized as the body and, when given, an
        /// If-Match header. Data in the result is always null.
        /// </summary>
        public ApiResponse<Object> PutStudentDisciplineIncidentBehaviorAssociationWithHttpInfo(string id, RalvoBexStudentDisciplineIncidentBehaviorAssociation studentDisciplineIncidentBehaviorAssociation, string ifMatch = null)
        {
            // The id is checked before the model, so when both are null the exception names id.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentDisciplineIncidentBehaviorAssociationsApi->PutStudentDisciplineIncidentBehaviorAssociation");
            // A null model is rejected locally with a 400, after the id check has passed.
            if (studentDisciplineIncidentBehaviorAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentDisciplineIncidentBehaviorAssociation' when calling StudentDisciplineIncidentBehaviorAssociationsApi->PutStudentDisciplineIncidentBehaviorAssociation");

            // Same item template as get-by-id and delete; the id fills the placeholder through
            // pathParams.
            var path = "/ralvobex/studentDisciplineIncidentBehaviorAssociations/{id}";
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

            // The id goes into the path only; the model's own fields are sent unchanged in the
            // body, and nothing here compares the two.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Serialization and the If-Match header write to different collections, so their order
            // here does not change the request.
            if (studentDisciplineIncidentBehaviorAssociation != null && studentDisciplineIncidentBehaviorAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentDisciplineIncidentBehaviorAssociation); // http body (model) parameter
            else
                postBody = studentDisciplineIncidentBehaviorAssociation; // byte array
            // With ifMatch null no precondition header is sent and the update is unconditional
            // from the client's side.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // PUT carries both a path value and a body, the only operation here that uses both.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            // Same error step as the other operations; the factory can throw for any status it
            // treats as a failure.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutStudentDisciplineIncidentBehaviorAssociation", response);
                if (exception != null) throw exception;
            }

            // Returns status and headers only; Data is null because the body is not read.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async update, building the same path, body and headers as the sync form before awaiting
        /// the transport call.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentDisciplineIncidentBehaviorAssociationAsyncWithHttpInfo(string id, RalvoBexStudentDisciplineIncidentBehaviorAssociation studentDisciplineIncidentBehaviorAssociation, string ifMatch = null)
        {
            // The id is validated first here too; in this async method the exception faults the
            // returned Task.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentDisciplineIncidentBehaviorAssociationsApi->PutStudentDisciplineIncidentBehaviorAssociation");
            // Checked only after id, matching the sync method's order.
            if (studentDisciplineIncidentBehaviorAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentDisciplineIncidentBehaviorAssociation' when calling StudentDisciplineIncidentBehaviorAssociationsApi->PutStudentDisciplineIncidentBehaviorAssociation");

            var path = "/ralvobex/studentDisciplineIncidentBehaviorAssociations/{id}";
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

            // Path value conversion matches the sync form, so both produce the same URL for a
            // given id.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (studentDisciplineIncidentBehaviorAssociation != null && studentDisciplineIncidentBehaviorAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentDisciplineIncidentBehaviorAssociation); // http body (model) parameter
            else
                postBody = studentDisciplineIncidentBehaviorAssociation; // byte array
            // Added only when ifMatch is not null, like the sync form.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited PUT with the same path, body and headers as the sync call.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name matches the sync form's, so one factory message serves both.
                Exception exception = ExceptionFactory("PutStudentDisciplineIncidentBehaviorAssociation", response);
                if (exception != null) throw exception;
            }

            // Same result as the sync update: status and headers, with Data null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
    }
}
