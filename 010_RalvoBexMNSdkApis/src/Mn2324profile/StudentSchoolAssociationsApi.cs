/*
 * Wraps the studentSchoolAssociations REST endpoints: filtered listing, read by id, deletes and
 * key-changes listings, create, replace and delete by id. Each WithHttpInfo method first checks
 * any required argument. It then copies Configuration.DefaultHeader, adds Accept, any non-null
 * query and header values and a Bearer token, and calls ApiClient.CallApi or CallApiAsync. The
 * response goes to ExceptionFactory first. Only when no exception comes back is the body
 * deserialized, and only for reads and listings; it is then wrapped with the status code and
 * headers. The plain forms forward to WithHttpInfo and return Data or nothing. Configuration is
 * the only shared state, and every call reads it again.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Mn2324profile;
using System.Threading.Tasks;
using RestSharp;

namespace RalvoBex.MN.Sdk.Apis.Mn2324profile
{
    /// <summary>
    /// Client for the studentSchoolAssociations endpoints (/ralvobex/studentSchoolAssociations). Every operation comes in four forms: plain and
    /// WithHttpInfo, each sync and async.
    /// </summary>
    public class StudentSchoolAssociationsApi : IStudentSchoolAssociationsApi, IApiAccessor
    {
        /// <summary>
        /// Creates a Configuration from the given base path rather than using
        /// Configuration.Default. Both constructors then replace the placeholder exception factory
        /// with Configuration.DefaultExceptionFactory.
        /// </summary>
        public StudentSchoolAssociationsApi(String basePath)
        {
            this.Configuration = new Configuration { BasePath = basePath };
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// A null or omitted argument selects Configuration.Default, so AddDefaultHeader then
        /// writes into whatever object Default returned.
        /// </summary>
        public StudentSchoolAssociationsApi(Configuration configuration = null)
        {
            this.Configuration = configuration ?? RalvoBex.MN.Sdk.Client.Configuration.Default;
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Reads the URL from the RestClient inside the ApiClient rather than from
        /// Configuration.BasePath.
        /// </summary>
        public String GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Can be replaced at any time. Every request reads it anew, so a swap changes the
        /// ApiClient, default headers and token used by the next call.
        /// </summary>
        public Configuration Configuration { get; set; }

        /// <summary>
        /// Returns null for every response. Both constructors overwrite it before any request can
        /// run.
        /// </summary>
        private RalvoBex.MN.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Reading the property throws InvalidOperationException if more than one handler is
        /// combined into the delegate. Each request reads it twice, once for the null test and once
        /// to invoke it. Assigning null switches the error check off, and callers must then inspect
        /// status codes in the ApiResponse themselves.
        /// </summary>
        public RalvoBex.MN.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// ReadOnlyDictionary wraps the live header dictionary without copying it. Writes through
        /// this view throw NotSupportedException, but later AddDefaultHeader calls still show up in
        /// it.
        /// </summary>
        public IDictionary<String, String> DefaultHeader()
        {
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Changes the Configuration object itself, so the header is copied into every later
        /// request from this client and from anything else holding the same Configuration.
        /// </summary>
        public void AddDefaultHeader(string key, string value)
        {
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Returns only the deserialized list and drops the status code and headers. An error
        /// reaches the caller only as an exception from ExceptionFactory.
        /// </summary>
        public List<TrackedChangesRalvoBexStudentSchoolAssociationReadableDelete> DeletesStudentSchoolAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return DeletesStudentSchoolAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Awaits the async WithHttpInfo form and unwraps Data, giving the same result as the sync
        /// overload.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentSchoolAssociationReadableDelete>> DeletesStudentSchoolAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await DeletesStudentSchoolAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Builds a GET to the deletes path. No argument is required, so with all six left null the
        /// request has no query string and no snapshot header.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexStudentSchoolAssociationReadableDelete>> DeletesStudentSchoolAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/studentSchoolAssociations/deletes";
            var pathParams = new Dictionary<String, String>();
            // A list of pairs rather than a dictionary, so ParameterToKeyValuePairs may add more
            // than one entry for a name. The empty first argument is passed the same way for every
            // parameter.
            var queryParams = new List<KeyValuePair<String, String>>();
            // A copy of the defaults, so headers added for this call never flow back into
            // Configuration.DefaultHeader or into later requests.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // Stays null because this GET carries no body. CallApi still receives it positionally.
            Object postBody = null;

            // The chosen content type is passed to CallApi even though there is no body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            // Accept is added only when SelectHeaderAccept returns a value. Dictionary.Add throws
            // ArgumentException if the copied defaults already hold the same Accept key.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/vnd.ralvobex.studentschoolassociation.ralsavio-twenty-six-twenty-seven-sis-vendor-profile.writable+json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Each optional value becomes a query pair only when it is not null, so 0 is sent and
            // null is omitted. For example, offset 100 and limit 25 with nothing else give two
            // pairs: offset, then limit.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot identifier travels as a header, not a query value. Add throws if a
            // default header already uses that name.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The Authorization line above uses the indexer, so a token overrides any default
            // Authorization entry, while a null or empty token leaves the defaults as they are.
            // The GET then goes out with every collected map.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            // The numeric status is captured here so that the success path can put it into the
            // ApiResponse.
            int statusCode = (int)response.StatusCode;

            // The factory runs before deserialization, so when it turns the response into an
            // exception the body is never read as the list type.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesStudentSchoolAssociations", response);
                if (exception != null) throw exception;
            }

            // Each response header becomes one dictionary key, so ToDictionary throws
            // ArgumentException if the response repeats a header name. The body is deserialized
            // and cast to the list type.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentSchoolAssociationReadableDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentSchoolAssociationReadableDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentSchoolAssociationReadableDelete>)));
        }

        /// <summary>
        /// Builds the same request as the sync method, step for step. Only the network call is
        /// awaited, so the two methods must be changed together.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentSchoolAssociationReadableDelete>>> DeletesStudentSchoolAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/studentSchoolAssociations/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/vnd.ralvobex.studentschoolassociation.ralsavio-twenty-six-twenty-seven-sis-vendor-profile.writable+json" });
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

            // CallApiAsync is awaited and the result is cast to IRestResponse, just as the sync
            // path casts the result of CallApi.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Passes the same operation name as the sync path, so the factory cannot tell
                // which of the two produced the response.
                Exception exception = ExceptionFactory("DeletesStudentSchoolAssociations", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexStudentSchoolAssociationReadableDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentSchoolAssociationReadableDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentSchoolAssociationReadableDelete>)));
        }

        /// <summary>
        /// Discards the ApiResponse. Success is simply the absence of an exception.
        /// </summary>
        public void DeletestudentSchoolAssociationById(string id, string ifMatch = null)
        {
            DeletestudentSchoolAssociationByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Awaits the async form and discards its ApiResponse, so the Task completes without a
        /// value.
        /// </summary>
        public async System.Threading.Tasks.Task DeletestudentSchoolAssociationByIdAsync(string id, string ifMatch = null)
        {
            await DeletestudentSchoolAssociationByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Rejects a null id with ApiException code 400 before any request is built. An empty
        /// string passes this check and still goes into the path.
        /// </summary>
        public ApiResponse<Object> DeletestudentSchoolAssociationByIdWithHttpInfo(string id, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSchoolAssociationsApi->DeletestudentSchoolAssociationById");

            // The {id} segment is filled from pathParams, whose key id matches the placeholder.
            var path = "/ralvobex/studentSchoolAssociations/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/vnd.ralvobex.studentschoolassociation.ralsavio-twenty-six-twenty-seven-sis-vendor-profile.writable+json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only when given. Under HTTP rules, it lets the server refuse the
            // delete when the stored version no longer matches the tag.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Sends a DELETE with no query pairs and no body.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletestudentSchoolAssociationById", response);
                if (exception != null) throw exception;
            }

            // Data is always null here. A delete's response body is not deserialized, so only the
            // status and headers reach the caller.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async twin of the delete above, with the same null-id check and the same error message.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeletestudentSchoolAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSchoolAssociationsApi->DeletestudentSchoolAssociationById");

            var path = "/ralvobex/studentSchoolAssociations/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/vnd.ralvobex.studentschoolassociation.ralsavio-twenty-six-twenty-seven-sis-vendor-profile.writable+json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited DELETE. Everything sent is identical to the sync path.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletestudentSchoolAssociationById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Passes all sixteen arguments by position. Their order must match the WithHttpInfo
        /// signature exactly, because several share a type and a swap would still compile.
        /// </summary>
        public List<RalvoBexStudentSchoolAssociationReadable> GetStudentSchoolAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? entryDate = null, int? schoolId = null, string studentUniqueId = null, string calendarCode = null, int? schoolYear = null, string entryTypeDescriptor = null, string exitWithdrawTypeDescriptor = null, string entryGradeLevelDescriptor = null, DateTime? exitWithdrawDate = null, string id = null, string snapshotIdentifier = null)
        {
            return GetStudentSchoolAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, entryDate, schoolId, studentUniqueId, calendarCode, schoolYear, entryTypeDescriptor, exitWithdrawTypeDescriptor, entryGradeLevelDescriptor, exitWithdrawDate, id, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Awaits the async list call and returns only its Data.
        /// </summary>
        public async System.Threading.Tasks.Task<List<RalvoBexStudentSchoolAssociationReadable>> GetStudentSchoolAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? entryDate = null, int? schoolId = null, string studentUniqueId = null, string calendarCode = null, int? schoolYear = null, string entryTypeDescriptor = null, string exitWithdrawTypeDescriptor = null, string entryGradeLevelDescriptor = null, DateTime? exitWithdrawDate = null, string id = null, string snapshotIdentifier = null)
        {
            return (await GetStudentSchoolAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, entryDate, schoolId, studentUniqueId, calendarCode, schoolYear, entryTypeDescriptor, exitWithdrawTypeDescriptor, entryGradeLevelDescriptor, exitWithdrawDate, id, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// A GET on the collection path with up to fifteen query values and a snapshot header. Here
        /// id is an ordinary optional query filter, unlike the by-id read, where it is a required
        /// path segment.
        /// </summary>
        public ApiResponse<List<RalvoBexStudentSchoolAssociationReadable>> GetStudentSchoolAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? entryDate = null, int? schoolId = null, string studentUniqueId = null, string calendarCode = null, int? schoolYear = null, string entryTypeDescriptor = null, string exitWithdrawTypeDescriptor = null, string entryGradeLevelDescriptor = null, DateTime? exitWithdrawDate = null, string id = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/studentSchoolAssociations";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            // Asks for the readable vendor media type for the listing. The deletes and key-changes
            // listings ask for the writable one.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/vnd.ralvobex.studentschoolassociation.ralsavio-twenty-six-twenty-seven-sis-vendor-profile.readable+json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // DateTime filters are handed to ParameterToKeyValuePairs as they are, so their text
            // form depends on how the ApiClient formats them.
            if (entryDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "entryDate", entryDate)); // query parameter
            if (schoolId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (calendarCode != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "calendarCode", calendarCode)); // query parameter
            if (schoolYear != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolYear", schoolYear)); // query parameter
            if (entryTypeDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "entryTypeDescriptor", entryTypeDescriptor)); // query parameter
            if (exitWithdrawTypeDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "exitWithdrawTypeDescriptor", exitWithdrawTypeDescriptor)); // query parameter
            if (entryGradeLevelDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "entryGradeLevelDescriptor", entryGradeLevelDescriptor)); // query parameter
            if (exitWithdrawDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "exitWithdrawDate", exitWithdrawDate)); // query parameter
            // When given, id narrows the listing through the query string rather than changing the
            // path.
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // Only the snapshot identifier goes into the headers. All the other filters above are
            // query pairs.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Sent with a null body and an empty path map, since the collection path has no
            // placeholder.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentSchoolAssociations", response);
                if (exception != null) throw exception;
            }

            // Deserializes into a list of readable models only after the factory check has passed.
            return new ApiResponse<List<RalvoBexStudentSchoolAssociationReadable>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentSchoolAssociationReadable>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentSchoolAssociationReadable>)));
        }

        /// <summary>
        /// Async copy of the filtered listing. Its sixteen parameters and their query names must
        /// stay in step with the sync method.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentSchoolAssociationReadable>>> GetStudentSchoolAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? entryDate = null, int? schoolId = null, string studentUniqueId = null, string calendarCode = null, int? schoolYear = null, string entryTypeDescriptor = null, string exitWithdrawTypeDescriptor = null, string entryGradeLevelDescriptor = null, DateTime? exitWithdrawDate = null, string id = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/studentSchoolAssociations";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/vnd.ralvobex.studentschoolassociation.ralsavio-twenty-six-twenty-seven-sis-vendor-profile.readable+json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (entryDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "entryDate", entryDate)); // query parameter
            if (schoolId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (calendarCode != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "calendarCode", calendarCode)); // query parameter
            if (schoolYear != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolYear", schoolYear)); // query parameter
            if (entryTypeDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "entryTypeDescriptor", entryTypeDescriptor)); // query parameter
            if (exitWithdrawTypeDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "exitWithdrawTypeDescriptor", exitWithdrawTypeDescriptor)); // query parameter
            if (entryGradeLevelDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "entryGradeLevelDescriptor", entryGradeLevelDescriptor)); // query parameter
            if (exitWithdrawDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "exitWithdrawDate", exitWithdrawDate)); // query parameter
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The only await in the method. The argument building before it is the same as on the
            // sync path.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentSchoolAssociations", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<RalvoBexStudentSchoolAssociationReadable>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentSchoolAssociationReadable>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentSchoolAssociationReadable>)));
        }

        /// <summary>
        /// Returns one readable record. id is required, and ifNoneMatch and snapshotIdentifier are
        /// optional headers.
        /// </summary>
        public RalvoBexStudentSchoolAssociationReadable GetStudentSchoolAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return GetStudentSchoolAssociationsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier).Data;
        }

        public async System.Threading.Tasks.Task<RalvoBexStudentSchoolAssociationReadable> GetStudentSchoolAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return (await GetStudentSchoolAssociationsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// A null id stops the call with ApiException 400. Otherwise the id fills the path segment
        /// and the two optional values become headers.
        /// </summary>
        public ApiResponse<RalvoBexStudentSchoolAssociationReadable> GetStudentSchoolAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSchoolAssociationsApi->GetStudentSchoolAssociationsById");

            var path = "/ralvobex/studentSchoolAssociations/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/vnd.ralvobex.studentschoolassociation.ralsavio-twenty-six-twenty-seven-sis-vendor-profile.readable+json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match makes the read conditional. Under HTTP rules, a server may answer 304
            // with no body, and that response goes through ExceptionFactory and Deserialize like
            // any other.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // A GET on the single-record path. There are no query pairs, so only the path and
            // headers identify the record.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentSchoolAssociationsById", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized into a single readable model rather than a list.
            return new ApiResponse<RalvoBexStudentSchoolAssociationReadable>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentSchoolAssociationReadable)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentSchoolAssociationReadable)));
        }

        /// <summary>
        /// Async twin of the by-id read, with the same null check, the same headers and the same
        /// single-model result.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentSchoolAssociationReadable>> GetStudentSchoolAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSchoolAssociationsApi->GetStudentSchoolAssociationsById");

            var path = "/ralvobex/studentSchoolAssociations/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/vnd.ralvobex.studentschoolassociation.ralsavio-twenty-six-twenty-seven-sis-vendor-profile.readable+json" });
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
                Exception exception = ExceptionFactory("GetStudentSchoolAssociationsById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<RalvoBexStudentSchoolAssociationReadable>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentSchoolAssociationReadable)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentSchoolAssociationReadable)));
        }

        /// <summary>
        /// Returns only the key-change list from the WithHttpInfo call.
        /// </summary>
        public List<TrackedChangesRalvoBexStudentSchoolAssociationReadableKeyChange> KeyChangesStudentSchoolAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return KeyChangesStudentSchoolAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Awaits the async key-changes call and unwraps Data.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentSchoolAssociationReadableKeyChange>> KeyChangesStudentSchoolAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await KeyChangesStudentSchoolAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Uses the same arguments, query names and header handling as the deletes listing. Only
        /// the path and the result type differ.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexStudentSchoolAssociationReadableKeyChange>> KeyChangesStudentSchoolAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/studentSchoolAssociations/keyChanges";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            // Asks for the writable media type, the same as the deletes listing.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/vnd.ralvobex.studentschoolassociation.ralsavio-twenty-six-twenty-seven-sis-vendor-profile.writable+json" });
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
                // The factory is told KeyChangesStudentSchoolAssociations, so it can build an
                // error naming this operation.
                Exception exception = ExceptionFactory("KeyChangesStudentSchoolAssociations", response);
                if (exception != null) throw exception;
            }

            // Deserialized as KeyChange records, a different element type from the deletes
            // listing.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentSchoolAssociationReadableKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentSchoolAssociationReadableKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentSchoolAssociationReadableKeyChange>)));
        }

        /// <summary>
        /// Async copy of the key-changes listing. Keep the path and query names identical to the
        /// sync version.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentSchoolAssociationReadableKeyChange>>> KeyChangesStudentSchoolAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/studentSchoolAssociations/keyChanges";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/vnd.ralvobex.studentschoolassociation.ralsavio-twenty-six-twenty-seven-sis-vendor-profile.writable+json" });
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
                Exception exception = ExceptionFactory("KeyChangesStudentSchoolAssociations", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexStudentSchoolAssociationReadableKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentSchoolAssociationReadableKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentSchoolAssociationReadableKeyChange>)));
        }

        /// <summary>
        /// Sends the model and discards the response, so this form gives the caller no status or
        /// headers.
        /// </summary>
        public void PoststudentSchoolAssociation(RalvoBexStudentSchoolAssociationWritable studentSchoolAssociation)
        {
            PoststudentSchoolAssociationWithHttpInfo(studentSchoolAssociation);
        }

        /// <summary>
        /// Awaits the async create and discards its result.
        /// </summary>
        public async System.Threading.Tasks.Task PoststudentSchoolAssociationAsync(RalvoBexStudentSchoolAssociationWritable studentSchoolAssociation)
        {
            await PoststudentSchoolAssociationAsyncWithHttpInfo(studentSchoolAssociation);
        }

        /// <summary>
        /// A body is required. A null model throws ApiException 400 before anything is built.
        /// </summary>
        public ApiResponse<Object> PoststudentSchoolAssociationWithHttpInfo(RalvoBexStudentSchoolAssociationWritable studentSchoolAssociation)
        {
            if (studentSchoolAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentSchoolAssociation' when calling StudentSchoolAssociationsApi->PoststudentSchoolAssociation");

            var path = "/ralvobex/studentSchoolAssociations";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // The request's content type is the writable vendor media type, because the serialized
            // model is the body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/vnd.ralvobex.studentschoolassociation.ralsavio-twenty-six-twenty-seven-sis-vendor-profile.writable+json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/vnd.ralvobex.studentschoolassociation.ralsavio-twenty-six-twenty-seven-sis-vendor-profile.writable+json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Once the null check above has passed, the ApiClient serializes the model into the
            // body sent with the POST.
            if (studentSchoolAssociation != null && studentSchoolAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentSchoolAssociation); // http body (model) parameter
            else
                postBody = studentSchoolAssociation; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // A POST to the collection path. The server picks the record's identity, since no id
            // is sent.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PoststudentSchoolAssociation", response);
                if (exception != null) throw exception;
            }

            // Returns the status and headers only. Data is null because the response body of a
            // create is not read.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async twin of the create, with the same null check, the same serialization and the same
        /// content type.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PoststudentSchoolAssociationAsyncWithHttpInfo(RalvoBexStudentSchoolAssociationWritable studentSchoolAssociation)
        {
            if (studentSchoolAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentSchoolAssociation' when calling StudentSchoolAssociationsApi->PoststudentSchoolAssociation");

            var path = "/ralvobex/studentSchoolAssociations";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/vnd.ralvobex.studentschoolassociation.ralsavio-twenty-six-twenty-seven-sis-vendor-profile.writable+json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/vnd.ralvobex.studentschoolassociation.ralsavio-twenty-six-twenty-seven-sis-vendor-profile.writable+json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (studentSchoolAssociation != null && studentSchoolAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentSchoolAssociation); // http body (model) parameter
            else
                postBody = studentSchoolAssociation; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PoststudentSchoolAssociation", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Replaces a record and discards the response.
        /// </summary>
        public void PutstudentSchoolAssociation(string id, RalvoBexStudentSchoolAssociationWritable studentSchoolAssociation, string ifMatch = null)
        {
            PutstudentSchoolAssociationWithHttpInfo(id, studentSchoolAssociation, ifMatch);
        }

        /// <summary>
        /// Awaits the async replace and discards its result.
        /// </summary>
        public async System.Threading.Tasks.Task PutstudentSchoolAssociationAsync(string id, RalvoBexStudentSchoolAssociationWritable studentSchoolAssociation, string ifMatch = null)
        {
            await PutstudentSchoolAssociationAsyncWithHttpInfo(id, studentSchoolAssociation, ifMatch);
        }

        /// <summary>
        /// Both id and the model are required, and they are checked in that order, so a call
        /// missing both reports the id.
        /// </summary>
        public ApiResponse<Object> PutstudentSchoolAssociationWithHttpInfo(string id, RalvoBexStudentSchoolAssociationWritable studentSchoolAssociation, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSchoolAssociationsApi->PutstudentSchoolAssociation");
            if (studentSchoolAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentSchoolAssociation' when calling StudentSchoolAssociationsApi->PutstudentSchoolAssociation");

            var path = "/ralvobex/studentSchoolAssociations/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/vnd.ralvobex.studentschoolassociation.ralsavio-twenty-six-twenty-seven-sis-vendor-profile.writable+json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/vnd.ralvobex.studentschoolassociation.ralsavio-twenty-six-twenty-seven-sis-vendor-profile.writable+json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The id fills the path, the serialized model becomes the body, and If-Match is
            // attached only when it is supplied.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (studentSchoolAssociation != null && studentSchoolAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentSchoolAssociation); // http body (model) parameter
            else
                postBody = studentSchoolAssociation; // byte array
            // Under HTTP rules, a server may reject a conditional replace whose tag no longer
            // matches, typically with 412. That status then reaches ExceptionFactory.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // A PUT to the single-record path, carrying the serialized body.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutstudentSchoolAssociation", response);
                if (exception != null) throw exception;
            }

            // As with the sync create, returns the status and headers with null Data.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async twin of the replace. Both null checks and the header order match the sync method.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutstudentSchoolAssociationAsyncWithHttpInfo(string id, RalvoBexStudentSchoolAssociationWritable studentSchoolAssociation, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSchoolAssociationsApi->PutstudentSchoolAssociation");
            if (studentSchoolAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentSchoolAssociation' when calling StudentSchoolAssociationsApi->PutstudentSchoolAssociation");

            var path = "/ralvobex/studentSchoolAssociations/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/vnd.ralvobex.studentschoolassociation.ralsavio-twenty-six-twenty-seven-sis-vendor-profile.writable+json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/vnd.ralvobex.studentschoolassociation.ralsavio-twenty-six-twenty-seven-sis-vendor-profile.writable+json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (studentSchoolAssociation != null && studentSchoolAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentSchoolAssociation); // http body (model) parameter
            else
                postBody = studentSchoolAssociation; // byte array
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited PUT, with the same path, body and headers as the sync call.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutstudentSchoolAssociation", response);
                if (exception != null) throw exception;
            }

            // Returns the status and headers with null Data, like the sync PUT.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
    }
}
