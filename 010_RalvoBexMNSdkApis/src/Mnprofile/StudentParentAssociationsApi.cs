/*
 * Wraps the student-parent association REST resource in typed C# calls for listing, fetching by
 * id, creating, replacing and deleting records, and for reading the deletes and keyChanges change
 * feeds. Each endpoint method does its real work in a WithHttpInfo body. That body copies the
 * configured default headers, adds Accept, the optional query or header values and a bearer token,
 * then hands everything to Configuration.ApiClient.CallApi or CallApiAsync. The raw response goes
 * first to ExceptionFactory, which may turn it into a thrown exception, and only then is it
 * deserialized into the result type. The plain forms just unwrap .Data, so callers who need the
 * status code or response headers must use the WithHttpInfo forms. All calls read the one
 * Configuration held by the instance, so changing its headers, token or client affects every later
 * call.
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
    /// Client for the studentParentAssociations endpoints (/ralvobex/studentParentAssociations). Every operation comes in four forms: plain and
    /// WithHttpInfo, each sync and async.
    /// </summary>
    public class StudentParentAssociationsApi : IStudentParentAssociationsApi, IApiAccessor
    {
        /// <summary>
        /// Builds a new Configuration holding only the given base path, so this instance gets its
        /// own header dictionary instead of the one on Configuration.Default.
        /// </summary>
        public StudentParentAssociationsApi(String basePath)
        {
            this.Configuration = new Configuration { BasePath = basePath };
            // Replaces the field initializer's lambda, which returns null for every response and
            // so never yields an exception, with the library's default factory before any call can
            // run.
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// The optional argument lets the API be built with no arguments at all, in which case it
        /// falls back to Configuration.Default.
        /// </summary>
        public StudentParentAssociationsApi(Configuration configuration = null)
        {
            // With a null argument, headers added through AddDefaultHeader and any access token
            // set later land on whatever object Configuration.Default returned, so they are
            // visible to every other holder of that object.
            this.Configuration = configuration ?? RalvoBex.MN.Sdk.Client.Configuration.Default;
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Reads the URL from the RestClient inside Configuration.ApiClient rather than from
        /// Configuration.BasePath, so it reports the address requests are actually sent to.
        /// </summary>
        public String GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Public and settable, and every request method reads it afresh, so swapping it changes
        /// the base URL, default headers, token and ApiClient for all later calls on this instance;
        /// a null value makes each call throw NullReferenceException.
        /// </summary>
        public Configuration Configuration { get; set; }

        /// <summary>
        /// Backing store for ExceptionFactory; its initial lambda never produces an exception, but
        /// both constructors overwrite it, so it only matters if the class is built some other way.
        /// </summary>
        private RalvoBex.MN.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Hook run after every HTTP round trip with the operation name and the raw response. A
        /// non-null result is thrown, and a null result lets the response be deserialized. Setting
        /// the property to null skips the check entirely.
        /// </summary>
        public RalvoBex.MN.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // A delegate built with += would run every factory but keep only the last one's
                // return value, so the getter refuses multicast delegates. Since each request
                // reads this property, the error only surfaces on the next call, not at
                // assignment.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                return _exceptionFactory;
            }
            // No validation on assignment; a multicast value is stored as given and rejected only
            // when read.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// ReadOnlyDictionary wraps the configuration's dictionary rather than copying it, so
        /// callers cannot write through the view but do see headers added later with
        /// AddDefaultHeader.
        /// </summary>
        public IDictionary<String, String> DefaultHeader()
        {
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Forwards to Configuration. Because each request starts from a copy of
        /// Configuration.DefaultHeader, the header appears on every later request from any API
        /// object that shares this Configuration.
        /// </summary>
        public void AddDefaultHeader(string key, string value)
        {
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Returns only the deserialized deletes feed; the status code and response headers from
        /// the WithHttpInfo call are dropped.
        /// </summary>
        public List<TrackedChangesRalvoBexStudentParentAssociationDelete> DeletesStudentParentAssociations(int? offset= null, int? limit= null, long? minChangeVersion= null, long? maxChangeVersion= null, bool? totalCount= null, string snapshotIdentifier= null)
        {
            return DeletesStudentParentAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Awaits the async WithHttpInfo form and unwraps Data, so an exception from
        /// ExceptionFactory surfaces from this await.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentParentAssociationDelete>> DeletesStudentParentAssociationsAsync(int? offset= null, int? limit= null, long? minChangeVersion= null, long? maxChangeVersion= null, bool? totalCount= null, string snapshotIdentifier= null)
        {
            return (await DeletesStudentParentAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Builds a GET to the deletes sub-path. Paging and change-version filters go in the query
        /// string and snapshotIdentifier goes in a header. Arguments left null are left out of the
        /// request entirely.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexStudentParentAssociationDelete>> DeletesStudentParentAssociationsWithHttpInfo(int? offset= null, int? limit= null, long? minChangeVersion= null, long? maxChangeVersion= null, bool? totalCount= null, string snapshotIdentifier= null)
        {

            // Path relative to the base URL of the configured ApiClient; it has no placeholders,
            // so pathParams stays empty.
            var path = "/ralvobex/studentParentAssociations/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copying DefaultHeader gives this request its own dictionary, so the Accept,
            // Snapshot-Identifier and Authorization entries added below never leak back into the
            // shared configuration.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // A GET carries no body, so null is passed through to CallApi unchanged.
            Object postBody = null;

            // Both selectors are offered only the JSON media type; the content type is worked out
            // even for a bodiless GET because CallApi takes it as an argument.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            // Add, unlike the indexer used for Authorization below, throws ArgumentException if
            // the default headers already contain an Accept key.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Each line appends pairs in turn, so the query order follows these lines. For
            // example, offset 100, limit 25 and everything else null give queryParams of
            // offset=100 then limit=25. An offset of 0 is not null, so it is still sent.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The two change-version bounds are longs, so version numbers beyond the int range
            // pass through unchanged.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // snapshotIdentifier travels as a header, not in the query; Add throws if a
            // Snapshot-Identifier default header is already present.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Blocks the calling thread until the response arrives; the cast narrows CallApi's
            // object result to RestSharp's IRestResponse so status and headers can be read.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            // Turns the HttpStatusCode enum into its integer value, such as 200 or 404, for
            // ApiResponse.
            int statusCode = (int)response.StatusCode;

            // The property is read twice here, and each read repeats the getter's multicast check.
            if (ExceptionFactory != null)
            {
                // Passes the operation name so the factory's exception can say which call failed;
                // the async form passes the same name, so both raise the same errors.
                Exception exception = ExceptionFactory("DeletesStudentParentAssociations", response);
                if (exception != null) throw exception;
            }

            // Only reached when no exception was produced. ToDictionary throws ArgumentException
            // if two response headers share a name, and each header value is turned into text with
            // ToString.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentParentAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentParentAssociationDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentParentAssociationDelete>)));
        }

        /// <summary>
        /// Sends the same request as the sync form and differs only in awaiting CallApiAsync, so a
        /// change to parameters or headers must be made in both bodies to keep them in step.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentParentAssociationDelete>>> DeletesStudentParentAssociationsAsyncWithHttpInfo(int? offset= null, int? limit= null, long? minChangeVersion= null, long? maxChangeVersion= null, bool? totalCount= null, string snapshotIdentifier= null)
        {

            // Same path as the sync body; the two must stay identical.
            var path = "/ralvobex/studentParentAssociations/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copied per call, as in the sync form, so concurrent async calls never share or
            // change one header dictionary.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The query is built exactly as in the sync form; non-null values only, appended in
            // this order.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Snapshot-Identifier goes in a header here too, with the same duplicate-key rule for
            // Add.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited, so the thread is freed during the round trip; no cancellation token is
            // passed, so the call runs until the ApiClient finishes it.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same operation name as the sync form, so a factory cannot tell the two apart.
                Exception exception = ExceptionFactory("DeletesStudentParentAssociations", response);
                if (exception != null) throw exception;
            }

            // Same header mapping and deserialization as the sync form, with the same exception on
            // duplicate header names.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentParentAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentParentAssociationDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentParentAssociationDelete>)));
        }

        /// <summary>
        /// Discards the ApiResponse, so failure is reported only through an exception from
        /// ExceptionFactory or from the null-id check.
        /// </summary>
        public void DeletestudentParentAssociationById(string id, string ifMatch= null)
        {
            DeletestudentParentAssociationByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Awaits the async WithHttpInfo form and returns nothing, so the status code is lost here
        /// as well.
        /// </summary>
        public async System.Threading.Tasks.Task DeletestudentParentAssociationByIdAsync(string id, string ifMatch= null)
        {
            await DeletestudentParentAssociationByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Deletes one association by id. ifMatch, when given, becomes an If-Match header, which
        /// under HTTP conditional-request rules lets the server refuse the delete if the stored
        /// entity tag differs.
        /// </summary>
        public ApiResponse<Object> DeletestudentParentAssociationByIdWithHttpInfo(string id, string ifMatch= null)
        {
            // Checked before any request work, so a null id throws ApiException with status 400
            // locally and no HTTP call is made; an empty string passes this check.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentParentAssociationsApi->DeletestudentParentAssociationById");

            // The {id} placeholder is keyed by the same name used in pathParams below.
            var path = "/ralvobex/studentParentAssociations/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Fresh copy of the default headers, so If-Match and Authorization stay on this
            // request only.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // Content type is still worked out for this bodiless DELETE because CallApi requires
            // it.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // id is required, so it is added without a null test; ParameterToString gives the text
            // that stands in for {id}.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Sent only when the caller supplied a tag; without it the delete is unconditional.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // DELETE with a null body and an empty query list.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            // Runs before the empty ApiResponse is built, so an error reply becomes an exception
            // instead of a result.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletestudentParentAssociationById", response);
                if (exception != null) throw exception;
            }

            // Data is always null because the body of a delete reply is never deserialized; only
            // the status code and headers come back.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async twin of the sync delete, with the same checks and request; only the transport call
        /// differs.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeletestudentParentAssociationByIdAsyncWithHttpInfo(string id, string ifMatch= null)
        {
            // Throws before the first await, yet because the method is async the exception is
            // delivered through the returned Task.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentParentAssociationsApi->DeletestudentParentAssociationById");

            var path = "/ralvobex/studentParentAssociations/{id}";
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

            // Fills the {id} placeholder exactly as the sync form does.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited DELETE with no body; the thread is free while it runs.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletestudentParentAssociationById", response);
                if (exception != null) throw exception;
            }

            // Same null Data as the sync form; the caller only learns the status code and headers.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Returns just the list of associations, dropping status code and headers.
        /// </summary>
        public List<RalvoBexStudentParentAssociation> GetStudentParentAssociations(int? offset= null, int? limit= null, long? minChangeVersion= null, long? maxChangeVersion= null, bool? totalCount= null, string parentUniqueId= null, string studentUniqueId= null, string relationDescriptor= null, string id= null, string snapshotIdentifier= null)
        {
            return GetStudentParentAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, parentUniqueId, studentUniqueId, relationDescriptor, id, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Awaits the async query and unwraps Data.
        /// </summary>
        public async System.Threading.Tasks.Task<List<RalvoBexStudentParentAssociation>> GetStudentParentAssociationsAsync(int? offset= null, int? limit= null, long? minChangeVersion= null, long? maxChangeVersion= null, bool? totalCount= null, string parentUniqueId= null, string studentUniqueId= null, string relationDescriptor= null, string id= null, string snapshotIdentifier= null)
        {
            return (await GetStudentParentAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, parentUniqueId, studentUniqueId, relationDescriptor, id, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Lists associations. Besides paging and change-version filters it can narrow by
        /// parentUniqueId, studentUniqueId, relationDescriptor and id, and each is sent as a query
        /// value only when non-null.
        /// </summary>
        public ApiResponse<List<RalvoBexStudentParentAssociation>> GetStudentParentAssociationsWithHttpInfo(int? offset= null, int? limit= null, long? minChangeVersion= null, long? maxChangeVersion= null, bool? totalCount= null, string parentUniqueId= null, string studentUniqueId= null, string relationDescriptor= null, string id= null, string snapshotIdentifier= null)
        {

            // Same collection path as the POST that creates an association; only the HTTP method
            // tells the two apart.
            var path = "/ralvobex/studentParentAssociations";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-request copy of the default headers, so the added entries stay local.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // For offset 0, limit 10 and studentUniqueId "S1", queryParams becomes offset=0,
            // limit=10, studentUniqueId=S1 in that order, because 0 is a value and not null.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The three lookup filters are strings and are passed as given; an empty string is not
            // null and is therefore still sent.
            if (parentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "parentUniqueId", parentUniqueId)); // query parameter
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (relationDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "relationDescriptor", relationDescriptor)); // query parameter
            // Here id is a query filter, unlike GetStudentParentAssociationsById, where it is a
            // path segment.
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // Snapshot-Identifier again goes in the headers, not the query.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Synchronous GET with the query list and no body.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory sees the response before deserialization, so an error body is never
                // parsed as a list.
                Exception exception = ExceptionFactory("GetStudentParentAssociations", response);
                if (exception != null) throw exception;
            }

            // Deserialize is given the target list type, and the cast assumes it returns an object
            // of exactly that type.
            return new ApiResponse<List<RalvoBexStudentParentAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentParentAssociation>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentParentAssociation>)));
        }

        /// <summary>
        /// Async twin of the list query; parameters and their order must match the sync body.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentParentAssociation>>> GetStudentParentAssociationsAsyncWithHttpInfo(int? offset= null, int? limit= null, long? minChangeVersion= null, long? maxChangeVersion= null, bool? totalCount= null, string parentUniqueId= null, string studentUniqueId= null, string relationDescriptor= null, string id= null, string snapshotIdentifier= null)
        {

            var path = "/ralvobex/studentParentAssociations";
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

            // Same query building as the sync form, with non-null values only.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (parentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "parentUniqueId", parentUniqueId)); // query parameter
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (relationDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "relationDescriptor", relationDescriptor)); // query parameter
            // id is a query filter here as well, not part of the path.
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited GET; the rest of the method runs after the response arrives.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentParentAssociations", response);
                if (exception != null) throw exception;
            }

            // Same deserialization into a list of associations as the sync form.
            return new ApiResponse<List<RalvoBexStudentParentAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentParentAssociation>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentParentAssociation>)));
        }

        /// <summary>
        /// Returns just the single deserialized association.
        /// </summary>
        public RalvoBexStudentParentAssociation GetStudentParentAssociationsById(string id, string ifNoneMatch= null, string snapshotIdentifier= null)
        {
            return GetStudentParentAssociationsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Awaits the async form and unwraps Data.
        /// </summary>
        public async System.Threading.Tasks.Task<RalvoBexStudentParentAssociation> GetStudentParentAssociationsByIdAsync(string id, string ifNoneMatch= null, string snapshotIdentifier= null)
        {
            return (await GetStudentParentAssociationsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Fetches one association by id. ifNoneMatch becomes If-None-Match, by which under HTTP
        /// rules a server may answer 304 Not Modified with no body while the tag still matches.
        /// </summary>
        public ApiResponse<RalvoBexStudentParentAssociation> GetStudentParentAssociationsByIdWithHttpInfo(string id, string ifNoneMatch= null, string snapshotIdentifier= null)
        {
            // Null id throws ApiException 400 before any request is built.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentParentAssociationsApi->GetStudentParentAssociationsById");

            // Same {id} path as the delete and replace calls; only the HTTP method differs.
            var path = "/ralvobex/studentParentAssociations/{id}";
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

            // Required path value, added without a null test.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Optional conditional-GET header, added only when a tag was passed.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Snapshot-Identifier is a header here too; Add throws if a default header of that
            // name already exists.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // GET with no body and no query values.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // A 304 or error reply goes through the factory first, and whether it throws
                // depends on the factory in use.
                Exception exception = ExceptionFactory("GetStudentParentAssociationsById", response);
                if (exception != null) throw exception;
            }

            // Callers using If-None-Match should check StatusCode, since a 304 reply has no body
            // to fill Data from.
            return new ApiResponse<RalvoBexStudentParentAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentParentAssociation)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentParentAssociation)));
        }

        /// <summary>
        /// Async twin of the by-id fetch.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentParentAssociation>> GetStudentParentAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch= null, string snapshotIdentifier= null)
        {
            // Same null check as the sync form, reported through the returned Task.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentParentAssociationsApi->GetStudentParentAssociationsById");

            var path = "/ralvobex/studentParentAssociations/{id}";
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

            // Fills {id} exactly as the sync body does.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited GET for the single association.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentParentAssociationsById", response);
                if (exception != null) throw exception;
            }

            // Deserializes into one association, not a list.
            return new ApiResponse<RalvoBexStudentParentAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentParentAssociation)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentParentAssociation)));
        }

        /// <summary>
        /// Returns only the key-change feed, dropping status code and headers.
        /// </summary>
        public List<TrackedChangesRalvoBexStudentParentAssociationKeyChange> KeyChangesStudentParentAssociations(int? offset= null, int? limit= null, long? minChangeVersion= null, long? maxChangeVersion= null, bool? totalCount= null, string snapshotIdentifier= null)
        {
            return KeyChangesStudentParentAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Awaits the async form and unwraps Data.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentParentAssociationKeyChange>> KeyChangesStudentParentAssociationsAsync(int? offset= null, int? limit= null, long? minChangeVersion= null, long? maxChangeVersion= null, bool? totalCount= null, string snapshotIdentifier= null)
        {
            return (await KeyChangesStudentParentAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Reads the keyChanges feed. It takes the same parameters as the deletes feed and builds
        /// them the same way, but uses a different sub-path and result type.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexStudentParentAssociationKeyChange>> KeyChangesStudentParentAssociationsWithHttpInfo(int? offset= null, int? limit= null, long? minChangeVersion= null, long? maxChangeVersion= null, bool? totalCount= null, string snapshotIdentifier= null)
        {

            // Sub-path for the key-change feed; it has no placeholders.
            var path = "/ralvobex/studentParentAssociations/keyChanges";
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

            // Non-null paging values become query pairs in this order; for example, limit 500
            // alone gives just limit=500.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The version bounds are longs, passed through as given.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Snapshot identifier goes in the headers with the same duplicate-key rule.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Synchronous GET for the feed.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Operation name for this feed, shared with the async form.
                Exception exception = ExceptionFactory("KeyChangesStudentParentAssociations", response);
                if (exception != null) throw exception;
            }

            // Deserialized as a list of key-change records, a different type from the deletes
            // feed.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentParentAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentParentAssociationKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentParentAssociationKeyChange>)));
        }

        /// <summary>
        /// Async twin of the key-change feed; keep the two bodies matched.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentParentAssociationKeyChange>>> KeyChangesStudentParentAssociationsAsyncWithHttpInfo(int? offset= null, int? limit= null, long? minChangeVersion= null, long? maxChangeVersion= null, bool? totalCount= null, string snapshotIdentifier= null)
        {

            // Same sub-path as the sync form.
            var path = "/ralvobex/studentParentAssociations/keyChanges";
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

            // Query building identical to the sync body.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited GET for the key-change feed.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesStudentParentAssociations", response);
                if (exception != null) throw exception;
            }

            // Same result type and header mapping as the sync form.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentParentAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentParentAssociationKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentParentAssociationKeyChange>)));
        }

        /// <summary>
        /// Creates an association and discards the reply, so failure shows up only as an exception.
        /// </summary>
        public void PoststudentParentAssociation(RalvoBexStudentParentAssociation studentParentAssociation)
        {
            PoststudentParentAssociationWithHttpInfo(studentParentAssociation);
        }

        /// <summary>
        /// Awaits the async create; nothing is returned.
        /// </summary>
        public async System.Threading.Tasks.Task PoststudentParentAssociationAsync(RalvoBexStudentParentAssociation studentParentAssociation)
        {
            await PoststudentParentAssociationAsyncWithHttpInfo(studentParentAssociation);
        }

        /// <summary>
        /// Creates an association. The model is required and is serialized into the body, and the
        /// reply body is never read.
        /// </summary>
        public ApiResponse<Object> PoststudentParentAssociationWithHttpInfo(RalvoBexStudentParentAssociation studentParentAssociation)
        {
            // A null model throws ApiException 400 locally, before serialization or any HTTP call.
            if (studentParentAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentParentAssociation' when calling StudentParentAssociationsApi->PoststudentParentAssociation");

            // Collection path; POST here, against GET in the list call, decides the operation.
            var path = "/ralvobex/studentParentAssociations";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-request header copy, as in the other calls.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // The JSON content type selected here describes the serialized body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The shared ApiClient serializes the model, so postBody holds its serialized form
            // instead of the object itself.
            if (studentParentAssociation != null && studentParentAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentParentAssociation); // http body (model) parameter
            else
                postBody = studentParentAssociation; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // POST carrying the serialized body and no query values.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Error replies become exceptions here, before the empty result is built.
                Exception exception = ExceptionFactory("PoststudentParentAssociation", response);
                if (exception != null) throw exception;
            }

            // Data is always null; only the status code and headers, which may carry server values
            // such as a location, come back.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async twin of the create call.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PoststudentParentAssociationAsyncWithHttpInfo(RalvoBexStudentParentAssociation studentParentAssociation)
        {
            // Null model check, reported through the returned Task.
            if (studentParentAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentParentAssociation' when calling StudentParentAssociationsApi->PoststudentParentAssociation");

            var path = "/ralvobex/studentParentAssociations";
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

            // Same serialization as the sync form.
            if (studentParentAssociation != null && studentParentAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentParentAssociation); // http body (model) parameter
            else
                postBody = studentParentAssociation; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited POST with the serialized body.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PoststudentParentAssociation", response);
                if (exception != null) throw exception;
            }

            // Data is null here too.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Replaces the association at id and discards the reply.
        /// </summary>
        public void PutstudentParentAssociation(string id, RalvoBexStudentParentAssociation studentParentAssociation, string ifMatch= null)
        {
            PutstudentParentAssociationWithHttpInfo(id, studentParentAssociation, ifMatch);
        }

        /// <summary>
        /// Awaits the async replace; nothing is returned.
        /// </summary>
        public async System.Threading.Tasks.Task PutstudentParentAssociationAsync(string id, RalvoBexStudentParentAssociation studentParentAssociation, string ifMatch= null)
        {
            await PutstudentParentAssociationAsyncWithHttpInfo(id, studentParentAssociation, ifMatch);
        }

        /// <summary>
        /// Replaces the association at id with the given model. Both are required and are checked
        /// in order, so a call missing both reports id.
        /// </summary>
        public ApiResponse<Object> PutstudentParentAssociationWithHttpInfo(string id, RalvoBexStudentParentAssociation studentParentAssociation, string ifMatch= null)
        {
            // A null id throws ApiException 400 before the model is even looked at.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentParentAssociationsApi->PutstudentParentAssociation");
            // A null model throws ApiException 400 next, still before any HTTP work.
            if (studentParentAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentParentAssociation' when calling StudentParentAssociationsApi->PutstudentParentAssociation");

            // Same {id} path as the delete and by-id fetch; PUT selects replacement.
            var path = "/ralvobex/studentParentAssociations/{id}";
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

            // Required path value, added without a null test.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The model is serialized by the ApiClient into the request body.
            if (studentParentAssociation != null && studentParentAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentParentAssociation); // http body (model) parameter
            else
                postBody = studentParentAssociation; // byte array
            // ifMatch makes the replacement conditional on the stored entity tag under HTTP rules;
            // without it the PUT is unconditional.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // PUT carrying the path value, the serialized body and the optional If-Match header.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Error replies, such as a failed If-Match, reach the factory before the result is
                // built.
                Exception exception = ExceptionFactory("PutstudentParentAssociation", response);
                if (exception != null) throw exception;
            }

            // Data is always null; the reply body is not deserialized.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async twin of the replace call; checks and request must match the sync body.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutstudentParentAssociationAsyncWithHttpInfo(string id, RalvoBexStudentParentAssociation studentParentAssociation, string ifMatch= null)
        {
            // Null id check, delivered through the Task.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentParentAssociationsApi->PutstudentParentAssociation");
            // Null model check, run after the id check.
            if (studentParentAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentParentAssociation' when calling StudentParentAssociationsApi->PutstudentParentAssociation");

            var path = "/ralvobex/studentParentAssociations/{id}";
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

            // Fills {id} as in the sync form.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (studentParentAssociation != null && studentParentAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentParentAssociation); // http body (model) parameter
            else
                postBody = studentParentAssociation; // byte array
            // Optional If-Match, added only when a tag was supplied.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited PUT with the serialized body.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutstudentParentAssociation", response);
                if (exception != null) throw exception;
            }

            // Returns only the status code and headers, with Data null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
    }
}
