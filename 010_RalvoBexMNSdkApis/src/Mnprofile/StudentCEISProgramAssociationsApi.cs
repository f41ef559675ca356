/*
 * Wraps the /MN/studentCEISProgramAssociations HTTP resource: paged and filtered list reads, the
 * deletes and keyChanges change feeds, fetch by id, create, replace and delete by id. Each
 * WithHttpInfo method gathers path, query, header and body values into local collections and
 * passes them to Configuration.ApiClient. It then lets ExceptionFactory turn the response into an
 * exception; otherwise it wraps status, headers and the deserialized body in an ApiResponse. The
 * plain forms call that method and keep only Data, or nothing. Base URL, default headers and the
 * access token all come from Configuration, which every call reads at call time.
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
    /// Client for the studentCEISProgramAssociations endpoints (/MN/studentCEISProgramAssociations). Every operation comes in four forms: plain and
    /// WithHttpInfo, each sync and async.
    /// </summary>
    public class StudentCEISProgramAssociationsApi : IStudentCEISProgramAssociationsApi, IApiAccessor
    {
        /// <summary>
        /// Builds a new Configuration just for this instance, so headers and tokens set through it
        /// later are not seen by other API objects. Both constructors replace the field
        /// initializer's null-returning lambda with Configuration.DefaultExceptionFactory, so that
        /// factory maps responses to exceptions unless a caller assigns another.
        /// </summary>
        public StudentCEISProgramAssociationsApi(String basePath)
        {
            this.Configuration = new Configuration { BasePath = basePath };
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// A null or omitted argument falls back to Configuration.Default. AddDefaultHeader and the
        /// AccessToken are then read from and written to that object, so every other holder of the
        /// same object sees the same headers and token.
        /// </summary>
        public StudentCEISProgramAssociationsApi(Configuration configuration = null)
        {
            this.Configuration = configuration ?? RalvoBex.MN.Sdk.Client.Configuration.Default;
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Reads the URL from the RestClient inside ApiClient rather than from a base path
        /// property, so it reports the URL the client itself holds.
        /// </summary>
        public String GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Every request method reads this property several times: for the DefaultHeader copy, the
        /// ApiClient and the AccessToken. Assigning a different Configuration therefore changes
        /// later calls. If it is null, each method throws NullReferenceException on its first use
        /// of it, before any request is sent.
        /// </summary>
        public Configuration Configuration { get; set; }

        /// <summary>
        /// The initial lambda returns null for every response, which would mean no call ever
        /// throws. Both constructors overwrite it, so it only matters if a subclass or reflection
        /// skips them.
        /// </summary>
        private RalvoBex.MN.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        public RalvoBex.MN.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // Invoking a delegate built with += returns only the last handler's result, so the
                // getter refuses combined delegates outright. The getter is read after CallApi
                // returns, so with a multicast value every request is still sent and then
                // InvalidOperationException is thrown in place of the result.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                return _exceptionFactory;
            }
            // Any value is accepted, including null. With null the request methods skip error
            // mapping entirely and return an ApiResponse for any status, with Data deserialized
            // from whatever body came back.
            set { _exceptionFactory = value; }
        }

        public IDictionary<String, String> DefaultHeader()
        {
            // ReadOnlyDictionary wraps the live Configuration.DefaultHeader without copying it.
            // Later AddDefaultHeader calls show through this view, but callers cannot add or
            // remove entries through it.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        public void AddDefaultHeader(string key, string value)
        {
            // Writes into the Configuration, not into this object. Each request copies
            // DefaultHeader into its own headerParams, so the new header goes out on every later
            // request from any API object sharing this Configuration.
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Keeps only Data from the WithHttpInfo result and drops status and headers. A failed call
        /// reaches the caller only as the exception ExceptionFactory produced. With no such
        /// exception, the caller gets whatever Deserialize returned for that body.
        /// </summary>
        public List<TrackedChangesMnStudentCEISProgramAssociationDelete> DeletesStudentCEISProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return DeletesStudentCEISProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Same as the synchronous form, but awaits the async WithHttpInfo and then unwraps Data.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesMnStudentCEISProgramAssociationDelete>> DeletesStudentCEISProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await DeletesStudentCEISProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        public RalvoBex.MN.Sdk.Client.ApiResponse<List<TrackedChangesMnStudentCEISProgramAssociationDelete>> DeletesStudentCEISProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // Change feed of deleted records. The call sends no body and no path parameters; the
            // window is chosen by query values alone.
            var path = "/MN/studentCEISProgramAssociations/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A copy of the default headers, so the Accept, Snapshot-Identifier and Authorization
            // entries added below stay local to this request and never leak back into
            // Configuration.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // No body is sent on this GET, but the content type is still chosen and handed to
            // CallApi alongside the other values.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            // Accept is added only when SelectHeaderAccept returns a value. Dictionary.Add throws
            // ArgumentException if the copied defaults already hold an Accept key, and the request
            // is then never sent.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Only non-null values are sent; a null leaves the parameter out of the URL entirely.
            // Zero is not null: offset 0 with limit 25 adds two entries, offset then limit, in the
            // order of these lines.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The two change-version bounds are checked separately, so either may be sent alone,
            // for example only minChangeVersion 1000 to read from that point on with no upper
            // bound.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot identifier travels as a header rather than in the query. Add throws
            // ArgumentException if the defaults already contain Snapshot-Identifier.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // CallApi returns object, and the cast assumes a RestSharp IRestResponse. The
            // headerParams built above, with Authorization set only when AccessToken is non-empty,
            // are what goes out; an empty token leaves any default Authorization header as it was.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            // The enum's numeric value is kept, so HttpStatusCode.OK becomes 200 and NotFound
            // becomes 404.
            int statusCode = (int)response.StatusCode;

            // There is no status check in this method; ExceptionFactory alone decides what counts
            // as failure. The check sits before deserialization, so an error response is never
            // deserialized when the factory throws.
            if (ExceptionFactory != null)
            {
                // The operation name lets the factory build messages naming the call. The async
                // copy passes the same name, so errors from both forms look alike.
                Exception exception = ExceptionFactory("DeletesStudentCEISProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // ToDictionary throws ArgumentException if the response carries two headers with the
            // same name. Each value is reduced to its ToString form, and the deserialized object
            // is cast to the list type requested.
            return new ApiResponse<List<TrackedChangesMnStudentCEISProgramAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesMnStudentCEISProgramAssociationDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesMnStudentCEISProgramAssociationDelete>)));
        }

        /// <summary>
        /// Line for line the same as the synchronous method except for awaiting CallApiAsync. Any
        /// change to parameters or headers has to be made in both.
        /// </summary>
        public async System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<List<TrackedChangesMnStudentCEISProgramAssociationDelete>>> DeletesStudentCEISProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/MN/studentCEISProgramAssociations/deletes";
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

            // Everything after this await runs once the response has arrived. The ExceptionFactory
            // getter is read only then, so the multicast check also comes after the request.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesStudentCEISProgramAssociations", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesMnStudentCEISProgramAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesMnStudentCEISProgramAssociationDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesMnStudentCEISProgramAssociationDelete>)));
        }

        /// <summary>
        /// Discards the whole ApiResponse: success is silent, and failure shows up only as an
        /// ExceptionFactory exception.
        /// </summary>
        public void DeletestudentCEISProgramAssociationById(string id, string ifMatch = null)
        {
            DeletestudentCEISProgramAssociationByIdWithHttpInfo(id, ifMatch);
        }

        public async System.Threading.Tasks.Task DeletestudentCEISProgramAssociationByIdAsync(string id, string ifMatch = null)
        {
            await DeletestudentCEISProgramAssociationByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Sends DELETE to the item path and returns an ApiResponse whose Data is always null; only
        /// status and headers are kept.
        /// </summary>
        public RalvoBex.MN.Sdk.Client.ApiResponse<System.Object> DeletestudentCEISProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // Rejected locally with an ApiException carrying 400, before any header work or
            // request. An empty string is not null and is passed on as the id.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentCEISProgramAssociationsApi->DeletestudentCEISProgramAssociationById");

            var path = "/MN/studentCEISProgramAssociations/{id}";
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

            // Supplies the value for the {id} placeholder in path. ParameterToString turns the id
            // into the text CallApi uses for that segment.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match makes the DELETE conditional under HTTP: the server should refuse it when
            // the stored entity tag differs from this value. A null ifMatch sends the delete
            // unconditionally.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // DELETE is sent with an empty query list and no body; id and If-Match are the only
            // per-call inputs.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletestudentCEISProgramAssociationById", response);
                if (exception != null) throw exception;
            }

            // The body of a delete response is never read; Data is null on every path that
            // returns.
            return new ApiResponse<System.Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async twin of the synchronous by-id delete: same null check, same headers, and
        /// CallApiAsync is awaited.
        /// </summary>
        public async System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<System.Object>> DeletestudentCEISProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentCEISProgramAssociationsApi->DeletestudentCEISProgramAssociationById");

            var path = "/MN/studentCEISProgramAssociations/{id}";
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

            // After the await, error mapping and the returned ApiResponse follow the same steps as
            // the synchronous delete.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletestudentCEISProgramAssociationById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<System.Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Returns only the deserialized list. Every filter is optional, so a call with no
        /// arguments asks for the collection with whatever paging the server applies by default.
        /// </summary>
        public List<MnStudentCEISProgramAssociation> GetStudentCEISProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, System.DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null)
        {
            return GetStudentCEISProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, beginDate, educationOrganizationId, programEducationOrganizationId, programName, programTypeDescriptor, studentUniqueId, snapshotIdentifier).Data;
        }

        public async System.Threading.Tasks.Task<List<MnStudentCEISProgramAssociation>> GetStudentCEISProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, System.DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null)
        {
            return (await GetStudentCEISProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, beginDate, educationOrganizationId, programEducationOrganizationId, programName, programTypeDescriptor, studentUniqueId, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Builds the same kind of GET as the change feeds, but on the collection path, with six
        /// extra filters on the association's fields.
        /// </summary>
        public RalvoBex.MN.Sdk.Client.ApiResponse<List<MnStudentCEISProgramAssociation>> GetStudentCEISProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, System.DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null)
        {

            var path = "/MN/studentCEISProgramAssociations";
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

            // Trace for offset 0, limit 25, studentUniqueId "S1": three entries are added, offset,
            // limit and then studentUniqueId, while the other nine nulls add nothing.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The text form of beginDate in the query string is decided by
            // ApiClient.ParameterToKeyValuePairs; this method only decides whether it is sent.
            if (beginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (programEducationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programEducationOrganizationId", programEducationOrganizationId)); // query parameter
            if (programName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programName", programName)); // query parameter
            if (programTypeDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programTypeDescriptor", programTypeDescriptor)); // query parameter
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            // Same Snapshot-Identifier header rule as the change feeds; Add throws if the defaults
            // already carry that name.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // GET on the collection path; pathParams is empty here, so nothing in path is
            // replaced.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentCEISProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // Deserialized as a list of MnStudentCEISProgramAssociation; the cast expects
            // Deserialize to return exactly that type for the given Type argument.
            return new ApiResponse<List<MnStudentCEISProgramAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<MnStudentCEISProgramAssociation>)this.Configuration.ApiClient.Deserialize(response, typeof(List<MnStudentCEISProgramAssociation>)));
        }

        /// <summary>
        /// Async twin of the filtered list read; its twelve parameters must stay in step with the
        /// synchronous version and with the plain wrappers that forward them by position.
        /// </summary>
        public async System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<List<MnStudentCEISProgramAssociation>>> GetStudentCEISProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, System.DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null)
        {

            var path = "/MN/studentCEISProgramAssociations";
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
            // Like the synchronous version, a null beginDate is left out, while any non-null
            // DateTime, including DateTime.MinValue, is sent.
            if (beginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (programEducationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programEducationOrganizationId", programEducationOrganizationId)); // query parameter
            if (programName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programName", programName)); // query parameter
            if (programTypeDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programTypeDescriptor", programTypeDescriptor)); // query parameter
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited call; the query list built above is used unchanged.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentCEISProgramAssociations", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<MnStudentCEISProgramAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<MnStudentCEISProgramAssociation>)this.Configuration.ApiClient.Deserialize(response, typeof(List<MnStudentCEISProgramAssociation>)));
        }

        /// <summary>
        /// Returns the single deserialized record and drops status and headers.
        /// </summary>
        public MnStudentCEISProgramAssociation GetStudentCEISProgramAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return GetStudentCEISProgramAssociationsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier).Data;
        }

        public async System.Threading.Tasks.Task<MnStudentCEISProgramAssociation> GetStudentCEISProgramAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return (await GetStudentCEISProgramAssociationsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier)).Data;
        }

        public RalvoBex.MN.Sdk.Client.ApiResponse<MnStudentCEISProgramAssociation> GetStudentCEISProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // A null id fails here with ApiException 400 before any request; the same message text
            // is used by the async form.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentCEISProgramAssociationsApi->GetStudentCEISProgramAssociationsById");

            var path = "/MN/studentCEISProgramAssociations/{id}";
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
            // If-None-Match lets a server answer 304 Not Modified with no body when its entity tag
            // matches. That status reaches ExceptionFactory like any other, and if nothing is
            // thrown, Data is whatever Deserialize makes of the empty body.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Both conditional and snapshot headers can be sent together, and each is added only
            // when non-null.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentCEISProgramAssociationsById", response);
                if (exception != null) throw exception;
            }

            // Deserialized as one MnStudentCEISProgramAssociation rather than a list, since the
            // path names a single item.
            return new ApiResponse<MnStudentCEISProgramAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (MnStudentCEISProgramAssociation)this.Configuration.ApiClient.Deserialize(response, typeof(MnStudentCEISProgramAssociation)));
        }

        /// <summary>
        /// Async twin of the by-id read; keep the two header additions and the null check identical
        /// in both.
        /// </summary>
        public async System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<MnStudentCEISProgramAssociation>> GetStudentCEISProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentCEISProgramAssociationsApi->GetStudentCEISProgramAssociationsById");

            var path = "/MN/studentCEISProgramAssociations/{id}";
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

            // Awaits the same GET; the id placeholder and headers are already filled before this
            // point.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentCEISProgramAssociationsById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<MnStudentCEISProgramAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (MnStudentCEISProgramAssociation)this.Configuration.ApiClient.Deserialize(response, typeof(MnStudentCEISProgramAssociation)));
        }

        /// <summary>
        /// Key-change feed: same paging and change-version parameters as the deletes feed, but the
        /// result type is the key-change list.
        /// </summary>
        public List<TrackedChangesMnStudentCEISProgramAssociationKeyChange> KeyChangesStudentCEISProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return KeyChangesStudentCEISProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        public async System.Threading.Tasks.Task<List<TrackedChangesMnStudentCEISProgramAssociationKeyChange>> KeyChangesStudentCEISProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await KeyChangesStudentCEISProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        public RalvoBex.MN.Sdk.Client.ApiResponse<List<TrackedChangesMnStudentCEISProgramAssociationKeyChange>> KeyChangesStudentCEISProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // Only the path segment and the result type set this method apart from the deletes
            // feed.
            var path = "/MN/studentCEISProgramAssociations/keyChanges";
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

            // GET on the keyChanges path; postBody stays null.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesStudentCEISProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // ToDictionary still throws on repeated header names here, just as it does for the
            // other operations.
            return new ApiResponse<List<TrackedChangesMnStudentCEISProgramAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesMnStudentCEISProgramAssociationKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesMnStudentCEISProgramAssociationKeyChange>)));
        }

        /// <summary>
        /// Async twin of the key-change feed; same parameters, same ExceptionFactory name.
        /// </summary>
        public async System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<List<TrackedChangesMnStudentCEISProgramAssociationKeyChange>>> KeyChangesStudentCEISProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/MN/studentCEISProgramAssociations/keyChanges";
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

            // Awaited GET; after it the flow matches the synchronous key-change method.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesStudentCEISProgramAssociations", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesMnStudentCEISProgramAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesMnStudentCEISProgramAssociationKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesMnStudentCEISProgramAssociationKeyChange>)));
        }

        /// <summary>
        /// Creates a record; nothing the server sends back is returned, so callers who need status
        /// or headers must use the WithHttpInfo form.
        /// </summary>
        public void PoststudentCEISProgramAssociation(MnStudentCEISProgramAssociation studentCEISProgramAssociation)
        {
            PoststudentCEISProgramAssociationWithHttpInfo(studentCEISProgramAssociation);
        }

        public async System.Threading.Tasks.Task PoststudentCEISProgramAssociationAsync(MnStudentCEISProgramAssociation studentCEISProgramAssociation)
        {
            await PoststudentCEISProgramAssociationAsyncWithHttpInfo(studentCEISProgramAssociation);
        }

        public RalvoBex.MN.Sdk.Client.ApiResponse<System.Object> PoststudentCEISProgramAssociationWithHttpInfo(MnStudentCEISProgramAssociation studentCEISProgramAssociation)
        {
            // A null model is refused locally with ApiException 400, so no POST with an empty body
            // is ever sent from here.
            if (studentCEISProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentCEISProgramAssociation' when calling StudentCEISProgramAssociationsApi->PoststudentCEISProgramAssociation");

            var path = "/MN/studentCEISProgramAssociations";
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

            // The model is passed through ApiClient.Serialize and that result becomes the request
            // body. The content type chosen above is sent along with it.
            if (studentCEISProgramAssociation != null && studentCEISProgramAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentCEISProgramAssociation); // http body (model) parameter
            else
                postBody = studentCEISProgramAssociation; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // POST on the collection path with no id, so the record to create is described only by
            // the serialized body.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PoststudentCEISProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // Data is always null; anything the server reports about the new record is available
            // only through the returned status and headers.
            return new ApiResponse<System.Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async twin of the create call; same null check and serialization before the awaited
        /// POST.
        /// </summary>
        public async System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<System.Object>> PoststudentCEISProgramAssociationAsyncWithHttpInfo(MnStudentCEISProgramAssociation studentCEISProgramAssociation)
        {
            if (studentCEISProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentCEISProgramAssociation' when calling StudentCEISProgramAssociationsApi->PoststudentCEISProgramAssociation");

            var path = "/MN/studentCEISProgramAssociations";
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

            if (studentCEISProgramAssociation != null && studentCEISProgramAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentCEISProgramAssociation); // http body (model) parameter
            else
                postBody = studentCEISProgramAssociation; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited POST; the body was already serialized before the call.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PoststudentCEISProgramAssociation", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<System.Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Replaces the record at id; like the other void wrappers, it discards the response and
        /// surfaces failures only as exceptions.
        /// </summary>
        public void PutstudentCEISProgramAssociation(string id, MnStudentCEISProgramAssociation studentCEISProgramAssociation, string ifMatch = null)
        {
            PutstudentCEISProgramAssociationWithHttpInfo(id, studentCEISProgramAssociation, ifMatch);
        }

        public async System.Threading.Tasks.Task PutstudentCEISProgramAssociationAsync(string id, MnStudentCEISProgramAssociation studentCEISProgramAssociation, string ifMatch = null)
        {
            await PutstudentCEISProgramAssociationAsyncWithHttpInfo(id, studentCEISProgramAssociation, ifMatch);
        }

        public RalvoBex.MN.Sdk.Client.ApiResponse<System.Object> PutstudentCEISProgramAssociationWithHttpInfo(string id, MnStudentCEISProgramAssociation studentCEISProgramAssociation, string ifMatch = null)
        {
            // The id is checked before the body, so a call with both null reports the missing id.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentCEISProgramAssociationsApi->PutstudentCEISProgramAssociation");
            if (studentCEISProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentCEISProgramAssociation' when calling StudentCEISProgramAssociationsApi->PutstudentCEISProgramAssociation");

            var path = "/MN/studentCEISProgramAssociations/{id}";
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

            // The id fills the {id} placeholder, and the body goes through Serialize, so PUT
            // carries both the target and the new contents.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (studentCEISProgramAssociation != null && studentCEISProgramAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentCEISProgramAssociation); // http body (model) parameter
            else
                postBody = studentCEISProgramAssociation; // byte array
            // If-Match makes the replace conditional: under HTTP the server should reject the PUT
            // when the stored entity tag no longer matches. Added after the body, but header order
            // has no effect on the request.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // PUT on the item path. Status handling is left entirely to ExceptionFactory, as for
            // every other operation.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutstudentCEISProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // Data is null; the replace result is only status and headers.
            return new ApiResponse<System.Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async twin of the replace call; same two null checks in the same order, so error
        /// messages match the synchronous form.
        /// </summary>
        public async System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<System.Object>> PutstudentCEISProgramAssociationAsyncWithHttpInfo(string id, MnStudentCEISProgramAssociation studentCEISProgramAssociation, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentCEISProgramAssociationsApi->PutstudentCEISProgramAssociation");
            if (studentCEISProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentCEISProgramAssociation' when calling StudentCEISProgramAssociationsApi->PutstudentCEISProgramAssociation");

            var path = "/MN/studentCEISProgramAssociations/{id}";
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
            if (studentCEISProgramAssociation != null && studentCEISProgramAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentCEISProgramAssociation); // http body (model) parameter
            else
                postBody = studentCEISProgramAssociation; // byte array
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited PUT carrying the serialized body, the id segment and any If-Match header
            // built above.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutstudentCEISProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // Data is null on success. An error response has already been turned into an exception
            // above unless ExceptionFactory is null or returned null.
            return new ApiResponse<System.Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
    }
}
