/*
 * Sends HTTP requests for the studentGiftedTalentedProgramAssociations resource through the
 * ApiClient held by Configuration, and turns each response into model objects or into a bare
 * status-and-headers result. Each WithHttpInfo method builds fresh path, query, header, form and
 * file collections, copies the configured default headers, adds Accept, any non-null optional
 * parameters and a Bearer token, then calls CallApi or CallApiAsync. The response goes to
 * ExceptionFactory before anything is deserialized, so a non-null exception from it ends the call.
 * The plain methods only unwrap Data from their WithHttpInfo counterpart. All state kept between
 * calls lives in Configuration and the exception factory field.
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
    /// Client for the studentGiftedTalentedProgramAssociations endpoints (/MN/studentGiftedTalentedProgramAssociations). Every operation comes in four forms: plain and
    /// WithHttpInfo, each sync and async.
    /// </summary>
    public class StudentGiftedTalentedProgramAssociationsApi : IStudentGiftedTalentedProgramAssociationsApi, IApiAccessor
    {
        /// <summary>
        /// Builds a new Configuration with only BasePath set, so this instance does not use
        /// Configuration.Default; any access token or default headers must be added afterwards
        /// through the Configuration property or AddDefaultHeader before the first request.
        /// </summary>
        public StudentGiftedTalentedProgramAssociationsApi(String basePath)
        {
            this.Configuration = new Configuration { BasePath = basePath };
            // Replaces the field's initial lambda, which always returns null, with the library's
            // default factory, so every request's response is checked for errors unless a caller
            // later assigns another factory or null.
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// With no argument or null this falls back to Configuration.Default. Only the reference is
        /// stored, so a Configuration passed in here is shared with whoever else holds it, and
        /// changes made to it elsewhere affect the next request made by this client.
        /// </summary>
        public StudentGiftedTalentedProgramAssociationsApi(Configuration configuration = null)
        {
            // The null-coalescing operator means an explicit null and an omitted argument behave
            // the same way.
            this.Configuration = configuration ?? RalvoBex.MN.Sdk.Client.Configuration.Default;
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Reads the URL from the RestClient inside ApiClient rather than from
        /// Configuration.BasePath, so it reports the URL that client was built with. If ApiClient,
        /// RestClient or BaseUrl is null, the member access throws NullReferenceException.
        /// </summary>
        public String GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Every request method reads ApiClient, DefaultHeader and AccessToken from this property
        /// at call time and not at construction, so assigning a new Configuration changes all later
        /// requests made through this instance, including ones from async methods that have not yet
        /// reached CallApiAsync.
        /// </summary>
        public Configuration Configuration { get; set; }

        /// <summary>
        /// Both constructors overwrite this initial value, so a factory that never yields an
        /// exception is in effect only until a constructor body runs.
        /// </summary>
        private RalvoBex.MN.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        public RalvoBex.MN.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // A delegate combined with += has more than one entry in its invocation list, and
                // invoking such a delegate returns only the last handler's result, so an exception
                // produced by an earlier handler would be lost. The check runs on every read, so a
                // multicast value can be stored through the setter and fails only at the next
                // request.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                // Null passes the check and is returned; request methods test for null before
                // invoking, so a null factory disables the error check.
                return _exceptionFactory;
            }
            // No validation on set. After null is assigned, every request method skips its error
            // check and deserializes whatever body came back, whatever the status code.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Returns a read-only wrapper, not a copy: headers added later through AddDefaultHeader
        /// show through it, but callers cannot change headers through the returned dictionary,
        /// whose mutating members throw NotSupportedException.
        /// </summary>
        public IDictionary<String, String> DefaultHeader()
        {
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Adds to the Configuration, so the header is copied into every later request from any
        /// client sharing that Configuration object. Each request copies DefaultHeader and then
        /// uses Dictionary.Add for Accept, If-Match, If-None-Match and Snapshot-Identifier, so
        /// setting one of those names here makes that Add throw ArgumentException whenever the
        /// request supplies the same header.
        /// </summary>
        public void AddDefaultHeader(string key, string value)
        {
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Returns only Data and drops the status code and headers; if ApiClient.Deserialize yields
        /// null, null is returned. Errors reach the caller only as exceptions from ExceptionFactory
        /// or from the transport call.
        /// </summary>
        public List<TrackedChangesMnStudentGiftedTalentedProgramAssociationDelete> DeletesStudentGiftedTalentedProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return DeletesStudentGiftedTalentedProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// The parentheses around the await are needed so that .Data is read from the completed
        /// ApiResponse rather than looked up on the Task object itself.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesMnStudentGiftedTalentedProgramAssociationDelete>> DeletesStudentGiftedTalentedProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await DeletesStudentGiftedTalentedProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// GETs the /deletes sub-path and deserializes the body as a list of
        /// TrackedChangesMnStudentGiftedTalentedProgramAssociationDelete records. It has no
        /// required parameters, so it never throws ApiException itself before sending; every
        /// argument may be null and is then simply left out of the request.
        /// </summary>
        public ApiResponse<List<TrackedChangesMnStudentGiftedTalentedProgramAssociationDelete>> DeletesStudentGiftedTalentedProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // The path has no placeholder, so pathParams stays empty and is passed only because
            // CallApi takes it.
            var path = "/MN/studentGiftedTalentedProgramAssociations/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copies the default headers into a new dictionary so the per-call entries added below
            // (Accept, Snapshot-Identifier, Authorization) never leak back into
            // Configuration.DefaultHeader or into another request.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // Both lists name only application/json. The chosen content type is still passed to
            // CallApi although this GET sends no body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            // SelectHeaderAccept may return null, in which case no Accept header is added and the
            // request goes out without one unless the default headers carry it.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Only null is skipped, so 0 is still sent. Example: offset 0, limit 25 and every
            // other argument null adds the pairs for offset and then limit, in that order, and
            // nothing else; the text form of each value is whatever ParameterToKeyValuePairs
            // produces.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The two change-version bounds are independent: either can be sent alone, and nothing
            // here checks that the minimum is not above the maximum.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount false is sent just like true, because only a null value is left out.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot identifier travels as a request header, not a query pair. An empty
            // string is not null and is still added.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The Authorization line above uses the indexer, so it overwrites an Authorization
            // default header; when AccessToken is null or empty, nothing is set and any default
            // Authorization header stays as copied. The result of CallApi is cast to
            // IRestResponse, and the cast throws InvalidCastException for any other type.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            // Casting the HttpStatusCode enum yields the numeric code, for example 200; it is
            // captured before the error check but is returned only if no exception is thrown.
            int statusCode = (int)response.StatusCode;

            // The property getter runs twice here, once for the test and once for the call, and
            // each read repeats the multicast check, so this line can itself throw
            // InvalidOperationException.
            if (ExceptionFactory != null)
            {
                // The operation name passed in lets the factory word its exception; the response
                // is handed over before deserialization so a failing status never reaches
                // Deserialize.
                Exception exception = ExceptionFactory("DeletesStudentGiftedTalentedProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // ToDictionary needs unique header names: two response headers with the same Name
            // raise ArgumentException after the request has already succeeded. The body is cast
            // from the object that Deserialize returns into the list type.
            return new ApiResponse<List<TrackedChangesMnStudentGiftedTalentedProgramAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesMnStudentGiftedTalentedProgramAssociationDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesMnStudentGiftedTalentedProgramAssociationDelete>)));
        }

        /// <summary>
        /// Same request as the synchronous form, but CallApiAsync is awaited, so the calling thread
        /// is released during I/O. Any exception, including one built by ExceptionFactory, is
        /// stored in the returned Task and surfaces when the caller awaits it.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesMnStudentGiftedTalentedProgramAssociationDelete>>> DeletesStudentGiftedTalentedProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // Must stay identical to the synchronous path; the two copies are not derived from
            // each other.
            var path = "/MN/studentGiftedTalentedProgramAssociations/deletes";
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
            // As in the synchronous version, Add throws ArgumentException if the copied default
            // headers already contain Snapshot-Identifier.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited before the status code is read, so statusCode and the error check always see
            // the finished response.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Uses the same operation name as the synchronous form, so a factory cannot tell
                // sync and async calls apart by name.
                Exception exception = ExceptionFactory("DeletesStudentGiftedTalentedProgramAssociations", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesMnStudentGiftedTalentedProgramAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesMnStudentGiftedTalentedProgramAssociationDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesMnStudentGiftedTalentedProgramAssociationDelete>)));
        }

        /// <summary>
        /// Discards the ApiResponse, so the caller learns of success only by the absence of an
        /// exception; the status code and headers are lost.
        /// </summary>
        public void DeletestudentGiftedTalentedProgramAssociationById(string id, string ifMatch = null)
        {
            DeletestudentGiftedTalentedProgramAssociationByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Awaits the WithHttpInfo task and drops its result, so the returned Task completes with
        /// no value.
        /// </summary>
        public async System.Threading.Tasks.Task DeletestudentGiftedTalentedProgramAssociationByIdAsync(string id, string ifMatch = null)
        {
            await DeletestudentGiftedTalentedProgramAssociationByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Sends DELETE to the item path. The null check below runs before any collection is built,
        /// so a missing id never reaches the network.
        /// </summary>
        public ApiResponse<Object> DeletestudentGiftedTalentedProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // Only null is rejected: an empty or whitespace id passes and is handed to
            // ParameterToString. The 400 in ApiException is set locally and does not come from a
            // server.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentGiftedTalentedProgramAssociationsApi->DeletestudentGiftedTalentedProgramAssociationById");

            // The {id} placeholder is filled from the pathParams entry whose key is exactly "id";
            // the key and the placeholder name must match.
            var path = "/MN/studentGiftedTalentedProgramAssociations/{id}";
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

            // Added without a null test because the check at the top already guarantees id is not
            // null.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is optional and sent only when non-null; the value is passed through
            // ParameterToString unchanged by this method.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // DELETE with a null postBody; the content type chosen above is still passed along.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletestudentGiftedTalentedProgramAssociationById", response);
                if (exception != null) throw exception;
            }

            // Data is always null here: the body is never deserialized, so any content the server
            // returns is ignored and only the status code and headers survive.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Because this method is async, the missing-id ApiException is not thrown at the call
        /// site; it is stored in the returned Task and raised when the Task is awaited.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeletestudentGiftedTalentedProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentGiftedTalentedProgramAssociationsApi->DeletestudentGiftedTalentedProgramAssociationById");

            var path = "/MN/studentGiftedTalentedProgramAssociations/{id}";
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
            // Add throws ArgumentException if If-Match is already among the copied default
            // headers.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Same DELETE as the synchronous form; the Task completes only after the response
            // arrives and the error check has passed.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletestudentGiftedTalentedProgramAssociationById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Forwards all thirteen optional arguments by position. Several share a type (programName,
        /// programTypeDescriptor, studentUniqueId and giftedTalentedParticipationDescriptor are all
        /// strings), so reordering the parameters in one signature but not in the WithHttpInfo call
        /// would swap their values without a compile error.
        /// </summary>
        public List<MnStudentGiftedTalentedProgramAssociation> GetStudentGiftedTalentedProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string giftedTalentedParticipationDescriptor = null, string snapshotIdentifier = null)
        {
            return GetStudentGiftedTalentedProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, beginDate, educationOrganizationId, programEducationOrganizationId, programName, programTypeDescriptor, studentUniqueId, giftedTalentedParticipationDescriptor, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Same positional forwarding as the synchronous wrapper, to the async WithHttpInfo form.
        /// </summary>
        public async System.Threading.Tasks.Task<List<MnStudentGiftedTalentedProgramAssociation>> GetStudentGiftedTalentedProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string giftedTalentedParticipationDescriptor = null, string snapshotIdentifier = null)
        {
            return (await GetStudentGiftedTalentedProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, beginDate, educationOrganizationId, programEducationOrganizationId, programName, programTypeDescriptor, studentUniqueId, giftedTalentedParticipationDescriptor, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// GETs the collection path. Every filter is optional; with all arguments null the request
        /// carries no query string, only the default, Accept and Authorization headers.
        /// </summary>
        public ApiResponse<List<MnStudentGiftedTalentedProgramAssociation>> GetStudentGiftedTalentedProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string giftedTalentedParticipationDescriptor = null, string snapshotIdentifier = null)
        {

            // Shares this path with the POST below; only the HTTP method tells the two operations
            // apart.
            var path = "/MN/studentGiftedTalentedProgramAssociations";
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
            // How the DateTime is written into the query is decided by ParameterToKeyValuePairs;
            // this method adds no formatting of its own.
            if (beginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            // Two separate integer filters, one for the organization and one for the program's
            // organization, are sent under different names and are not compared with each other
            // here.
            if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (programEducationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programEducationOrganizationId", programEducationOrganizationId)); // query parameter
            if (programName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programName", programName)); // query parameter
            if (programTypeDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programTypeDescriptor", programTypeDescriptor)); // query parameter
            // Example: studentUniqueId set, limit 10 and the rest null gives the pairs for limit
            // and then studentUniqueId; the order follows these statements, not which arguments
            // were supplied first.
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (giftedTalentedParticipationDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "giftedTalentedParticipationDescriptor", giftedTalentedParticipationDescriptor)); // query parameter
            // The snapshot header is the only non-query value this list operation adds besides
            // Accept and Authorization.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // One GET carries all filters; this method makes no further requests for later pages,
            // so paging is left to the caller through offset and limit.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentGiftedTalentedProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // Deserialized as a list; what an empty or missing body turns into is decided by
            // ApiClient.Deserialize, and that result is returned as Data without a null check.
            return new ApiResponse<List<MnStudentGiftedTalentedProgramAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<MnStudentGiftedTalentedProgramAssociation>)this.Configuration.ApiClient.Deserialize(response, typeof(List<MnStudentGiftedTalentedProgramAssociation>)));
        }

        /// <summary>
        /// Async form of the filtered list read; argument validation is absent, so nothing can fail
        /// before the await except the ExceptionFactory getter.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<MnStudentGiftedTalentedProgramAssociation>>> GetStudentGiftedTalentedProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string giftedTalentedParticipationDescriptor = null, string snapshotIdentifier = null)
        {

            var path = "/MN/studentGiftedTalentedProgramAssociations";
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
            if (beginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (programEducationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programEducationOrganizationId", programEducationOrganizationId)); // query parameter
            if (programName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programName", programName)); // query parameter
            if (programTypeDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programTypeDescriptor", programTypeDescriptor)); // query parameter
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (giftedTalentedParticipationDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "giftedTalentedParticipationDescriptor", giftedTalentedParticipationDescriptor)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited like the other async forms; the query list built above is not reused after
            // this call.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentGiftedTalentedProgramAssociations", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<MnStudentGiftedTalentedProgramAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<MnStudentGiftedTalentedProgramAssociation>)this.Configuration.ApiClient.Deserialize(response, typeof(List<MnStudentGiftedTalentedProgramAssociation>)));
        }

        /// <summary>
        /// Returns the single deserialized model, or whatever Deserialize yields when the body is
        /// empty.
        /// </summary>
        public MnStudentGiftedTalentedProgramAssociation GetStudentGiftedTalentedProgramAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return GetStudentGiftedTalentedProgramAssociationsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier).Data;
        }

        public async System.Threading.Tasks.Task<MnStudentGiftedTalentedProgramAssociation> GetStudentGiftedTalentedProgramAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return (await GetStudentGiftedTalentedProgramAssociationsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// GETs one resource by id with optional If-None-Match and Snapshot-Identifier headers, and
        /// deserializes the body as a single model rather than a list.
        /// </summary>
        public ApiResponse<MnStudentGiftedTalentedProgramAssociation> GetStudentGiftedTalentedProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // Validated before any work, as in the delete by id; an empty string still passes.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentGiftedTalentedProgramAssociationsApi->GetStudentGiftedTalentedProgramAssociationsById");

            var path = "/MN/studentGiftedTalentedProgramAssociations/{id}";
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
            // When If-None-Match matches, a server following HTTP conditional-request rules
            // answers 304 with no body; whether that status reaches Deserialize depends on the
            // ExceptionFactory in use.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Both optional headers are added with Add, so either one present in the default
            // headers throws ArgumentException here.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentGiftedTalentedProgramAssociationsById", response);
                if (exception != null) throw exception;
            }

            // The cast is to the single model type; a body holding a list would not match this
            // target type.
            return new ApiResponse<MnStudentGiftedTalentedProgramAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (MnStudentGiftedTalentedProgramAssociation)this.Configuration.ApiClient.Deserialize(response, typeof(MnStudentGiftedTalentedProgramAssociation)));
        }

        /// <summary>
        /// Async twin of the read by id; the id check result, like every other exception, is
        /// delivered through the returned Task.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<MnStudentGiftedTalentedProgramAssociation>> GetStudentGiftedTalentedProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentGiftedTalentedProgramAssociationsApi->GetStudentGiftedTalentedProgramAssociationsById");

            var path = "/MN/studentGiftedTalentedProgramAssociations/{id}";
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
                Exception exception = ExceptionFactory("GetStudentGiftedTalentedProgramAssociationsById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<MnStudentGiftedTalentedProgramAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (MnStudentGiftedTalentedProgramAssociation)this.Configuration.ApiClient.Deserialize(response, typeof(MnStudentGiftedTalentedProgramAssociation)));
        }

        /// <summary>
        /// Returns only the list of key-change records and drops status and headers.
        /// </summary>
        public List<TrackedChangesMnStudentGiftedTalentedProgramAssociationKeyChange> KeyChangesStudentGiftedTalentedProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return KeyChangesStudentGiftedTalentedProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        public async System.Threading.Tasks.Task<List<TrackedChangesMnStudentGiftedTalentedProgramAssociationKeyChange>> KeyChangesStudentGiftedTalentedProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await KeyChangesStudentGiftedTalentedProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// GETs the /keyChanges sub-path with the same paging, change-version, count and snapshot
        /// arguments as the deletes operation, and deserializes into
        /// TrackedChangesMnStudentGiftedTalentedProgramAssociationKeyChange records.
        /// </summary>
        public ApiResponse<List<TrackedChangesMnStudentGiftedTalentedProgramAssociationKeyChange>> KeyChangesStudentGiftedTalentedProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // Only the last path segment and the target type differ from the deletes request; the
            // rest of the request is built the same way.
            var path = "/MN/studentGiftedTalentedProgramAssociations/keyChanges";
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
            // Header rather than query parameter, with the same duplicate-header rule as the other
            // operations.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesStudentGiftedTalentedProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // As elsewhere, repeated response header names make ToDictionary throw even though the
            // request itself succeeded.
            return new ApiResponse<List<TrackedChangesMnStudentGiftedTalentedProgramAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesMnStudentGiftedTalentedProgramAssociationKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesMnStudentGiftedTalentedProgramAssociationKeyChange>)));
        }

        /// <summary>
        /// Async form of the key-change read; it builds its own collections, so concurrent calls do
        /// not share request state beyond Configuration.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesMnStudentGiftedTalentedProgramAssociationKeyChange>>> KeyChangesStudentGiftedTalentedProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/MN/studentGiftedTalentedProgramAssociations/keyChanges";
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
                Exception exception = ExceptionFactory("KeyChangesStudentGiftedTalentedProgramAssociations", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesMnStudentGiftedTalentedProgramAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesMnStudentGiftedTalentedProgramAssociationKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesMnStudentGiftedTalentedProgramAssociationKeyChange>)));
        }

        /// <summary>
        /// Sends the model and discards the result; success is signalled only by the absence of an
        /// exception.
        /// </summary>
        public void PoststudentGiftedTalentedProgramAssociation(MnStudentGiftedTalentedProgramAssociation studentGiftedTalentedProgramAssociation)
        {
            PoststudentGiftedTalentedProgramAssociationWithHttpInfo(studentGiftedTalentedProgramAssociation);
        }

        public async System.Threading.Tasks.Task PoststudentGiftedTalentedProgramAssociationAsync(MnStudentGiftedTalentedProgramAssociation studentGiftedTalentedProgramAssociation)
        {
            await PoststudentGiftedTalentedProgramAssociationAsyncWithHttpInfo(studentGiftedTalentedProgramAssociation);
        }

        /// <summary>
        /// POSTs the model to the collection path. The null check comes first, so a null model
        /// raises a local ApiException with status 400 and no request is sent.
        /// </summary>
        public ApiResponse<Object> PoststudentGiftedTalentedProgramAssociationWithHttpInfo(MnStudentGiftedTalentedProgramAssociation studentGiftedTalentedProgramAssociation)
        {
            if (studentGiftedTalentedProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentGiftedTalentedProgramAssociation' when calling StudentGiftedTalentedProgramAssociationsApi->PoststudentGiftedTalentedProgramAssociation");

            // No id is placed in the path for a create; pathParams stays empty.
            var path = "/MN/studentGiftedTalentedProgramAssociations";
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

            // A non-null model is turned into the request body by ApiClient.Serialize; the
            // serialized form, not the model object, is what CallApi receives.
            if (studentGiftedTalentedProgramAssociation != null && studentGiftedTalentedProgramAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentGiftedTalentedProgramAssociation); // http body (model) parameter
            else
                postBody = studentGiftedTalentedProgramAssociation; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // POST with the serialized body and the application/json content type chosen above.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PoststudentGiftedTalentedProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // Data is null; callers who need anything the server sent back, such as a status code
            // or a header, must use this WithHttpInfo form and read StatusCode or Headers.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async create; the missing-model ApiException is delivered through the returned Task
        /// rather than thrown at the call.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PoststudentGiftedTalentedProgramAssociationAsyncWithHttpInfo(MnStudentGiftedTalentedProgramAssociation studentGiftedTalentedProgramAssociation)
        {
            if (studentGiftedTalentedProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentGiftedTalentedProgramAssociation' when calling StudentGiftedTalentedProgramAssociationsApi->PoststudentGiftedTalentedProgramAssociation");

            var path = "/MN/studentGiftedTalentedProgramAssociations";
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

            if (studentGiftedTalentedProgramAssociation != null && studentGiftedTalentedProgramAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentGiftedTalentedProgramAssociation); // http body (model) parameter
            else
                postBody = studentGiftedTalentedProgramAssociation; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The serialized body is built before this await, so changes made to the model object
            // after the call starts are not sent.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PoststudentGiftedTalentedProgramAssociation", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Replaces the resource at the given id with the supplied model and discards the response
        /// details.
        /// </summary>
        public void PutstudentGiftedTalentedProgramAssociation(string id, MnStudentGiftedTalentedProgramAssociation studentGiftedTalentedProgramAssociation, string ifMatch = null)
        {
            PutstudentGiftedTalentedProgramAssociationWithHttpInfo(id, studentGiftedTalentedProgramAssociation, ifMatch);
        }

        public async System.Threading.Tasks.Task PutstudentGiftedTalentedProgramAssociationAsync(string id, MnStudentGiftedTalentedProgramAssociation studentGiftedTalentedProgramAssociation, string ifMatch = null)
        {
            await PutstudentGiftedTalentedProgramAssociationAsyncWithHttpInfo(id, studentGiftedTalentedProgramAssociation, ifMatch);
        }

        /// <summary>
        /// PUTs the model to the item path. Both required arguments are checked in order, so when
        /// id and model are both null the exception names id.
        /// </summary>
        public ApiResponse<Object> PutstudentGiftedTalentedProgramAssociationWithHttpInfo(string id, MnStudentGiftedTalentedProgramAssociation studentGiftedTalentedProgramAssociation, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentGiftedTalentedProgramAssociationsApi->PutstudentGiftedTalentedProgramAssociation");
            // Checked after id, before any collection is built; neither check touches the network.
            if (studentGiftedTalentedProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentGiftedTalentedProgramAssociation' when calling StudentGiftedTalentedProgramAssociationsApi->PutstudentGiftedTalentedProgramAssociation");

            var path = "/MN/studentGiftedTalentedProgramAssociations/{id}";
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

            // The path value is set before the body is serialized; the order of these steps does
            // not change the request.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (studentGiftedTalentedProgramAssociation != null && studentGiftedTalentedProgramAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentGiftedTalentedProgramAssociation); // http body (model) parameter
            else
                postBody = studentGiftedTalentedProgramAssociation; // byte array
            // If-Match goes in after the body; as a dictionary entry its position among the
            // headers carries no meaning.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // PUT with both a path parameter and a body, the only operation here that sends both.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutstudentGiftedTalentedProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // Data is always null, as for the other write operations.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async replace; both argument checks run inside the async method, so their exceptions
        /// surface on await.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutstudentGiftedTalentedProgramAssociationAsyncWithHttpInfo(string id, MnStudentGiftedTalentedProgramAssociation studentGiftedTalentedProgramAssociation, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentGiftedTalentedProgramAssociationsApi->PutstudentGiftedTalentedProgramAssociation");
            if (studentGiftedTalentedProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentGiftedTalentedProgramAssociation' when calling StudentGiftedTalentedProgramAssociationsApi->PutstudentGiftedTalentedProgramAssociation");

            var path = "/MN/studentGiftedTalentedProgramAssociations/{id}";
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
            if (studentGiftedTalentedProgramAssociation != null && studentGiftedTalentedProgramAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentGiftedTalentedProgramAssociation); // http body (model) parameter
            else
                postBody = studentGiftedTalentedProgramAssociation; // byte array
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Same PUT request as the synchronous form, awaited before the status code is read.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutstudentGiftedTalentedProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // Returns status code and headers only; no body is read for this operation.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
    }
}
