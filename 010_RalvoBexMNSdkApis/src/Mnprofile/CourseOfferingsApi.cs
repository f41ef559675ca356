/*
 * Sends HTTP requests for the course offering resource and turns the replies into typed results:
 * delete by id, get by id, list with filters, create, replace, and read the change feeds for
 * deletes and key changes. The plain and async forms delegate to the WithHttpInfo forms, which do
 * all the work and differ only in awaiting CallApiAsync instead of calling CallApi. Each
 * WithHttpInfo method copies the default headers and adds Accept, its own path, query and header
 * parameters and a Bearer token. It then sends the request through Configuration.ApiClient, hands
 * the response to ExceptionFactory, which may throw, and wraps the status code, headers and any
 * deserialized body in an ApiResponse. All calls share this instance's Configuration and
 * ExceptionFactory and read them afresh on each request, so headers, tokens or a factory changed
 * between calls apply from the next request on.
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
    /// Client for the courseOfferings endpoints (/ralvobex/courseOfferings). Every operation comes in four forms: plain and
    /// WithHttpInfo, each sync and async.
    /// </summary>
    public class CourseOfferingsApi : ICourseOfferingsApi, IApiAccessor
    {
        /// <summary>
        /// Builds a new Configuration holding the given base path and then takes the exception
        /// factory from Configuration.DefaultExceptionFactory, replacing the field's initial
        /// factory.
        /// </summary>
        public CourseOfferingsApi(String basePath)
        {
            // The object initializer sets BasePath after the Configuration constructor has run, so
            // any other settings are whatever that constructor gives.
            this.Configuration = new Configuration { BasePath = basePath };
            // Replaces the null-returning initial factory, so responses are checked by the default
            // factory from the start.
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// With no argument or null, this uses Configuration.Default instead of creating a
        /// Configuration, so headers and tokens added through this instance are written to that
        /// object. A configuration that is passed in is used as it is and is not copied.
        /// </summary>
        public CourseOfferingsApi(Configuration configuration = null)
        {
            this.Configuration = configuration ?? RalvoBex.MN.Sdk.Client.Configuration.Default;
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Reads the address from the RestClient inside Configuration.ApiClient rather than from
        /// the configuration's BasePath, so it reports whatever BaseUrl that client currently
        /// holds.
        /// </summary>
        public String GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Read on every request, so assigning a different Configuration sends later calls through
        /// its ApiClient, default headers and access token. A null value makes the next call throw
        /// NullReferenceException as soon as DefaultHeader is read.
        /// </summary>
        public Configuration Configuration { get; set; }

        /// <summary>
        /// The initial factory returns null, which means no response is turned into an exception;
        /// both constructors overwrite it.
        /// </summary>
        private RalvoBex.MN.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Every WithHttpInfo method reads this property only after the request has been sent. If
        /// the factory is null, every response is returned as an ApiResponse instead of being
        /// thrown, whatever its status.
        /// </summary>
        public RalvoBex.MN.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // Invoking a delegate combined with += returns only the last target's result, so
                // reading a combined delegate throws InvalidOperationException instead. Because
                // the read happens after CallApi, the request has already reached the server when
                // this throws.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                return _exceptionFactory;
            }
            // The setter does no check: a combined delegate is accepted here and fails only on the
            // next read.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Wraps the live DefaultHeader dictionary rather than a snapshot, so headers added later
        /// through AddDefaultHeader show up in the returned view. The view itself rejects any
        /// change.
        /// </summary>
        public IDictionary<String, String> DefaultHeader()
        {
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Writes into the configuration that every request reads. Each request copies
        /// DefaultHeader when it starts, so the header goes out on requests begun after this call
        /// but not on ones already in flight.
        /// </summary>
        public void AddDefaultHeader(string key, string value)
        {
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Calls the WithHttpInfo form and drops its ApiResponse, so the caller learns of failure
        /// only through an exception from the null check or from ExceptionFactory.
        /// </summary>
        public void DeletecourseOfferingById(string id, string ifMatch = null)
        {
            DeletecourseOfferingByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Awaits the async WithHttpInfo form and drops its result; errors arrive through the
        /// awaited task.
        /// </summary>
        public async System.Threading.Tasks.Task DeletecourseOfferingByIdAsync(string id, string ifMatch = null)
        {
            await DeletecourseOfferingByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Deletes one offering by its resource id. The null check runs before anything else, so a
        /// missing id throws ApiException with code 400 and no request is made. An empty string
        /// passes the check and goes on into the request.
        /// </summary>
        public ApiResponse<Object> DeletecourseOfferingByIdWithHttpInfo(string id, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CourseOfferingsApi->DeletecourseOfferingById");

            // The {id} placeholder is paired with the "id" key added to pathParams below, and
            // CallApi receives both.
            var path = "/ralvobex/courseOfferings/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Starts from a copy of the configured default headers so per-call headers never
            // change the shared dictionary. The Add calls below throw ArgumentException if a
            // default header already uses the same key, such as Accept or If-Match. Authorization
            // is set by index and overwrites any default value.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // Only application/json is offered. The content type that SelectHeaderContentType
            // picks is passed to CallApi even though this request has no body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            // Accept is added only when SelectHeaderAccept returns a value; a null result leaves
            // the header out.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // ParameterToString converts the id into the string that fills the path placeholder.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only when given. Under standard HTTP rules the server then refuses
            // the delete if the stored version no longer matches. A null value omits the header,
            // so the delete is unconditional.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The object that CallApi returns is cast to IRestResponse; the explicit cast throws
            // InvalidCastException if another type comes back.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            // The HttpStatusCode enum is cast to its number, for example 204 for No Content or 412
            // for Precondition Failed.
            int statusCode = (int)response.StatusCode;

            // This runs for success and failure alike, and the factory decides from the operation
            // name and the response whether to throw. If it returns null, even a 404 comes back as
            // a normal ApiResponse with status code 404.
            if (ExceptionFactory != null)
            {
                // The name passed is the same in the sync and async forms, so a factory sees no
                // difference between them.
                Exception exception = ExceptionFactory("DeletecourseOfferingById", response);
                if (exception != null) throw exception;
            }

            // Delete returns no data, so Data is null and callers of this form read only the
            // status code and headers. ToDictionary throws ArgumentException if two response
            // headers share a name.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Takes the same steps as the synchronous form but awaits CallApiAsync. Because the method
        /// is async, the ApiException for a null id is stored in the returned task and raised when
        /// the task is awaited, not when the method is called.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeletecourseOfferingByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CourseOfferingsApi->DeletecourseOfferingById");

            var path = "/ralvobex/courseOfferings/{id}";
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

            // The calling thread is released while the reply is pending; afterwards the response
            // is handled exactly as in the synchronous path.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletecourseOfferingById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Returns only the deserialized list from the WithHttpInfo form and discards the status
        /// and headers.
        /// </summary>
        public List<TrackedChangesRalvoBexCourseOfferingDelete> DeletesCourseOfferings(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // Data is read only after the call returns, so an exception from the WithHttpInfo form
            // propagates unchanged.
            return DeletesCourseOfferingsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCourseOfferingDelete>> DeletesCourseOfferingsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // The parentheses await the WithHttpInfo task first and then read Data from its
            // result.
            return (await DeletesCourseOfferingsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Reads the feed of deleted offerings. All six parameters are optional, so nothing is
        /// validated; any parameter left null is simply not sent.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexCourseOfferingDelete>> DeletesCourseOfferingsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/courseOfferings/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // As in every operation, this is a fresh copy of the default headers. If Accept or
            // Snapshot-Identifier is already present there, the Add calls below throw
            // ArgumentException.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // postBody stays null because this GET sends no body.
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Pairs are appended in this fixed order, so offset 100 and limit 25 become offset=100
            // followed by limit=25. A value of 0 is not null and is still sent.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // Nothing checks that minChangeVersion is at most maxChangeVersion. Both values, for
            // example 500 and 900, go to the server as given.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount is sent whenever it has a value, whether true or false; only null omits
            // it.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot identifier goes in a Snapshot-Identifier header, not in the query
            // string like the other parameters.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // A GET with a null body, so the query string and the headers carry all the
            // parameters.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesCourseOfferings", response);
                if (exception != null) throw exception;
            }

            // ApiClient.Deserialize turns the body into a list of delete records for Data. The
            // cast to the list type throws if a different non-null type comes back.
            return new ApiResponse<List<TrackedChangesRalvoBexCourseOfferingDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexCourseOfferingDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexCourseOfferingDelete>)));
        }

        /// <summary>
        /// Async twin of DeletesCourseOfferingsWithHttpInfo: it builds the identical request and
        /// awaits CallApiAsync.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCourseOfferingDelete>>> DeletesCourseOfferingsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/courseOfferings/deletes";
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

            // The response arrives through the awaited task and then goes through the same
            // exception check under the name DeletesCourseOfferings.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesCourseOfferings", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexCourseOfferingDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexCourseOfferingDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexCourseOfferingDelete>)));
        }

        /// <summary>
        /// Lists offerings and returns only the deserialized list from
        /// GetCourseOfferingsWithHttpInfo.
        /// </summary>
        public List<RalvoBexCourseOffering> GetCourseOfferings(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sessionName = null, string courseCode = null, int? educationOrganizationId = null, string id = null, string snapshotIdentifier = null)
        {
            return GetCourseOfferingsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, localCourseCode, schoolId, schoolYear, sessionName, courseCode, educationOrganizationId, id, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Awaits the WithHttpInfo form and unwraps Data, so status and headers are not available
        /// from this form.
        /// </summary>
        public async System.Threading.Tasks.Task<List<RalvoBexCourseOffering>> GetCourseOfferingsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sessionName = null, string courseCode = null, int? educationOrganizationId = null, string id = null, string snapshotIdentifier = null)
        {
            return (await GetCourseOfferingsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, localCourseCode, schoolId, schoolYear, sessionName, courseCode, educationOrganizationId, id, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Queries the collection with paging, change-version and field filters. Every filter is
        /// optional and independent of the others: only non-null ones become query pairs, so a call
        /// with no arguments sends a GET to the collection path with no query string.
        /// </summary>
        public ApiResponse<List<RalvoBexCourseOffering>> GetCourseOfferingsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sessionName = null, string courseCode = null, int? educationOrganizationId = null, string id = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/courseOfferings";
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

            // Example: offset 0, limit 50 and schoolId 10 produce offset=0, limit=50 and
            // schoolId=10 in the order of these statements, and every other filter is left out.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // String filters are checked only for null, so an empty localCourseCode is still
            // passed to ParameterToKeyValuePairs and added.
            if (localCourseCode != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "localCourseCode", localCourseCode)); // query parameter
            if (schoolId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (schoolYear != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolYear", schoolYear)); // query parameter
            if (sessionName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sessionName", sessionName)); // query parameter
            if (courseCode != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "courseCode", courseCode)); // query parameter
            if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            // Here id is a query filter on the collection, while GetCourseOfferingsById puts the
            // id in the path instead.
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // A synchronous GET; the filters travel only in queryParams and headerParams because
            // postBody stays null.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetCourseOfferings", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as a list of offerings; the client does not check whether
            // the returned items match the filters.
            return new ApiResponse<List<RalvoBexCourseOffering>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexCourseOffering>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexCourseOffering>)));
        }

        /// <summary>
        /// Async twin of GetCourseOfferingsWithHttpInfo with the same thirteen optional parameters,
        /// mapped to the same query pairs and header.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexCourseOffering>>> GetCourseOfferingsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sessionName = null, string courseCode = null, int? educationOrganizationId = null, string id = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/courseOfferings";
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
            if (localCourseCode != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "localCourseCode", localCourseCode)); // query parameter
            if (schoolId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (schoolYear != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolYear", schoolYear)); // query parameter
            if (sessionName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sessionName", sessionName)); // query parameter
            if (courseCode != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "courseCode", courseCode)); // query parameter
            if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaits the reply and then applies the same exception check under the name
            // GetCourseOfferings.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetCourseOfferings", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<RalvoBexCourseOffering>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexCourseOffering>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexCourseOffering>)));
        }

        /// <summary>
        /// Fetches one offering and returns only Data, without the status code or headers.
        /// </summary>
        public RalvoBexCourseOffering GetCourseOfferingsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return GetCourseOfferingsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Awaits the async WithHttpInfo form and unwraps the single offering.
        /// </summary>
        public async System.Threading.Tasks.Task<RalvoBexCourseOffering> GetCourseOfferingsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return (await GetCourseOfferingsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Fetches a single offering by resource id. A null id throws ApiException with code 400
        /// before any request is built.
        /// </summary>
        public ApiResponse<RalvoBexCourseOffering> GetCourseOfferingsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CourseOfferingsApi->GetCourseOfferingsById");

            var path = "/ralvobex/courseOfferings/{id}";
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

            // The id goes into the path here, unlike the id query filter of GetCourseOfferings.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match is sent only when given, so the server can answer 304 Not Modified
            // when the stored version still matches. What Data holds then depends on Deserialize
            // and on whether ExceptionFactory throws for that status.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // A synchronous GET on the id path with no body.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetCourseOfferingsById", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as one offering rather than a list, and the cast throws if
            // a different non-null type comes back.
            return new ApiResponse<RalvoBexCourseOffering>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexCourseOffering)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexCourseOffering)));
        }

        /// <summary>
        /// Async twin of GetCourseOfferingsByIdWithHttpInfo. A null id makes the returned task
        /// fault with ApiException 400 instead of throwing at the call.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexCourseOffering>> GetCourseOfferingsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CourseOfferingsApi->GetCourseOfferingsById");

            var path = "/ralvobex/courseOfferings/{id}";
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
                Exception exception = ExceptionFactory("GetCourseOfferingsById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<RalvoBexCourseOffering>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexCourseOffering)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexCourseOffering)));
        }

        /// <summary>
        /// Returns only the key-change records from the WithHttpInfo form.
        /// </summary>
        public List<TrackedChangesRalvoBexCourseOfferingKeyChange> KeyChangesCourseOfferings(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return KeyChangesCourseOfferingsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Awaits the async WithHttpInfo form and unwraps the list of key-change records.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCourseOfferingKeyChange>> KeyChangesCourseOfferingsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await KeyChangesCourseOfferingsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Reads the feed of key changes for offerings. It takes the same paging, change-version
        /// and snapshot parameters as the deletes feed and turns them into query pairs and a header
        /// in the same way.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexCourseOfferingKeyChange>> KeyChangesCourseOfferingsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // Only the path and the result type differ from the deletes feed.
            var path = "/ralvobex/courseOfferings/keyChanges";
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

            // A synchronous GET with no body; the parameters go in the query string and the
            // Snapshot-Identifier header.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesCourseOfferings", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as a list of key-change records for Data.
            return new ApiResponse<List<TrackedChangesRalvoBexCourseOfferingKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexCourseOfferingKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexCourseOfferingKeyChange>)));
        }

        /// <summary>
        /// Async twin of KeyChangesCourseOfferingsWithHttpInfo, awaiting CallApiAsync for the
        /// identical request.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCourseOfferingKeyChange>>> KeyChangesCourseOfferingsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/courseOfferings/keyChanges";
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
                Exception exception = ExceptionFactory("KeyChangesCourseOfferings", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexCourseOfferingKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexCourseOfferingKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexCourseOfferingKeyChange>)));
        }

        /// <summary>
        /// Creates an offering and drops the ApiResponse, so only exceptions report failure.
        /// </summary>
        public void PostcourseOffering(RalvoBexCourseOffering courseOffering)
        {
            PostcourseOfferingWithHttpInfo(courseOffering);
        }

        /// <summary>
        /// Awaits the async create; failures surface when the task is awaited.
        /// </summary>
        public async System.Threading.Tasks.Task PostcourseOfferingAsync(RalvoBexCourseOffering courseOffering)
        {
            await PostcourseOfferingAsyncWithHttpInfo(courseOffering);
        }

        /// <summary>
        /// Creates an offering from the given model. A null model throws ApiException 400 before
        /// anything is serialized or sent.
        /// </summary>
        public ApiResponse<Object> PostcourseOfferingWithHttpInfo(RalvoBexCourseOffering courseOffering)
        {
            if (courseOffering == null)
                throw new ApiException(400, "Missing required parameter 'courseOffering' when calling CourseOfferingsApi->PostcourseOffering");

            var path = "/ralvobex/courseOfferings";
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

            // ApiClient.Serialize turns the model into the request body, which is passed to
            // CallApi as postBody.
            if (courseOffering != null && courseOffering.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(courseOffering); // http body (model) parameter
            else
                postBody = courseOffering; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // A POST to the collection path, sending the serialized body with the JSON content
            // type chosen above.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name PostcourseOffering lets a factory tell this response apart
                // from the one for PutcourseOffering.
                Exception exception = ExceptionFactory("PostcourseOffering", response);
                if (exception != null) throw exception;
            }

            // No body is deserialized, so Data is null and the status code and response headers
            // are all the caller gets back.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async twin of PostcourseOfferingWithHttpInfo. A null model faults the returned task with
        /// ApiException 400, and the request is otherwise awaited on CallApiAsync.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostcourseOfferingAsyncWithHttpInfo(RalvoBexCourseOffering courseOffering)
        {
            if (courseOffering == null)
                throw new ApiException(400, "Missing required parameter 'courseOffering' when calling CourseOfferingsApi->PostcourseOffering");

            var path = "/ralvobex/courseOfferings";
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

            if (courseOffering != null && courseOffering.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(courseOffering); // http body (model) parameter
            else
                postBody = courseOffering; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostcourseOffering", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Replaces an offering and drops the ApiResponse.
        /// </summary>
        public void PutcourseOffering(string id, RalvoBexCourseOffering courseOffering, string ifMatch = null)
        {
            PutcourseOfferingWithHttpInfo(id, courseOffering, ifMatch);
        }

        /// <summary>
        /// Awaits the async replace and drops its result.
        /// </summary>
        public async System.Threading.Tasks.Task PutcourseOfferingAsync(string id, RalvoBexCourseOffering courseOffering, string ifMatch = null)
        {
            await PutcourseOfferingAsyncWithHttpInfo(id, courseOffering, ifMatch);
        }

        /// <summary>
        /// Replaces the offering with the given id. The id is checked before courseOffering, so
        /// when both are null the exception names id. Either one being null throws ApiException 400
        /// and no request is made.
        /// </summary>
        public ApiResponse<Object> PutcourseOfferingWithHttpInfo(string id, RalvoBexCourseOffering courseOffering, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CourseOfferingsApi->PutcourseOffering");
            if (courseOffering == null)
                throw new ApiException(400, "Missing required parameter 'courseOffering' when calling CourseOfferingsApi->PutcourseOffering");

            var path = "/ralvobex/courseOfferings/{id}";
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

            // The id selects the target in the path. The code never reads an id from the model, so
            // the path and the body are sent as given even if they disagree.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (courseOffering != null && courseOffering.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(courseOffering); // http body (model) parameter
            else
                postBody = courseOffering; // byte array
            // If-Match makes the replace conditional on the stored version, as it does for delete;
            // without it the server receives an unconditional PUT.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // A PUT to the id path, carrying the serialized model as the body.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutcourseOffering", response);
                if (exception != null) throw exception;
            }

            // As with POST, only the status code and headers come back, and Data is null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async twin of PutcourseOfferingWithHttpInfo with the same order of null checks. Either
        /// check failing faults the returned task instead of throwing at the call.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutcourseOfferingAsyncWithHttpInfo(string id, RalvoBexCourseOffering courseOffering, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CourseOfferingsApi->PutcourseOffering");
            if (courseOffering == null)
                throw new ApiException(400, "Missing required parameter 'courseOffering' when calling CourseOfferingsApi->PutcourseOffering");

            var path = "/ralvobex/courseOfferings/{id}";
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
            if (courseOffering != null && courseOffering.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(courseOffering); // http body (model) parameter
            else
                postBody = courseOffering; // byte array
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaits the PUT and then applies the PutcourseOffering exception check exactly as the
            // synchronous form does.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutcourseOffering", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
    }
}
