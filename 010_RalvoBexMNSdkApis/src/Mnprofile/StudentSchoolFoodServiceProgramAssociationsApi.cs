/*
 * Wraps HTTP calls to one REST resource collection, its /{id} item route and its /deletes and
 * /keyChanges routes behind typed methods. Each operation's WithHttpInfo method does the real work
 * in a fixed order. It checks required arguments and copies the configured default headers. It
 * then adds Accept, optional headers, query pairs or a serialized JSON body, and a Bearer token.
 * It hands everything to the Configuration's ApiClient, screens the response with
 * ExceptionFactory, and wraps status, headers and deserialized data in an ApiResponse. The plain
 * methods call WithHttpInfo and keep only Data, the Async twins repeat the same steps around
 * CallApiAsync, and all shared state is read through the Configuration property at call time.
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
    /// Client for the studentSchoolFoodServiceProgramAssociations endpoints (/ralvobex/studentSchoolFoodServiceProgramAssociations). Every operation comes in four forms: plain and
    /// WithHttpInfo, each sync and async.
    /// </summary>
    public class StudentSchoolFoodServiceProgramAssociationsApi : IStudentSchoolFoodServiceProgramAssociationsApi, IApiAccessor
    {
        /// <summary>
        /// Builds its own new Configuration object holding only the given base path, rather than
        /// using Configuration.Default. Headers added through this instance therefore go into that
        /// private object. The exception factory is then set to the library default, replacing the
        /// field initializer below.
        /// </summary>
        public StudentSchoolFoodServiceProgramAssociationsApi(String basePath)
        {
            this.Configuration = new Configuration { BasePath = basePath };
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// With no argument or an explicit null, falls back to the shared Configuration.Default
        /// instance. Every client built that way reads the same settings, and AddDefaultHeader on
        /// one of them writes into headers the others also send. Passing one configuration object
        /// to several API classes makes them share headers, token and ApiClient in the same way.
        /// </summary>
        public StudentSchoolFoodServiceProgramAssociationsApi(Configuration configuration = null)
        {
            this.Configuration = configuration ?? RalvoBex.MN.Sdk.Client.Configuration.Default;
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Reports the base URL actually held by the RestClient inside the configuration's
        /// ApiClient, converted with ToString. It does not read a BasePath property. A null
        /// ApiClient or RestClient raises NullReferenceException here.
        /// </summary>
        public String GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Every request method reads ApiClient, DefaultHeader and AccessToken from this object at
        /// the moment of the call. Assigning a different Configuration therefore takes effect on
        /// the next call, and calls already in flight keep the values they read.
        /// </summary>
        public Configuration Configuration { get; set; }

        /// <summary>
        /// Both constructors overwrite this initializer with Configuration.DefaultExceptionFactory
        /// before a caller can reach the instance.
        /// </summary>
        private RalvoBex.MN.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Each operation reads this once per response and invokes it with the operation name and
        /// the raw IRestResponse; a non-null return is thrown, null lets the response through.
        /// Assigning null skips the check in every operation, so any status code, including error
        /// codes, comes back as an ordinary ApiResponse.
        /// </summary>
        public RalvoBex.MN.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // A delegate combined with += holds several targets, and invoking it returns only
                // the last target's result, so other targets' exceptions would be lost. The getter
                // therefore rejects any invocation list longer than one with
                // InvalidOperationException. Every operation reads the property, so a multicast
                // value makes each call fail after its response has arrived.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                return _exceptionFactory;
            }
            // No check on assignment: a multicast delegate is stored as given and only rejected
            // when read.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Returns a ReadOnlyDictionary wrapper around the live Configuration.DefaultHeader, not a
        /// copy. Callers cannot add through it, but headers added later with AddDefaultHeader show
        /// up in the wrapper they already hold.
        /// </summary>
        public IDictionary<String, String> DefaultHeader()
        {
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Writes into the Configuration's header collection, which each request copies at its
        /// start, so the new header applies to calls made afterwards. With the parameterless
        /// constructor that collection belongs to Configuration.Default and so reaches every client
        /// sharing it.
        /// </summary>
        public void AddDefaultHeader(string key, string value)
        {
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Discards the ApiResponse, so the caller learns of a problem only through exceptions: the
        /// 400 ApiException for a null id, or whatever the ExceptionFactory returns for the
        /// response.
        /// </summary>
        public void DeletestudentSchoolFoodServiceProgramAssociationById(string id, string ifMatch = null)
        {
            DeletestudentSchoolFoodServiceProgramAssociationByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Being an async method, it reports the null-id ApiException as a faulted task that throws
        /// when awaited, not at the call itself.
        /// </summary>
        public async System.Threading.Tasks.Task DeletestudentSchoolFoodServiceProgramAssociationByIdAsync(string id, string ifMatch = null)
        {
            await DeletestudentSchoolFoodServiceProgramAssociationByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Sends DELETE to the item route. The steps are: validate id, build fresh per-call
        /// collections, set Accept, fill the id path value and optional If-Match, then add the
        /// token last. Because the token comes last, it overwrites any Authorization entry copied
        /// from the defaults. The response is screened after the call. The returned ApiResponse
        /// carries status code and headers, but its Data is always null because no body is
        /// deserialized.
        /// </summary>
        public ApiResponse<Object> DeletestudentSchoolFoodServiceProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // A null id is rejected client-side with a 400-coded ApiException before any
            // collection is built or request sent. An empty string is not null and passes this
            // check.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSchoolFoodServiceProgramAssociationsApi->DeletestudentSchoolFoodServiceProgramAssociationById");

            // The "id" key added to pathParams below has the same name as the {id} placeholder in
            // this template. Both are handed to CallApi together, so renaming one side alone
            // breaks their pairing.
            var path = "/ralvobex/studentSchoolFoodServiceProgramAssociations/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copied into a new Dictionary, so per-call headers such as Accept, If-Match and
            // Authorization never land in the shared Configuration.DefaultHeader. The copy uses
            // the default case-sensitive string comparer. Accept and If-Match are added with Add,
            // so a default entry with exactly the same key makes Add throw ArgumentException.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // Stays null because DELETE sends no body here. formParams and fileParams likewise
            // stay empty in every operation of this class.
            Object postBody = null;

            // Both candidate lists offer only application/json, and the ApiClient picks the
            // values. A null Accept result just leaves that header out, while the content type is
            // passed to CallApi as returned.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only when given. Per HTTP, it asks the server to apply the delete
            // only if the resource's current entity tag matches the supplied value.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Synchronous round trip through the configuration's ApiClient, with the accumulated
            // path, query, header and path-value collections. The object result is cast to
            // IRestResponse, so any other type raises InvalidCastException.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            // Converts the HttpStatusCode enum to its numeric value; for example,
            // HttpStatusCode.NoContent becomes 204.
            int statusCode = (int)response.StatusCode;

            // The name passed is the plain operation name, which the sync and async variants
            // share. A factory can tell operations apart by it but cannot tell which variant made
            // the call.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletestudentSchoolFoodServiceProgramAssociationById", response);
                if (exception != null) throw exception;
            }

            // ToDictionary flattens the response headers to name/string pairs and throws
            // ArgumentException if the response repeats a header name. Data is fixed to null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Mirrors the synchronous delete step for step, except that CallApiAsync is awaited. The
        /// two copies share no helper, so a change to checks, headers or path must be made in both.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeletestudentSchoolFoodServiceProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSchoolFoodServiceProgramAssociationsApi->DeletestudentSchoolFoodServiceProgramAssociationById");

            var path = "/ralvobex/studentSchoolFoodServiceProgramAssociations/{id}";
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

            // Execution resumes after CallApiAsync's task completes. The status conversion and
            // ExceptionFactory check then run exactly as in the synchronous version.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletestudentSchoolFoodServiceProgramAssociationById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Returns only Data, the deserialized list of deletion change records from the /deletes
        /// route. Status code and response headers are dropped; use the WithHttpInfo form when they
        /// are needed.
        /// </summary>
        public List<TrackedChangesRalvoBexStudentSchoolFoodServiceProgramAssociationDelete> DeletesStudentSchoolFoodServiceProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return DeletesStudentSchoolFoodServiceProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// The await is parenthesized so that .Data is read from the completed ApiResponse, not
        /// from the task.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentSchoolFoodServiceProgramAssociationDelete>> DeletesStudentSchoolFoodServiceProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await DeletesStudentSchoolFoodServiceProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Builds a GET to /deletes with paging and change-version filters. Every filter is
        /// optional and independent: a null argument adds nothing, so a call with no arguments
        /// sends the route with an empty query list and only Accept, default and token headers.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexStudentSchoolFoodServiceProgramAssociationDelete>> DeletesStudentSchoolFoodServiceProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // A fixed route with no placeholders, so pathParams stays empty for this operation.
            var path = "/ralvobex/studentSchoolFoodServiceProgramAssociations/deletes";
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

            // Each query value goes through ParameterToKeyValuePairs, which yields a sequence of
            // pairs, hence AddRange. For example, offset 100 with limit null adds pairs only for
            // offset; limit is omitted entirely rather than sent empty.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The two change-version bounds are separate long? values checked one at a time, so
            // either can be sent alone. The client does not compare them, so a minimum above the
            // maximum is passed on unchanged.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // Only null is skipped. A totalCount of false is still a value and is sent explicitly.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot identifier travels as a Snapshot-Identifier header, not as a query
            // pair. It is added with Add, so a default header with exactly that key throws
            // ArgumentException.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // A GET with a null body. Query pairs, headers and the JSON content type choice go to
            // CallApi exactly as assembled above.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesStudentSchoolFoodServiceProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // Deserialize returns object and the result is cast to the list type. An explicit cast
            // lets a null result through as null Data, while an object of another type raises
            // InvalidCastException.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentSchoolFoodServiceProgramAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentSchoolFoodServiceProgramAssociationDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentSchoolFoodServiceProgramAssociationDelete>)));
        }

        /// <summary>
        /// Async mirror of the /deletes query. Argument handling, header order and the factory name
        /// must stay in step with the synchronous method above.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentSchoolFoodServiceProgramAssociationDelete>>> DeletesStudentSchoolFoodServiceProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/studentSchoolFoodServiceProgramAssociations/deletes";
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

            // Resumes once CallApiAsync completes; the response is then screened and deserialized
            // as in the synchronous form.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesStudentSchoolFoodServiceProgramAssociations", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexStudentSchoolFoodServiceProgramAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentSchoolFoodServiceProgramAssociationDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentSchoolFoodServiceProgramAssociationDelete>)));
        }

        /// <summary>
        /// Forwards all thirteen arguments positionally, so their order must match the WithHttpInfo
        /// signature exactly. Several neighbours share a type, for example educationOrganizationId
        /// and programEducationOrganizationId are both int?, and a swap would still compile while
        /// sending the wrong filter.
        /// </summary>
        public List<RalvoBexStudentSchoolFoodServiceProgramAssociation> GetStudentSchoolFoodServiceProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, bool? directCertification = null, string snapshotIdentifier = null)
        {
            return GetStudentSchoolFoodServiceProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, beginDate, educationOrganizationId, programEducationOrganizationId, programName, programTypeDescriptor, studentUniqueId, directCertification, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Same positional forwarding as the synchronous wrapper, with the task awaited before Data
        /// is read.
        /// </summary>
        public async System.Threading.Tasks.Task<List<RalvoBexStudentSchoolFoodServiceProgramAssociation>> GetStudentSchoolFoodServiceProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, bool? directCertification = null, string snapshotIdentifier = null)
        {
            return (await GetStudentSchoolFoodServiceProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, beginDate, educationOrganizationId, programEducationOrganizationId, programName, programTypeDescriptor, studentUniqueId, directCertification, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Lists resources from the collection route. The first five arguments page and filter by
        /// change version as on /deletes, and the remaining ones add query filters named after
        /// resource fields, each omitted when null. snapshotIdentifier again goes into a header
        /// rather than the query.
        /// </summary>
        public ApiResponse<List<RalvoBexStudentSchoolFoodServiceProgramAssociation>> GetStudentSchoolFoodServiceProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, bool? directCertification = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/studentSchoolFoodServiceProgramAssociations";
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
            // beginDate is a DateTime?, and its text form in the query is decided by
            // ParameterToKeyValuePairs, not by this method.
            if (beginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (programEducationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programEducationOrganizationId", programEducationOrganizationId)); // query parameter
            // String filters are skipped only when null. An empty string is still a value and is
            // sent as a query pair with an empty value.
            if (programName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programName", programName)); // query parameter
            if (programTypeDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programTypeDescriptor", programTypeDescriptor)); // query parameter
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            // Like totalCount, a directCertification of false is sent; only null leaves the filter
            // out.
            if (directCertification != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "directCertification", directCertification)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // GET to the collection route; pathParams is empty because this template has no
            // placeholder.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentSchoolFoodServiceProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as a list of resources. A null deserialization result gives
            // null Data rather than an empty list.
            return new ApiResponse<List<RalvoBexStudentSchoolFoodServiceProgramAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentSchoolFoodServiceProgramAssociation>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentSchoolFoodServiceProgramAssociation>)));
        }

        /// <summary>
        /// Async mirror of the list query. Its thirteen parameters and their query names must be
        /// kept identical to the synchronous version.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentSchoolFoodServiceProgramAssociation>>> GetStudentSchoolFoodServiceProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, bool? directCertification = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/studentSchoolFoodServiceProgramAssociations";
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
            if (directCertification != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "directCertification", directCertification)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentSchoolFoodServiceProgramAssociations", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<RalvoBexStudentSchoolFoodServiceProgramAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentSchoolFoodServiceProgramAssociation>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentSchoolFoodServiceProgramAssociation>)));
        }

        /// <summary>
        /// Returns the single deserialized resource. If the body deserializes to null and the
        /// ExceptionFactory returns no exception, the caller gets null without an error.
        /// </summary>
        public RalvoBexStudentSchoolFoodServiceProgramAssociation GetStudentSchoolFoodServiceProgramAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return GetStudentSchoolFoodServiceProgramAssociationsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier).Data;
        }

        public async System.Threading.Tasks.Task<RalvoBexStudentSchoolFoodServiceProgramAssociation> GetStudentSchoolFoodServiceProgramAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return (await GetStudentSchoolFoodServiceProgramAssociationsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Fetches one item by id, which is required and checked first. ifNoneMatch and
        /// snapshotIdentifier are optional headers. When If-None-Match is set, per HTTP the server
        /// may answer 304 with no body. Unless the ExceptionFactory turns that into an exception,
        /// Data then holds whatever Deserialize makes of that empty response.
        /// </summary>
        public ApiResponse<RalvoBexStudentSchoolFoodServiceProgramAssociation> GetStudentSchoolFoodServiceProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSchoolFoodServiceProgramAssociationsApi->GetStudentSchoolFoodServiceProgramAssociationsById");

            var path = "/ralvobex/studentSchoolFoodServiceProgramAssociations/{id}";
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
            // If-None-Match is added only when supplied and, like the other headers, with Add, so
            // an identical default key throws.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Synchronous GET of one item; the "id" entry in pathParams belongs to the {id}
            // placeholder.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentSchoolFoodServiceProgramAssociationsById", response);
                if (exception != null) throw exception;
            }

            // Deserialized as a single resource, not a list. Changing the route's response shape
            // means changing both the type argument and the cast.
            return new ApiResponse<RalvoBexStudentSchoolFoodServiceProgramAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentSchoolFoodServiceProgramAssociation)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentSchoolFoodServiceProgramAssociation)));
        }

        /// <summary>
        /// Async mirror of the single-item fetch, with the same null-id check and header handling.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentSchoolFoodServiceProgramAssociation>> GetStudentSchoolFoodServiceProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSchoolFoodServiceProgramAssociationsApi->GetStudentSchoolFoodServiceProgramAssociationsById");

            var path = "/ralvobex/studentSchoolFoodServiceProgramAssociations/{id}";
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
                Exception exception = ExceptionFactory("GetStudentSchoolFoodServiceProgramAssociationsById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<RalvoBexStudentSchoolFoodServiceProgramAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentSchoolFoodServiceProgramAssociation)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentSchoolFoodServiceProgramAssociation)));
        }

        /// <summary>
        /// Takes the same paging and change-version arguments as the /deletes wrapper, but returns
        /// key-change records read from /keyChanges.
        /// </summary>
        public List<TrackedChangesRalvoBexStudentSchoolFoodServiceProgramAssociationKeyChange> KeyChangesStudentSchoolFoodServiceProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return KeyChangesStudentSchoolFoodServiceProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentSchoolFoodServiceProgramAssociationKeyChange>> KeyChangesStudentSchoolFoodServiceProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await KeyChangesStudentSchoolFoodServiceProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Same shape as the /deletes query. Only the route, the factory name and the element type
        /// given to Deserialize differ, so those three must change together.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexStudentSchoolFoodServiceProgramAssociationKeyChange>> KeyChangesStudentSchoolFoodServiceProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // Fixed route with no placeholders, parallel to /deletes.
            var path = "/ralvobex/studentSchoolFoodServiceProgramAssociations/keyChanges";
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

            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name passed here identifies /keyChanges failures to the
                // ExceptionFactory.
                Exception exception = ExceptionFactory("KeyChangesStudentSchoolFoodServiceProgramAssociations", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexStudentSchoolFoodServiceProgramAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentSchoolFoodServiceProgramAssociationKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentSchoolFoodServiceProgramAssociationKeyChange>)));
        }

        /// <summary>
        /// Async mirror of the /keyChanges query; any argument added to one form must be added to
        /// the other.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentSchoolFoodServiceProgramAssociationKeyChange>>> KeyChangesStudentSchoolFoodServiceProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/studentSchoolFoodServiceProgramAssociations/keyChanges";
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
                Exception exception = ExceptionFactory("KeyChangesStudentSchoolFoodServiceProgramAssociations", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexStudentSchoolFoodServiceProgramAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentSchoolFoodServiceProgramAssociationKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentSchoolFoodServiceProgramAssociationKeyChange>)));
        }

        /// <summary>
        /// Creates a resource and discards the ApiResponse. Any status the ExceptionFactory does
        /// not turn into an exception goes unnoticed by the caller.
        /// </summary>
        public void PoststudentSchoolFoodServiceProgramAssociation(RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation)
        {
            PoststudentSchoolFoodServiceProgramAssociationWithHttpInfo(studentSchoolFoodServiceProgramAssociation);
        }

        public async System.Threading.Tasks.Task PoststudentSchoolFoodServiceProgramAssociationAsync(RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation)
        {
            await PoststudentSchoolFoodServiceProgramAssociationAsyncWithHttpInfo(studentSchoolFoodServiceProgramAssociation);
        }

        /// <summary>
        /// Checks the model for null, turns it into postBody with ApiClient.Serialize, and POSTs it
        /// to the collection route. httpContentType, picked from the JSON-only list, tells CallApi
        /// how the body is typed. The result carries status and headers, and its Data is always
        /// null.
        /// </summary>
        public ApiResponse<Object> PoststudentSchoolFoodServiceProgramAssociationWithHttpInfo(RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation)
        {
            // A null model is rejected with a 400-coded ApiException before any request is built.
            if (studentSchoolFoodServiceProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentSchoolFoodServiceProgramAssociation' when calling StudentSchoolFoodServiceProgramAssociationsApi->PoststudentSchoolFoodServiceProgramAssociation");

            var path = "/ralvobex/studentSchoolFoodServiceProgramAssociations";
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

            // Reached only after the null check above, so the model goes through
            // ApiClient.Serialize and postBody holds its serialized form.
            if (studentSchoolFoodServiceProgramAssociation != null && studentSchoolFoodServiceProgramAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentSchoolFoodServiceProgramAssociation); // http body (model) parameter
            else
                postBody = studentSchoolFoodServiceProgramAssociation; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // POST with the serialized body; pathParams is empty because the collection route has
            // no placeholder.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PoststudentSchoolFoodServiceProgramAssociation", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async mirror of the POST; a null model surfaces as a faulted task when awaited.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PoststudentSchoolFoodServiceProgramAssociationAsyncWithHttpInfo(RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation)
        {
            if (studentSchoolFoodServiceProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentSchoolFoodServiceProgramAssociation' when calling StudentSchoolFoodServiceProgramAssociationsApi->PoststudentSchoolFoodServiceProgramAssociation");

            var path = "/ralvobex/studentSchoolFoodServiceProgramAssociations";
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

            if (studentSchoolFoodServiceProgramAssociation != null && studentSchoolFoodServiceProgramAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentSchoolFoodServiceProgramAssociation); // http body (model) parameter
            else
                postBody = studentSchoolFoodServiceProgramAssociation; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PoststudentSchoolFoodServiceProgramAssociation", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Replaces the resource at id with the given model. Both are required, and ifMatch is
        /// optional.
        /// </summary>
        public void PutstudentSchoolFoodServiceProgramAssociation(string id, RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation, string ifMatch = null)
        {
            PutstudentSchoolFoodServiceProgramAssociationWithHttpInfo(id, studentSchoolFoodServiceProgramAssociation, ifMatch);
        }

        public async System.Threading.Tasks.Task PutstudentSchoolFoodServiceProgramAssociationAsync(string id, RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation, string ifMatch = null)
        {
            await PutstudentSchoolFoodServiceProgramAssociationAsyncWithHttpInfo(id, studentSchoolFoodServiceProgramAssociation, ifMatch);
        }

        /// <summary>
        /// Validates id before the body, so when both are null the exception names id. The body is
        /// serialized as for POST and sent with PUT to the {id} route, with If-Match added when
        /// supplied. Data in the result is always null.
        /// </summary>
        public ApiResponse<Object> PutstudentSchoolFoodServiceProgramAssociationWithHttpInfo(string id, RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSchoolFoodServiceProgramAssociationsApi->PutstudentSchoolFoodServiceProgramAssociation");
            // The model is required for a replace; a null value throws the 400 ApiException
            // without contacting the server.
            if (studentSchoolFoodServiceProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentSchoolFoodServiceProgramAssociation' when calling StudentSchoolFoodServiceProgramAssociationsApi->PutstudentSchoolFoodServiceProgramAssociation");

            var path = "/ralvobex/studentSchoolFoodServiceProgramAssociations/{id}";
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

            // The path value, serialized body and If-Match do not depend on each other, so their
            // order here is free. They must all be set before the Authorization step and the call.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (studentSchoolFoodServiceProgramAssociation != null && studentSchoolFoodServiceProgramAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentSchoolFoodServiceProgramAssociation); // http body (model) parameter
            else
                postBody = studentSchoolFoodServiceProgramAssociation; // byte array
            // Per HTTP, If-Match makes the replace conditional on the resource's current entity
            // tag. Without it the PUT carries no such condition.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Synchronous PUT carrying both the id path value and the serialized model body.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutstudentSchoolFoodServiceProgramAssociation", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async mirror of the PUT. It performs the same two null checks in the same order, each
        /// reported through the returned task.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutstudentSchoolFoodServiceProgramAssociationAsyncWithHttpInfo(string id, RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSchoolFoodServiceProgramAssociationsApi->PutstudentSchoolFoodServiceProgramAssociation");
            if (studentSchoolFoodServiceProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentSchoolFoodServiceProgramAssociation' when calling StudentSchoolFoodServiceProgramAssociationsApi->PutstudentSchoolFoodServiceProgramAssociation");

            var path = "/ralvobex/studentSchoolFoodServiceProgramAssociations/{id}";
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
            if (studentSchoolFoodServiceProgramAssociation != null && studentSchoolFoodServiceProgramAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentSchoolFoodServiceProgramAssociation); // http body (model) parameter
            else
                postBody = studentSchoolFoodServiceProgramAssociation; // byte array
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Resumes after CallApiAsync completes, then screens the response with the same
            // operation name as the synchronous PUT.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutstudentSchoolFoodServiceProgramAssociation", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
    }
}
