/*
 * Wraps HTTP calls for student Title I Part A program association records: listing, fetching by
 * id, creating, replacing and deleting them, plus two change-tracking queries that list deletions
 * and key changes. Each plain sync or async method calls its WithHttpInfo counterpart and hands
 * back only that response's Data. Each WithHttpInfo method builds its own path, query and header
 * collections from the arguments, adds a bearer token when Configuration.AccessToken is set, and
 * sends the request through Configuration.ApiClient. It then passes the raw response to
 * ExceptionFactory and wraps the status code, headers and any deserialized body in an ApiResponse.
 * The shared Configuration object and the ExceptionFactory delegate are the only state, so
 * changing either one affects every later call made on this instance.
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
    /// Client for the studentTitleIPartAProgramAssociations endpoints (/ralvobex/studentTitleIPartAProgramAssociations). Every operation comes in four forms: plain and
    /// WithHttpInfo, each sync and async.
    /// </summary>
    public class StudentTitleIPartAProgramAssociationsApi : IStudentTitleIPartAProgramAssociationsApi, IApiAccessor
    {
        /// <summary>
        /// Builds a new Configuration that holds only the given base path instead of reusing
        /// Configuration.Default. Any other setting, such as AccessToken, starts at whatever a new
        /// Configuration holds and can be set afterwards through the Configuration property.
        /// </summary>
        public StudentTitleIPartAProgramAssociationsApi(String basePath)
        {
            this.Configuration = new Configuration { BasePath = basePath };
            // Assigning through the property replaces the backing field's initial null-returning
            // delegate. From here on, error handling after each call follows the shared default
            // factory until someone assigns another.
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// With no argument, or with null, this instance points at the static Configuration.Default
        /// object. Headers added through AddDefaultHeader, or a token set on Configuration, then
        /// land on that shared object and are seen by every other client that uses it.
        /// </summary>
        public StudentTitleIPartAProgramAssociationsApi(Configuration configuration = null)
        {
            this.Configuration = configuration ?? RalvoBex.MN.Sdk.Client.Configuration.Default;
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Reads the URL from the RestClient held by ApiClient, not from Configuration.BasePath.
        /// The result therefore shows the address requests actually go to.
        /// </summary>
        public String GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Every WithHttpInfo method reads this property again for headers, token and ApiClient.
        /// Replacing it redirects all later requests. Setting it to null makes the next call throw
        /// NullReferenceException when it touches a member.
        /// </summary>
        public Configuration Configuration { get; set; }

        /// <summary>
        /// The initializer returns null for every response, which the request methods read as "no
        /// error". Each constructor overwrites it with Configuration.DefaultExceptionFactory.
        /// </summary>
        private RalvoBex.MN.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Each WithHttpInfo method invokes this delegate with its operation name and the raw
        /// response once the HTTP call has returned, and throws any non-null result. Assigning null
        /// turns that check off, so error statuses come back as ordinary ApiResponse values.
        /// </summary>
        public RalvoBex.MN.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // A delegate built with += has more than one target, and invoking it would return
                // only the last target's result, so the getter throws instead. The request methods
                // read this property only after the response has arrived, so by the time it
                // throws, the request has already reached the server.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// ReadOnlyDictionary wraps the live Configuration.DefaultHeader without copying it.
        /// Callers cannot change headers through this view, but later changes to the underlying
        /// dictionary show through it.
        /// </summary>
        public IDictionary<String, String> DefaultHeader()
        {
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Forwards to the Configuration. When the parameterless constructor was used, that is the
        /// shared Configuration.Default, so the header affects every client holding it.
        /// </summary>
        public void AddDefaultHeader(string key, string value)
        {
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Keeps only the deserialized list and drops the status and headers. An exception returned
        /// by ExceptionFactory for a failing response is thrown inside the WithHttpInfo call and
        /// passes straight through here.
        /// </summary>
        public List<TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationDelete> DeletesStudentTitleIPartAProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return DeletesStudentTitleIPartAProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Awaits the async WithHttpInfo call and unwraps Data. Any exception raised there surfaces
        /// when the caller awaits the returned Task, not when this method is first called.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationDelete>> DeletesStudentTitleIPartAProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await DeletesStudentTitleIPartAProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Queries the deletes endpoint of change tracking. Every argument is optional. A null
        /// leaves that parameter out of the request, while zero or false is still sent. Example:
        /// offset=0, limit=25 and minChangeVersion=100 give three query pairs in that order, while
        /// maxChangeVersion and totalCount stay absent.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationDelete>> DeletesStudentTitleIPartAProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // A fixed path with no placeholders, so pathParams stays empty for this operation.
            var path = "/ralvobex/studentTitleIPartAProgramAssociations/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Headers start as a copy of the configured defaults, so the per-call additions below
            // never write back into Configuration. Dictionary.Add throws ArgumentException on an
            // existing key, so the defaults must not already hold Accept or Snapshot-Identifier.
            // Authorization is set through the indexer instead and overrides any default value.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // Stays null because this GET carries no body.
            Object postBody = null;

            // Both choices are made by ApiClient from a one-entry list. The content type is passed
            // to CallApi as it is, while Accept is added only when ApiClient returns a non-null
            // value.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Each conversion returns a sequence of key/value pairs, which is why AddRange is
            // used. Query pairs keep the order in which these lines run.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The two change-version bounds are sent independently, and nothing here checks that
            // the minimum is not above the maximum. With min 50 and max 10, both go out as given
            // and the server decides.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount=false is not null, so it is still sent as a query pair. Only leaving it
            // null omits it.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot identifier travels as a request header rather than in the query string.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Sends the request synchronously. By now Authorization holds "Bearer " plus
            // AccessToken whenever the token is non-empty. With a null or empty token, only the
            // default headers decide authentication. The cast throws InvalidCastException if
            // CallApi returns anything other than an IRestResponse.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            // Converts the HttpStatusCode enum to its number. For example, NotFound becomes 404
            // and OK becomes 200.
            int statusCode = (int)response.StatusCode;

            // Runs for every response, success or not, before any deserializing. When the factory
            // is null, or returns null, execution continues and even an error response gets
            // deserialized and returned.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesStudentTitleIPartAProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // ToDictionary makes each header name a key and throws ArgumentException if the
            // response repeats a name. Values are flattened with ToString. The body is
            // deserialized as a list of delete records and cast, so a result of another type fails
            // with InvalidCastException.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationDelete>)));
        }

        /// <summary>
        /// Builds the same request as the synchronous deletes method, step for step, and differs
        /// only in awaiting the send. The two bodies share no helper, so an edit to one must be
        /// copied to the other or the sync and async forms will drift apart.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationDelete>>> DeletesStudentTitleIPartAProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/studentTitleIPartAProgramAssociations/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Each call gets its own copy, so concurrent async calls on one instance never share
            // header dictionaries.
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
            // As in the sync path, only null is skipped. Zero, false and empty strings all reach
            // the query.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // If CallApiAsync faults, the exception leaves this method's Task before
            // ExceptionFactory sees any response.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            // Passes the same operation name as the sync path, so the factory cannot tell sync
            // calls from async ones by name.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesStudentTitleIPartAProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // The result shape matches the sync method: status, flattened headers and the
            // deserialized list of delete records.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationDelete>)));
        }

        /// <summary>
        /// The ApiResponse is discarded, so a caller learns of failure only through an exception,
        /// either from the id check or from ExceptionFactory. If the factory is null, a failed
        /// delete returns normally.
        /// </summary>
        public void DeletestudentTitleIPartAProgramAssociationById(string id, string ifMatch = null)
        {
            DeletestudentTitleIPartAProgramAssociationByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Returns a bare Task. Awaiting it rethrows whatever the async WithHttpInfo method threw.
        /// </summary>
        public async System.Threading.Tasks.Task DeletestudentTitleIPartAProgramAssociationByIdAsync(string id, string ifMatch = null)
        {
            await DeletestudentTitleIPartAProgramAssociationByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Sends DELETE to the {id} path. A null id is rejected locally before anything is built.
        /// An empty string passes that check and is put into the path as it is.
        /// </summary>
        public ApiResponse<object> DeletestudentTitleIPartAProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // The 400 status here is assigned on the client side, and no request has been sent
            // when it is thrown.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentTitleIPartAProgramAssociationsApi->DeletestudentTitleIPartAProgramAssociationById");

            var path = "/ralvobex/studentTitleIPartAProgramAssociations/{id}";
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

            // Uses the key "id" so it pairs with the {id} placeholder in the path template.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only when supplied. Under HTTP conditional-request rules, it lets
            // the server refuse the delete when the record's current ETag differs.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // DELETE with no body. Query and form collections stay empty.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletestudentTitleIPartAProgramAssociationById", response);
                if (exception != null) throw exception;
            }

            // Returns status and headers with Data set to null. Any response body is not read.
            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Same id check, path and headers as the sync delete, but the send is awaited.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<object>> DeletestudentTitleIPartAProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentTitleIPartAProgramAssociationsApi->DeletestudentTitleIPartAProgramAssociationById");

            var path = "/ralvobex/studentTitleIPartAProgramAssociations/{id}";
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

            // The id is converted with ParameterToString exactly as in the sync path, so both
            // forms put the same text into the URL.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletestudentTitleIPartAProgramAssociationById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Passes all thirteen optional arguments through unchanged and returns only the list.
        /// Calling with no arguments sends no filters, so the server applies its own defaults for
        /// paging.
        /// </summary>
        public List<RalvoBexStudentTitleIPartAProgramAssociation> GetStudentTitleIPartAProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, System.DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string titleIPartAParticipantDescriptor = null, string snapshotIdentifier = null)
        {
            return GetStudentTitleIPartAProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, beginDate, educationOrganizationId, programEducationOrganizationId, programName, programTypeDescriptor, studentUniqueId, titleIPartAParticipantDescriptor, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Async counterpart that awaits the WithHttpInfo call and unwraps Data. Exceptions surface
        /// when the returned Task is awaited.
        /// </summary>
        public async System.Threading.Tasks.Task<List<RalvoBexStudentTitleIPartAProgramAssociation>> GetStudentTitleIPartAProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, System.DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string titleIPartAParticipantDescriptor = null, string snapshotIdentifier = null)
        {
            return (await GetStudentTitleIPartAProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, beginDate, educationOrganizationId, programEducationOrganizationId, programName, programTypeDescriptor, studentUniqueId, titleIPartAParticipantDescriptor, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Lists association records. Paging, change-version and totalCount arguments behave as in
        /// the deletes query. The rest filter on record fields, and each becomes a query pair
        /// except snapshotIdentifier, which is sent as a header. Example: studentUniqueId "S1",
        /// educationOrganizationId 7 and limit 10 give three pairs, with limit first because its
        /// line runs earlier.
        /// </summary>
        public ApiResponse<List<RalvoBexStudentTitleIPartAProgramAssociation>> GetStudentTitleIPartAProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, System.DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string titleIPartAParticipantDescriptor = null, string snapshotIdentifier = null)
        {

            // The collection path with no placeholder. The same path is used for POST further
            // down.
            var path = "/ralvobex/studentTitleIPartAProgramAssociations";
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
            // beginDate is a nullable DateTime. ParameterToKeyValuePairs decides its text form, so
            // any change to the date format sent to the server belongs there, not here.
            if (beginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            // The two organization ids are separate filters, and either can be sent without the
            // other.
            if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (programEducationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programEducationOrganizationId", programEducationOrganizationId)); // query parameter
            // String filters are compared only against null, so an empty string is still sent, as
            // a parameter with an empty value.
            if (programName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programName", programName)); // query parameter
            if (programTypeDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programTypeDescriptor", programTypeDescriptor)); // query parameter
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (titleIPartAParticipantDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "titleIPartAParticipantDescriptor", titleIPartAParticipantDescriptor)); // query parameter
            // Sent as a header, not a query pair, even though it sits among the filters.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // A synchronous GET carrying the filter pairs built above. The path itself stays
            // unchanged.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            // The name passed to the factory is the plain operation name, the same as in the async
            // variant.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentTitleIPartAProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // Deserialized as a list of association records. An empty JSON array gives an empty
            // list rather than null, if the deserializer follows the usual JSON rules.
            return new ApiResponse<List<RalvoBexStudentTitleIPartAProgramAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentTitleIPartAProgramAssociation>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentTitleIPartAProgramAssociation>)));
        }

        /// <summary>
        /// Mirrors the synchronous list query line for line, with an awaited send. Keep parameter
        /// order and filters in step between the two.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentTitleIPartAProgramAssociation>>> GetStudentTitleIPartAProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, System.DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string titleIPartAParticipantDescriptor = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/studentTitleIPartAProgramAssociations";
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
            // Same date handling as the sync path, because both go through
            // ParameterToKeyValuePairs.
            if (beginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (programEducationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programEducationOrganizationId", programEducationOrganizationId)); // query parameter
            if (programName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programName", programName)); // query parameter
            if (programTypeDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programTypeDescriptor", programTypeDescriptor)); // query parameter
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (titleIPartAParticipantDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "titleIPartAParticipantDescriptor", titleIPartAParticipantDescriptor)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited GET. A faulted task propagates before the ExceptionFactory check.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentTitleIPartAProgramAssociations", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<RalvoBexStudentTitleIPartAProgramAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentTitleIPartAProgramAssociation>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentTitleIPartAProgramAssociation>)));
        }

        /// <summary>
        /// Returns only the single record. With ifNoneMatch set and a 304 reply, Data depends on
        /// what Deserialize makes of an empty body and on whether ExceptionFactory treats 304 as an
        /// error.
        /// </summary>
        public RalvoBexStudentTitleIPartAProgramAssociation GetStudentTitleIPartAProgramAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return GetStudentTitleIPartAProgramAssociationsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Async form that unwraps Data after awaiting the WithHttpInfo call.
        /// </summary>
        public async System.Threading.Tasks.Task<RalvoBexStudentTitleIPartAProgramAssociation> GetStudentTitleIPartAProgramAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return (await GetStudentTitleIPartAProgramAssociationsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Fetches one record. It checks id for null first, then fills the {id} placeholder and
        /// adds up to two optional headers: If-None-Match for a conditional fetch and
        /// Snapshot-Identifier.
        /// </summary>
        public ApiResponse<RalvoBexStudentTitleIPartAProgramAssociation> GetStudentTitleIPartAProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // Rejected before any collection is built, so a null id never reaches the network.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentTitleIPartAProgramAssociationsApi->GetStudentTitleIPartAProgramAssociationsById");

            var path = "/ralvobex/studentTitleIPartAProgramAssociations/{id}";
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
            // Under HTTP conditional-request rules, sending a previously seen ETag lets the server
            // answer 304 Not Modified instead of sending the record again.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentTitleIPartAProgramAssociationsById", response);
                if (exception != null) throw exception;
            }

            // Deserialized as a single record rather than a list, because this path addresses one
            // resource.
            return new ApiResponse<RalvoBexStudentTitleIPartAProgramAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentTitleIPartAProgramAssociation)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentTitleIPartAProgramAssociation)));
        }

        /// <summary>
        /// Same checks and headers as the sync fetch by id, with an awaited send.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentTitleIPartAProgramAssociation>> GetStudentTitleIPartAProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentTitleIPartAProgramAssociationsApi->GetStudentTitleIPartAProgramAssociationsById");

            var path = "/ralvobex/studentTitleIPartAProgramAssociations/{id}";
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

            // The path value comes from the same ParameterToString conversion used for the sync
            // fetch.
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
                Exception exception = ExceptionFactory("GetStudentTitleIPartAProgramAssociationsById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<RalvoBexStudentTitleIPartAProgramAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentTitleIPartAProgramAssociation)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentTitleIPartAProgramAssociation)));
        }

        /// <summary>
        /// Returns only the key-change list and drops the status and headers.
        /// </summary>
        public List<TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationKeyChange> KeyChangesStudentTitleIPartAProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return KeyChangesStudentTitleIPartAProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Async form of the key-change query, which unwraps Data after the await.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationKeyChange>> KeyChangesStudentTitleIPartAProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await KeyChangesStudentTitleIPartAProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Takes the same paging, change-version, totalCount and snapshot arguments as the deletes
        /// query but targets the keyChanges path. Results are deserialized as key-change records
        /// rather than delete records.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationKeyChange>> KeyChangesStudentTitleIPartAProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // Differs from the deletes query only in this path segment and in the result type used
            // below.
            var path = "/ralvobex/studentTitleIPartAProgramAssociations/keyChanges";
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

            // Synchronous GET. No argument here is required, so no local ApiException can come
            // from this method.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesStudentTitleIPartAProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // Status, flattened headers and the list of key-change records are wrapped together
            // for the caller.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationKeyChange>)));
        }

        /// <summary>
        /// Async copy of the key-change query. Edits to its parameters must be matched in the sync
        /// version.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationKeyChange>>> KeyChangesStudentTitleIPartAProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/studentTitleIPartAProgramAssociations/keyChanges";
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

            // Awaited send. Faults propagate before the factory check runs.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesStudentTitleIPartAProgramAssociations", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationKeyChange>)));
        }

        /// <summary>
        /// Create call with no return value. Success is shown only by the absence of an exception.
        /// </summary>
        public void PoststudentTitleIPartAProgramAssociation(RalvoBexStudentTitleIPartAProgramAssociation studentTitleIPartAProgramAssociation)
        {
            PoststudentTitleIPartAProgramAssociationWithHttpInfo(studentTitleIPartAProgramAssociation);
        }

        /// <summary>
        /// Awaiting the returned Task rethrows any exception from the async WithHttpInfo method.
        /// </summary>
        public async System.Threading.Tasks.Task PoststudentTitleIPartAProgramAssociationAsync(RalvoBexStudentTitleIPartAProgramAssociation studentTitleIPartAProgramAssociation)
        {
            await PoststudentTitleIPartAProgramAssociationAsyncWithHttpInfo(studentTitleIPartAProgramAssociation);
        }

        /// <summary>
        /// POSTs a new record to the collection path. A null model is rejected with
        /// ApiException(400) before any request data is built.
        /// </summary>
        public ApiResponse<object> PoststudentTitleIPartAProgramAssociationWithHttpInfo(RalvoBexStudentTitleIPartAProgramAssociation studentTitleIPartAProgramAssociation)
        {
            if (studentTitleIPartAProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentTitleIPartAProgramAssociation' when calling StudentTitleIPartAProgramAssociationsApi->PoststudentTitleIPartAProgramAssociation");

            var path = "/ralvobex/studentTitleIPartAProgramAssociations";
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

            // A model that is not a byte array goes through ApiClient.Serialize, and the result
            // becomes the body passed to CallApi.
            if (studentTitleIPartAProgramAssociation != null && studentTitleIPartAProgramAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentTitleIPartAProgramAssociation); // http body (model) parameter
            else
                postBody = studentTitleIPartAProgramAssociation; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The POST body goes out with the content type ApiClient chose earlier.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PoststudentTitleIPartAProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // Data is null, so any body the server returns is not read. The response headers
            // remain available to callers of this form.
            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Same null check, serialization and headers as the sync create. Only the send is awaited.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<object>> PoststudentTitleIPartAProgramAssociationAsyncWithHttpInfo(RalvoBexStudentTitleIPartAProgramAssociation studentTitleIPartAProgramAssociation)
        {
            if (studentTitleIPartAProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentTitleIPartAProgramAssociation' when calling StudentTitleIPartAProgramAssociationsApi->PoststudentTitleIPartAProgramAssociation");

            var path = "/ralvobex/studentTitleIPartAProgramAssociations";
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

            // Serialization follows the same rule as the sync create, so both forms send the same
            // body for the same model.
            if (studentTitleIPartAProgramAssociation != null && studentTitleIPartAProgramAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentTitleIPartAProgramAssociation); // http body (model) parameter
            else
                postBody = studentTitleIPartAProgramAssociation; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited POST. If it faults, ExceptionFactory is never consulted.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PoststudentTitleIPartAProgramAssociation", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Replace call with no return value. Failures reach the caller only as exceptions.
        /// </summary>
        public void PutstudentTitleIPartAProgramAssociation(string id, RalvoBexStudentTitleIPartAProgramAssociation studentTitleIPartAProgramAssociation, string ifMatch = null)
        {
            PutstudentTitleIPartAProgramAssociationWithHttpInfo(id, studentTitleIPartAProgramAssociation, ifMatch);
        }

        /// <summary>
        /// Async replace. Exceptions surface when the returned Task is awaited.
        /// </summary>
        public async System.Threading.Tasks.Task PutstudentTitleIPartAProgramAssociationAsync(string id, RalvoBexStudentTitleIPartAProgramAssociation studentTitleIPartAProgramAssociation, string ifMatch = null)
        {
            await PutstudentTitleIPartAProgramAssociationAsyncWithHttpInfo(id, studentTitleIPartAProgramAssociation, ifMatch);
        }

        /// <summary>
        /// Replaces the record at {id} with the given model. id is checked for null before the
        /// model, so when both are missing the error names id. The target comes only from the id
        /// argument, and nothing here compares it with any field of the model.
        /// </summary>
        public ApiResponse<object> PutstudentTitleIPartAProgramAssociationWithHttpInfo(string id, RalvoBexStudentTitleIPartAProgramAssociation studentTitleIPartAProgramAssociation, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentTitleIPartAProgramAssociationsApi->PutstudentTitleIPartAProgramAssociation");
            if (studentTitleIPartAProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentTitleIPartAProgramAssociation' when calling StudentTitleIPartAProgramAssociationsApi->PutstudentTitleIPartAProgramAssociation");

            var path = "/ralvobex/studentTitleIPartAProgramAssociations/{id}";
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
            // Serializes the model through ApiClient exactly as the create call does.
            if (studentTitleIPartAProgramAssociation != null && studentTitleIPartAProgramAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentTitleIPartAProgramAssociation); // http body (model) parameter
            else
                postBody = studentTitleIPartAProgramAssociation; // byte array
            // With If-Match, under HTTP conditional-request rules, the server applies the update
            // only if the record's current ETag matches. That stops a stale copy from overwriting
            // a newer one.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // PUT to the filled-in {id} path with the serialized body.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutstudentTitleIPartAProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // Data is null because the body of a replace response is not deserialized.
            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Same two null checks, in the same order, as the sync replace, followed by an awaited
        /// PUT.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<object>> PutstudentTitleIPartAProgramAssociationAsyncWithHttpInfo(string id, RalvoBexStudentTitleIPartAProgramAssociation studentTitleIPartAProgramAssociation, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentTitleIPartAProgramAssociationsApi->PutstudentTitleIPartAProgramAssociation");
            if (studentTitleIPartAProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentTitleIPartAProgramAssociation' when calling StudentTitleIPartAProgramAssociationsApi->PutstudentTitleIPartAProgramAssociation");

            var path = "/ralvobex/studentTitleIPartAProgramAssociations/{id}";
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
            if (studentTitleIPartAProgramAssociation != null && studentTitleIPartAProgramAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentTitleIPartAProgramAssociation); // http body (model) parameter
            else
                postBody = studentTitleIPartAProgramAssociation; // byte array
            // If-Match is added after the body is prepared. Because headers, path and body sit in
            // separate collections, that order does not change the request.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited PUT. A faulted send propagates before the ExceptionFactory check.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutstudentTitleIPartAProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // As with every body-less result in this class, only status and headers are returned.
            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
    }
}
