/*
 * Wraps the school endpoints under /ralvobex/schools: paged listing, lookup by id, listings of
 * deleted and key-changed records, and create, replace and delete of a single school. Each plain
 * or Async method calls its WithHttpInfo counterpart, which does the real work. That method checks
 * required arguments, copies the configured default headers, adds path, query and header values,
 * adds a bearer token when one is configured, and hands everything to
 * Configuration.ApiClient.CallApi or CallApiAsync. The raw response then goes to the
 * ExceptionFactory delegate, which can turn it into a thrown exception. Otherwise the status code,
 * response headers and any deserialized body are returned in an ApiResponse. The Configuration
 * object and the exception factory field are the only state shared between calls, so changing
 * either affects every later request made through this instance.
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
    /// Client for the schools endpoints (/ralvobex/schools). Every operation comes in four forms: plain and
    /// WithHttpInfo, each sync and async.
    /// </summary>
    public class SchoolsApi : ISchoolsApi, IApiAccessor
    {
        /// <summary>
        /// Builds a new Configuration that holds only the given base path, so default headers and
        /// access tokens set later through this instance belong to that object alone. The exception
        /// factory is then set to Configuration.DefaultExceptionFactory, which replaces the field's
        /// initial lambda that returns null.
        /// </summary>
        public SchoolsApi(String basePath)
        {
            this.Configuration = new Configuration { BasePath = basePath };
            // Assigned through the property setter, which does no checking. Whatever delegate
            // DefaultExceptionFactory holds becomes the one each operation consults after its
            // response arrives.
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// With no argument, or with an explicit null, this falls back to Configuration.Default.
        /// The instance stores a reference to the object it receives, not a copy. Default headers
        /// or tokens changed through this API object are therefore seen by every other holder of
        /// the same Configuration, and the reverse is also true.
        /// </summary>
        public SchoolsApi(Configuration configuration = null)
        {
            this.Configuration = configuration ?? RalvoBex.MN.Sdk.Client.Configuration.Default;
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Reads the address from Configuration.ApiClient.RestClient.BaseUrl rather than from
        /// Configuration.BasePath. The result therefore reflects the ApiClient currently attached
        /// to the configuration. Member access on a null ApiClient, RestClient or BaseUrl throws
        /// NullReferenceException.
        /// </summary>
        public String GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Each operation reads this property several times while it builds one request: once for
        /// the default headers, twice for ApiClient and once for the token. If it is replaced while
        /// a call is building its request, that request can mix values from the old and new
        /// objects.
        /// </summary>
        public Configuration Configuration { get; set; }

        /// <summary>
        /// The initial value is a lambda that always returns null, so no response would ever become
        /// an exception. Both constructors overwrite it with DefaultExceptionFactory before any
        /// operation can run.
        /// </summary>
        private RalvoBex.MN.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// The delegate receives the operation name and the raw IRestResponse. It returns either an
        /// exception for the operation to throw or null to let the call return normally. Setting
        /// the property to null makes every operation skip the check entirely.
        /// </summary>
        public RalvoBex.MN.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // An invocation list longer than one means several delegates were combined, for
                // example with +=. Only one returned exception can be used, so the getter throws
                // instead. Operations read this property after the response has arrived. A
                // multicast value therefore makes each request fail with InvalidOperationException
                // only after it has already been sent.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                return _exceptionFactory;
            }
            // A multicast delegate is accepted here without complaint and is only rejected later,
            // when an operation reads the property.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Wraps Configuration.DefaultHeader in a ReadOnlyDictionary, which does not copy the
        /// entries. Callers can read the defaults through the returned object but cannot change
        /// them there; AddDefaultHeader is the way to change them.
        /// </summary>
        public IDictionary<String, String> DefaultHeader()
        {
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Passes straight to the Configuration, so the header joins the defaults that every later
        /// operation copies into its request. This includes operations of any other API object that
        /// shares this Configuration.
        /// </summary>
        public void AddDefaultHeader(string key, string value)
        {
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Sends the DELETE and throws away the returned ApiResponse. The caller learns of failure
        /// only through the ApiException for a null id or an exception produced by
        /// ExceptionFactory.
        /// </summary>
        public void DeleteschoolById(string id, string ifMatch = null)
        {
            DeleteschoolByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Async form of the plain delete. Awaiting it raises the same ApiException or factory
        /// exception that the synchronous form throws.
        /// </summary>
        public async System.Threading.Tasks.Task DeleteschoolByIdAsync(string id, string ifMatch = null)
        {
            await DeleteschoolByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Sends DELETE to /ralvobex/schools/{id}. A null id is rejected on the client with an
        /// ApiException carrying 400, before any header is built or any request sent. An empty
        /// string passes this check and goes on to ParameterToString like any other value.
        /// </summary>
        public ApiResponse<Object> DeleteschoolByIdWithHttpInfo(string id, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SchoolsApi->DeleteschoolById");

            // The {id} placeholder corresponds to the "id" key added to pathParams below. The
            // template and its values are passed to the ApiClient separately.
            var path = "/ralvobex/schools/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copies the configured default headers into a new Dictionary, so the Accept, If-Match
            // and Authorization entries added below stay local to this request. The copy uses the
            // default case-sensitive string comparer. A default header named "accept" and the
            // added "Accept" would therefore both be present.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // Both selections are offered only application/json. The chosen content type is passed
            // to CallApi even though this DELETE sends no body, because postBody stays null.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            // Add throws ArgumentException if the copied defaults already hold a key named exactly
            // "Accept". In that case the call fails before any request is sent. A null selection
            // leaves the header out.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only when ifMatch is non-null. Like Accept, it is added with Add,
            // so a default header with the identical name makes this line throw.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The Authorization header set just above uses the indexer, so a non-empty token
            // overrides any Authorization default; token "abc" becomes "Bearer abc". With a null
            // or empty token, a default Authorization header, if any, is sent unchanged. CallApi
            // receives all collections, the DELETE method and the selected content type.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            // The HttpStatusCode enum is cast to its numeric value; NotFound becomes 404, for
            // example. Any status the factory does not turn into an exception ends up unchanged in
            // the returned ApiResponse.
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name lets one factory treat operations differently. A returned
                // exception is thrown only after the response has arrived, so the request itself
                // has already been made.
                Exception exception = ExceptionFactory("DeleteschoolById", response);
                if (exception != null) throw exception;
            }

            // Nothing is deserialized for this DELETE, so Data is null. Response headers become a
            // dictionary keyed by name. ToDictionary throws ArgumentException if the response
            // carries two headers with the same name.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Builds the request exactly as DeleteschoolByIdWithHttpInfo does; only the awaited
        /// CallApiAsync differs. Any change to request building has to be made in both methods, or
        /// the sync and async forms will send different requests.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteschoolByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            // Because this is an async method, the exception is stored in the returned Task rather
            // than thrown at the moment of the call. The caller sees it when the Task is awaited.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SchoolsApi->DeleteschoolById");

            var path = "/ralvobex/schools/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copied per call just like the synchronous form, so concurrent async calls never
            // share one header dictionary, even though they share the same Configuration.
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

            // The ExceptionFactory check and header conversion below run only after the awaited
            // call completes. No ConfigureAwait is applied, so they resume on the caller's
            // captured context if there is one.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteschoolById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Returns only the deserialized list from DeletesSchoolsWithHttpInfo and drops the status
        /// and headers. Use the WithHttpInfo form when response headers are needed.
        /// </summary>
        public List<TrackedChangesRalvoBexSchoolDelete> DeletesSchools(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return DeletesSchoolsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Awaits the async WithHttpInfo form and unwraps Data. The parentheses make the await
        /// complete before .Data is read from the ApiResponse.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSchoolDelete>> DeletesSchoolsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await DeletesSchoolsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Sends GET to /ralvobex/schools/deletes. No argument is required and none is validated
        /// here. Each value is added only when it is non-null, so an offset of 0 is still sent,
        /// while an omitted offset adds nothing to the query.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexSchoolDelete>> DeletesSchoolsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/schools/deletes";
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

            // Query pairs are appended in this fixed order. With offset 0 and limit 25 set, the
            // offset pairs come before the limit pairs, and minChangeVersion, maxChangeVersion and
            // totalCount follow only if given. Each call adds whatever pairs
            // ParameterToKeyValuePairs returns for that name and value.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // snapshotIdentifier is sent as the Snapshot-Identifier request header, not as a query
            // pair. It is added with Add, so a default header with that exact name throws
            // ArgumentException.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Issued as GET with postBody null; the Authorization header set above is included
            // only when a token is configured.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesSchools", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as a list of TrackedChangesRalvoBexSchoolDelete and cast. A
            // null result from Deserialize passes the cast and becomes Data. A result of any other
            // type raises InvalidCastException.
            return new ApiResponse<List<TrackedChangesRalvoBexSchoolDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexSchoolDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexSchoolDelete>)));
        }

        /// <summary>
        /// Async mirror of DeletesSchoolsWithHttpInfo with the same optional parameters, the same
        /// query order and the same Snapshot-Identifier header handling.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSchoolDelete>>> DeletesSchoolsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/schools/deletes";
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

            // The null tests match the synchronous version, so passing 0 or false here still sends
            // the pair, just as it does there.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited, so the calling thread is released while the GET is in flight. The rest of
            // the method is unchanged from the synchronous form.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The same operation name as the synchronous form is passed, so a factory cannot
                // tell whether the sync or async path made the request.
                Exception exception = ExceptionFactory("DeletesSchools", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexSchoolDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexSchoolDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexSchoolDelete>)));
        }

        /// <summary>
        /// Plain form of the collection query. Its ten optional arguments pass straight through to
        /// GetSchoolsWithHttpInfo, and the list it returns is that response's Data.
        /// </summary>
        public List<RalvoBexSchool> GetSchools(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? schoolId = null, int? localEducationAgencyId = null, string titleIPartASchoolDesignationDescriptor = null, string id = null, string snapshotIdentifier = null)
        {
            return GetSchoolsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, schoolId, localEducationAgencyId, titleIPartASchoolDesignationDescriptor, id, snapshotIdentifier).Data;
        }

        public async System.Threading.Tasks.Task<List<RalvoBexSchool>> GetSchoolsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? schoolId = null, int? localEducationAgencyId = null, string titleIPartASchoolDesignationDescriptor = null, string id = null, string snapshotIdentifier = null)
        {
            return (await GetSchoolsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, schoolId, localEducationAgencyId, titleIPartASchoolDesignationDescriptor, id, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Sends GET to /ralvobex/schools with paging, a change-version range and field filters.
        /// Unlike GetSchoolsById, id here is an ordinary optional query filter. A null id is
        /// allowed and simply left out.
        /// </summary>
        public ApiResponse<List<RalvoBexSchool>> GetSchoolsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? schoolId = null, int? localEducationAgencyId = null, string titleIPartASchoolDesignationDescriptor = null, string id = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/schools";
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

            // Paging and filter values share one query list, and each is added only if non-null.
            // Calling with every argument null sends a bare GET, with only the default, Accept and
            // token headers attached.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Filters use the same null test as paging. A schoolId of 0 is therefore sent as a
            // filter rather than ignored.
            if (schoolId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (localEducationAgencyId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "localEducationAgencyId", localEducationAgencyId)); // query parameter
            // The descriptor is a string filter. An empty string is non-null and is still added to
            // the query; only null leaves it out.
            if (titleIPartASchoolDesignationDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "titleIPartASchoolDesignationDescriptor", titleIPartASchoolDesignationDescriptor)); // query parameter
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // The snapshot identifier goes into the headers, apart from the query filters above,
            // and is omitted when null.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetSchools", response);
                if (exception != null) throw exception;
            }

            // Deserialized as a list of RalvoBexSchool. As with the other list calls, a null
            // result becomes Data, and a result of another type fails the cast.
            return new ApiResponse<List<RalvoBexSchool>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexSchool>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexSchool>)));
        }

        /// <summary>
        /// Async mirror of GetSchoolsWithHttpInfo, with identical query building in the same order.
        /// Both methods must be kept in step when filters are added or renamed.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSchool>>> GetSchoolsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? schoolId = null, int? localEducationAgencyId = null, string titleIPartASchoolDesignationDescriptor = null, string id = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/schools";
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
            if (schoolId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (localEducationAgencyId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "localEducationAgencyId", localEducationAgencyId)); // query parameter
            if (titleIPartASchoolDesignationDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "titleIPartASchoolDesignationDescriptor", titleIPartASchoolDesignationDescriptor)); // query parameter
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetSchools", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<RalvoBexSchool>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexSchool>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexSchool>)));
        }

        /// <summary>
        /// Returns only Data. The status code, including whatever status a request with
        /// If-None-Match produces, is visible only through GetSchoolsByIdWithHttpInfo.
        /// </summary>
        public RalvoBexSchool GetSchoolsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return GetSchoolsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Awaits GetSchoolsByIdAsyncWithHttpInfo and returns its Data. A null id faults the
        /// returned Task with the client-side ApiException.
        /// </summary>
        public async System.Threading.Tasks.Task<RalvoBexSchool> GetSchoolsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return (await GetSchoolsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Sends GET to /ralvobex/schools/{id}. The id is required and checked for null before any
        /// request is made. ifNoneMatch and snapshotIdentifier are optional request headers.
        /// </summary>
        public ApiResponse<RalvoBexSchool> GetSchoolsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SchoolsApi->GetSchoolsById");

            var path = "/ralvobex/schools/{id}";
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

            // The id fills the path template rather than the query, which differs from the id
            // filter accepted by GetSchools.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Both optional headers use Add. Either one clashing with an identically named default
            // header throws ArgumentException before the request is sent, and a null value is left
            // out entirely.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetSchoolsById", response);
                if (exception != null) throw exception;
            }

            // A single RalvoBexSchool is deserialized here, not a list, and the cast lets a null
            // result through as Data.
            return new ApiResponse<RalvoBexSchool>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexSchool)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexSchool)));
        }

        /// <summary>
        /// Async mirror of GetSchoolsByIdWithHttpInfo. The null-id ApiException is delivered
        /// through the returned Task, not thrown when the method is called.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexSchool>> GetSchoolsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SchoolsApi->GetSchoolsById");

            var path = "/ralvobex/schools/{id}";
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
            // Same header handling as the synchronous form: If-None-Match and Snapshot-Identifier
            // are each added only when non-null.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetSchoolsById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<RalvoBexSchool>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexSchool)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexSchool)));
        }

        /// <summary>
        /// Returns only the deserialized key-change list; status and headers are dropped.
        /// </summary>
        public List<TrackedChangesRalvoBexSchoolKeyChange> KeyChangesSchools(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return KeyChangesSchoolsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSchoolKeyChange>> KeyChangesSchoolsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await KeyChangesSchoolsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Uses the same parameter set and handling as DeletesSchoolsWithHttpInfo, but sends the
        /// request to /keyChanges and deserializes each item as
        /// TrackedChangesRalvoBexSchoolKeyChange. Both endpoints accept the same minChangeVersion
        /// and maxChangeVersion pair.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexSchoolKeyChange>> KeyChangesSchoolsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/schools/keyChanges";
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

            // Built in the same order and with the same null-only tests as the deletes query. A
            // limit of 0 is sent, not skipped.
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
                Exception exception = ExceptionFactory("KeyChangesSchools", response);
                if (exception != null) throw exception;
            }

            // The key-change list is cast after deserialization. A body that deserializes to null
            // gives Data null, not an empty list.
            return new ApiResponse<List<TrackedChangesRalvoBexSchoolKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexSchoolKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexSchoolKeyChange>)));
        }

        /// <summary>
        /// Async mirror of KeyChangesSchoolsWithHttpInfo, with identical query and header
        /// construction.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSchoolKeyChange>>> KeyChangesSchoolsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/schools/keyChanges";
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

            // Awaited GET to /keyChanges; the operation name "KeyChangesSchools" is passed to the
            // factory after it completes.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesSchools", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexSchoolKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexSchoolKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexSchoolKeyChange>)));
        }

        /// <summary>
        /// Creates a school with POST and throws away the ApiResponse. Errors reach the caller only
        /// as exceptions.
        /// </summary>
        public void Postschool(RalvoBexSchool school)
        {
            PostschoolWithHttpInfo(school);
        }

        /// <summary>
        /// Async create. The Task completes without a value once the POST response has passed the
        /// factory check.
        /// </summary>
        public async System.Threading.Tasks.Task PostschoolAsync(RalvoBexSchool school)
        {
            await PostschoolAsyncWithHttpInfo(school);
        }

        /// <summary>
        /// POSTs the serialized school to /ralvobex/schools. A null school is rejected with a
        /// client-side ApiException carrying 400 before any header work; no id is involved in this
        /// call.
        /// </summary>
        public ApiResponse<Object> PostschoolWithHttpInfo(RalvoBexSchool school)
        {
            if (school == null)
                throw new ApiException(400, "Missing required parameter 'school' when calling SchoolsApi->Postschool");

            var path = "/ralvobex/schools";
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

            // The school is turned into the request body by ApiClient.Serialize. That serialized
            // value, not the model object itself, is what CallApi receives as postBody.
            if (school != null && school.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(school); // http body (model) parameter
            else
                postBody = school; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The application/json content type chosen above is sent along with the serialized
            // body in this POST.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("Postschool", response);
                if (exception != null) throw exception;
            }

            // Data is null: nothing in the POST response body is deserialized, so callers see only
            // the status code and headers.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async mirror of PostschoolWithHttpInfo. The null-school check runs before the first
        /// await and faults the returned Task.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostschoolAsyncWithHttpInfo(RalvoBexSchool school)
        {
            if (school == null)
                throw new ApiException(400, "Missing required parameter 'school' when calling SchoolsApi->Postschool");

            var path = "/ralvobex/schools";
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

            // Serialization happens before the request is sent. An exception raised by Serialize
            // therefore surfaces before any network call.
            if (school != null && school.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(school); // http body (model) parameter
            else
                postBody = school; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited POST carrying the serialized body; the same factory check follows as in the
            // synchronous form.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("Postschool", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Replaces the school with the given id and throws away the ApiResponse.
        /// </summary>
        public void Putschool(string id, RalvoBexSchool school, string ifMatch = null)
        {
            PutschoolWithHttpInfo(id, school, ifMatch);
        }

        /// <summary>
        /// Async replace. Both required arguments are checked before any await.
        /// </summary>
        public async System.Threading.Tasks.Task PutschoolAsync(string id, RalvoBexSchool school, string ifMatch = null)
        {
            await PutschoolAsyncWithHttpInfo(id, school, ifMatch);
        }

        /// <summary>
        /// Sends PUT to /ralvobex/schools/{id}. The id is checked before the school, so when both
        /// are null the exception message names id.
        /// </summary>
        public ApiResponse<Object> PutschoolWithHttpInfo(string id, RalvoBexSchool school, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SchoolsApi->Putschool");
            if (school == null)
                throw new ApiException(400, "Missing required parameter 'school' when calling SchoolsApi->Putschool");

            var path = "/ralvobex/schools/{id}";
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

            // The id is placed in the path only. Nothing here compares it with any identifier
            // inside the school body; both are sent as given.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The body is serialized the same way as for Postschool, after the path value is
            // recorded and before If-Match is considered.
            if (school != null && school.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(school); // http body (model) parameter
            else
                postBody = school; // byte array
            // If-Match is optional. When given, it is added with Add, so a default header of the
            // same exact name throws ArgumentException before the PUT is sent.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // PUT with the serialized body, the path id and any headers collected above.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("Putschool", response);
                if (exception != null) throw exception;
            }

            // As with POST and DELETE, Data is null and only the status code and headers are
            // returned.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async mirror of PutschoolWithHttpInfo. The two ApiException checks fault the returned
        /// Task instead of throwing at the call.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutschoolAsyncWithHttpInfo(string id, RalvoBexSchool school, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SchoolsApi->Putschool");
            if (school == null)
                throw new ApiException(400, "Missing required parameter 'school' when calling SchoolsApi->Putschool");

            var path = "/ralvobex/schools/{id}";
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
            if (school != null && school.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(school); // http body (model) parameter
            else
                postBody = school; // byte array
            // Same optional If-Match handling as the synchronous form, added after the body has
            // been prepared.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited PUT. After it completes, the factory receives the operation name
            // "Putschool", the same name the synchronous form passes.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("Putschool", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
    }
}
