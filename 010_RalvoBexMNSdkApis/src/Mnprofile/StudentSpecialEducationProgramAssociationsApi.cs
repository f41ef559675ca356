/*
 * Wraps the HTTP endpoints for student special education program association records. It covers a
 * paged and filterable list, a single record by id, change feeds for deletions and key changes,
 * and create, replace and delete calls. Each WithHttpInfo method builds path, query, header and
 * body collections from its arguments and adds an Accept header and a bearer token from
 * Configuration. It hands these to Configuration.ApiClient.CallApi or CallApiAsync, then shows the
 * raw response to ExceptionFactory before it deserializes anything. The plain and Async methods
 * forward to their WithHttpInfo twin and return its Data or nothing. Every request reads
 * this.Configuration afresh, so its DefaultHeader, AccessToken and ApiClient must be in place
 * before the first call.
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
    /// Client for the studentSpecialEducationProgramAssociations endpoints (/ralvobex/studentSpecialEducationProgramAssociations). Every operation comes in four forms: plain and
    /// WithHttpInfo, each sync and async.
    /// </summary>
    public class StudentSpecialEducationProgramAssociationsApi : IStudentSpecialEducationProgramAssociationsApi, IApiAccessor
    {
        /// <summary>
        /// Gives this instance a new Configuration object of its own, built from the base path
        /// alone, instead of the one returned by Configuration.Default.
        /// </summary>
        public StudentSpecialEducationProgramAssociationsApi(String basePath)
        {
            // BasePath is the only property set here. Every other setting, such as AccessToken or
            // DefaultHeader, keeps whatever the Configuration constructor gives it, so callers
            // must set the token afterwards for authenticated requests.
            this.Configuration = new Configuration { BasePath = basePath };
            // Replaces the field initializer's factory, which returns null for every response and
            // so would let every status code reach deserialization unchecked.
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// A null argument, which is also the default, makes this instance work on the object
        /// returned by Configuration.Default. Headers or tokens set on that object therefore also
        /// reach this client, and AddDefaultHeader here changes that object.
        /// </summary>
        public StudentSpecialEducationProgramAssociationsApi(Configuration configuration = null)
        {
            // The null-coalescing operator picks the passed configuration when there is one.
            // Without it every later this.Configuration access would throw NullReferenceException.
            this.Configuration = configuration ?? RalvoBex.MN.Sdk.Client.Configuration.Default;
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Reports the URL the underlying REST client will use, not Configuration.BasePath
        /// directly. If ApiClient, RestClient or BaseUrl is null, the chained access throws
        /// NullReferenceException.
        /// </summary>
        public String GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Public and settable. Because each request method reads this property at call time,
        /// replacing it affects every later call, including Async calls that have not yet reached
        /// their first use of it.
        /// </summary>
        public Configuration Configuration { get; set; }

        /// <summary>
        /// Starting value that turns no response into an exception. Both constructors overwrite it
        /// with the library default.
        /// </summary>
        private RalvoBex.MN.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Every request method reads this property twice, once to test for null and once to invoke
        /// it, so the check below runs on each of those reads.
        /// </summary>
        public RalvoBex.MN.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // A combined delegate is refused because invoking it returns only the last
                // handler's result, so earlier handlers' exceptions would be lost silently. For
                // example, assigning f1 + f2 gives an invocation list of length 2, and the next
                // API call throws InvalidOperationException before any response is examined.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                return _exceptionFactory;
            }
            // The setter stores any value unchecked, including null or a multicast delegate;
            // validation happens only on the next read. Setting null turns off the exception check
            // in every request method, so all responses go straight to deserialization.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// ReadOnlyDictionary wraps the dictionary it is given rather than copying it. Headers
        /// added later through AddDefaultHeader therefore show up in a view returned earlier, while
        /// callers cannot write through the view.
        /// </summary>
        public IDictionary<String, String> DefaultHeader()
        {
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Adds to Configuration's own header collection, which each request copies at its start.
        /// The header is sent on every later request made through this Configuration, including
        /// requests from other clients that share it.
        /// </summary>
        public void AddDefaultHeader(string key, string value)
        {
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Returns only the deserialized list and drops the status code and response headers. Any
        /// exception from the argument checks, the transport call or ExceptionFactory propagates to
        /// the caller unchanged.
        /// </summary>
        public List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationDelete> DeletesStudentSpecialEducationProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return DeletesStudentSpecialEducationProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Awaits the async WithHttpInfo method and unwraps Data. The parentheses make the await
        /// finish before .Data is read.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationDelete>> DeletesStudentSpecialEducationProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await DeletesStudentSpecialEducationProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Builds and sends a GET to the deletes feed. All six arguments are optional; a null
        /// argument is left out of the request entirely, while a non-null one becomes a query entry
        /// or, for snapshotIdentifier, a header.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationDelete>> DeletesStudentSpecialEducationProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // The path has no placeholder, so pathParams stays empty and is passed only because
            // CallApi takes it.
            var path = "/ralvobex/studentSpecialEducationProgramAssociations/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copying DefaultHeader keeps the Accept, Snapshot-Identifier and Authorization
            // entries added below out of the shared configuration. Without the copy, the next
            // request would find them already present and Add would throw.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // A GET carries no body, so postBody stays null through to CallApi.
            Object postBody = null;

            // The content type is chosen even though this request has no body, because CallApi
            // always takes one.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            // A null result from SelectHeaderAccept leaves Accept out. If the copied defaults
            // already hold an "Accept" key, Dictionary.Add throws ArgumentException here, before
            // anything is sent.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Only null is skipped, so zero still goes out. For example, offset 0 and limit 25 add
            // an offset entry and then a limit entry to queryParams. The query entries keep the
            // order of these lines.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The two change-version bounds are independent. Passing only minChangeVersion sends
            // just that entry, and this code does not compare the two values.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // false is not null, so totalCount=false is still sent. Leaving totalCount null omits
            // the parameter altogether.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Sent as a header, not a query entry. Add throws ArgumentException if the default
            // headers already carry "Snapshot-Identifier".
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The synchronous call blocks until the response arrives. The cast to IRestResponse
            // means CallApi must return a RestSharp response object; any other object throws
            // InvalidCastException.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            // Casting the HttpStatusCode enum gives its numeric value; for example,
            // HttpStatusCode.OK becomes 200.
            int statusCode = (int)response.StatusCode;

            // With no factory, the response is deserialized whatever its status code.
            if (ExceptionFactory != null)
            {
                // The operation name lets the factory say which call failed; the async twin passes
                // the same string. A non-null return is thrown as is, so the caller gets the
                // factory's exception type.
                Exception exception = ExceptionFactory("DeletesStudentSpecialEducationProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // ToDictionary throws ArgumentException if the response lists the same header name
            // twice. The explicit cast means a deserialized object of another type throws
            // InvalidCastException, while null passes through as null Data.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationDelete>)));
        }

        /// <summary>
        /// Follows the same steps as the synchronous version. The only difference is that it awaits
        /// CallApiAsync, so the thread is not blocked while the request is in flight.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationDelete>>> DeletesStudentSpecialEducationProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // Same path as the synchronous method, so both forms reach the identical endpoint.
            var path = "/ralvobex/studentSpecialEducationProgramAssociations/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A fresh copy per call keeps concurrent async requests from sharing one header
            // dictionary.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // Identical content negotiation to the synchronous form, so both send the same Accept
            // header.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            // The same duplicate rule applies: an "Accept" key already in the defaults makes Add
            // throw ArgumentException.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Each nullable argument is tested on its own. Null entries never appear in the query,
            // and any non-null value, including zero, does.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // A bool? has three states here: null leaves the parameter out, while true or false
            // each send it.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The header is added before authentication, but only Authorization is set through the
            // indexer, so that order does not matter for this key.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The await ends this method's synchronous part. Exceptions thrown by CallApiAsync
            // surface when the returned task is awaited.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            // Read after the await, so it reflects the finished response.
            int statusCode = (int)response.StatusCode;

            // The getter may throw InvalidOperationException here if a multicast delegate was
            // assigned, which faults the returned task.
            if (ExceptionFactory != null)
            {
                // Uses the same operation name as the synchronous form, so one factory handles
                // both forms alike.
                Exception exception = ExceptionFactory("DeletesStudentSpecialEducationProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // Same duplicate-header and cast rules as the synchronous return.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationDelete>)));
        }

        /// <summary>
        /// Sends the delete and discards the ApiResponse. A failed delete is visible to the caller
        /// only as a thrown exception, and only if the exception factory raises one.
        /// </summary>
        public void DeletestudentSpecialEducationProgramAssociationById(string id, string ifMatch = null)
        {
            DeletestudentSpecialEducationProgramAssociationByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Awaiting the WithHttpInfo task makes exceptions from it surface to this method's caller.
        /// </summary>
        public async System.Threading.Tasks.Task DeletestudentSpecialEducationProgramAssociationByIdAsync(string id, string ifMatch = null)
        {
            await DeletestudentSpecialEducationProgramAssociationByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Sends DELETE for one record. id is required, while ifMatch is optional and becomes an
        /// If-Match header when given.
        /// </summary>
        public ApiResponse<object> DeletestudentSpecialEducationProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // The check runs before any request is built. A null id throws ApiException with code
            // 400 locally, while an empty string passes the check and goes out in the path.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSpecialEducationProgramAssociationsApi->DeletestudentSpecialEducationProgramAssociationById");

            // The {id} placeholder is filled from the pathParams entry added below; the key "id"
            // must match the placeholder name.
            var path = "/ralvobex/studentSpecialEducationProgramAssociations/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Defaults are copied so the If-Match value added below stays with this one request.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // id is known to be non-null here because of the check at the top of the method.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Under HTTP conditional requests, If-Match asks the server to act only if the
            // record's current entity tag equals the given value. A null ifMatch sends the delete
            // unconditionally.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Uses DELETE with a null body.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            // This is the only place a failed delete can become an exception, since the void forms
            // ignore the returned status code.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletestudentSpecialEducationProgramAssociationById", response);
                if (exception != null) throw exception;
            }

            // No deserialization happens, so Data is always null. Callers must inspect the status
            // code and headers to learn the outcome.
            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async form of the delete by id. The argument check throws inside the async method, so a
        /// null id shows up as a faulted task rather than a synchronous throw.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<object>> DeletestudentSpecialEducationProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            // Same message as the synchronous form, naming the plain operation.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSpecialEducationProgramAssociationsApi->DeletestudentSpecialEducationProgramAssociationById");

            var path = "/ralvobex/studentSpecialEducationProgramAssociations/{id}";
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

            // Added before the header parameters, but the order among these dictionaries does not
            // affect the request.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Same optional If-Match handling as the synchronous form.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited DELETE with the same arguments as the blocking call.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The name passed matches the synchronous form.
                Exception exception = ExceptionFactory("DeletestudentSpecialEducationProgramAssociationById", response);
                if (exception != null) throw exception;
            }

            // Like the synchronous form, carries only status and headers, with null Data.
            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Returns one page of records. All thirteen arguments are optional; passing none sends a
        /// bare GET with no query string.
        /// </summary>
        public List<RalvoBexStudentSpecialEducationProgramAssociation> GetStudentSpecialEducationProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, System.DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string specialEducationSettingDescriptor = null, string snapshotIdentifier = null)
        {
            return GetStudentSpecialEducationProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, beginDate, educationOrganizationId, programEducationOrganizationId, programName, programTypeDescriptor, studentUniqueId, specialEducationSettingDescriptor, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Forwards all thirteen arguments positionally, so their order must stay in step with the
        /// WithHttpInfo signature.
        /// </summary>
        public async System.Threading.Tasks.Task<List<RalvoBexStudentSpecialEducationProgramAssociation>> GetStudentSpecialEducationProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, System.DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string specialEducationSettingDescriptor = null, string snapshotIdentifier = null)
        {
            return (await GetStudentSpecialEducationProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, beginDate, educationOrganizationId, programEducationOrganizationId, programName, programTypeDescriptor, studentUniqueId, specialEducationSettingDescriptor, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Builds a GET on the collection path. Paging, change-version, total-count and seven
        /// filter arguments become query entries, and snapshotIdentifier becomes a header.
        /// </summary>
        public ApiResponse<List<RalvoBexStudentSpecialEducationProgramAssociation>> GetStudentSpecialEducationProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, System.DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string specialEducationSettingDescriptor = null, string snapshotIdentifier = null)
        {

            // The path is shared with the POST below; the HTTP method tells the two apart.
            var path = "/ralvobex/studentSpecialEducationProgramAssociations";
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

            // For example, calling with limit 25 and studentUniqueId set adds exactly two query
            // entries, limit then studentUniqueId, since those lines come in that order.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // beginDate is passed as a nullable DateTime. Its text form in the URL is left to
            // ParameterToKeyValuePairs.
            if (beginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            // Both organization ids are int?, so 0 is sent, while null omits the filter.
            if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (programEducationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programEducationOrganizationId", programEducationOrganizationId)); // query parameter
            // String filters are skipped only when null. An empty string is not null, so it is
            // still passed on.
            if (programName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programName", programName)); // query parameter
            if (programTypeDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programTypeDescriptor", programTypeDescriptor)); // query parameter
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (specialEducationSettingDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "specialEducationSettingDescriptor", specialEducationSettingDescriptor)); // query parameter
            // The snapshot header joins the copied defaults and the Accept header.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Sends a blocking GET with the assembled query list and a null body.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name is the only clue the factory gets about which endpoint
                // produced the response.
                Exception exception = ExceptionFactory("GetStudentSpecialEducationProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as a list of records. The same explicit cast rules apply: a
            // mismatched type throws, and null becomes null Data.
            return new ApiResponse<List<RalvoBexStudentSpecialEducationProgramAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentSpecialEducationProgramAssociation>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentSpecialEducationProgramAssociation>)));
        }

        /// <summary>
        /// Async twin of the filtered list. Its parameter list and defaults match the synchronous
        /// form one for one.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentSpecialEducationProgramAssociation>>> GetStudentSpecialEducationProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, System.DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string specialEducationSettingDescriptor = null, string snapshotIdentifier = null)
        {

            // Same collection path as the synchronous list call.
            var path = "/ralvobex/studentSpecialEducationProgramAssociations";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copied per call, as in every method here.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Paging entries come first in the query, then change versions, then filters.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // A beginDate of DateTime.MinValue is still non-null and is sent.
            if (beginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (programEducationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programEducationOrganizationId", programEducationOrganizationId)); // query parameter
            if (programName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programName", programName)); // query parameter
            if (programTypeDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programTypeDescriptor", programTypeDescriptor)); // query parameter
            // studentUniqueId is sent as a query filter here, unlike the GetById methods, which
            // put an id in the path.
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (specialEducationSettingDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "specialEducationSettingDescriptor", specialEducationSettingDescriptor)); // query parameter
            // Added with Add, so a duplicate key from the defaults throws before the request.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited GET; the rest of the method runs once the response is complete.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same name as the synchronous list call.
                Exception exception = ExceptionFactory("GetStudentSpecialEducationProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // Wraps status, headers and the deserialized list.
            return new ApiResponse<List<RalvoBexStudentSpecialEducationProgramAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentSpecialEducationProgramAssociation>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentSpecialEducationProgramAssociation>)));
        }

        /// <summary>
        /// Returns only the record. A response the factory lets through but which holds no record
        /// may give null Data.
        /// </summary>
        public RalvoBexStudentSpecialEducationProgramAssociation GetStudentSpecialEducationProgramAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return GetStudentSpecialEducationProgramAssociationsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Parentheses force the await before reading Data.
        /// </summary>
        public async System.Threading.Tasks.Task<RalvoBexStudentSpecialEducationProgramAssociation> GetStudentSpecialEducationProgramAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return (await GetStudentSpecialEducationProgramAssociationsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Fetches one record by id. Optional If-None-Match and Snapshot-Identifier headers are
        /// added when their arguments are not null.
        /// </summary>
        public ApiResponse<RalvoBexStudentSpecialEducationProgramAssociation> GetStudentSpecialEducationProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // A null id stops the call with ApiException code 400 before any header or path work.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSpecialEducationProgramAssociationsApi->GetStudentSpecialEducationProgramAssociationsById");

            // This path template is shared with the delete and put methods; only the HTTP method
            // differs.
            var path = "/ralvobex/studentSpecialEducationProgramAssociations/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copy of the defaults that also receives the two optional conditional headers.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Fills the {id} placeholder with the string form of id.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Under HTTP conditional requests, a matching entity tag lets the server answer 304
            // Not Modified. That response still goes through the factory check and Deserialize
            // like any other.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Both optional headers are independent; either, both or neither may be sent.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Blocking GET with an empty query list.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory gets the raw response before any deserialization is attempted.
                Exception exception = ExceptionFactory("GetStudentSpecialEducationProgramAssociationsById", response);
                if (exception != null) throw exception;
            }

            // Deserializes a single record, not a list, unlike the collection call.
            return new ApiResponse<RalvoBexStudentSpecialEducationProgramAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentSpecialEducationProgramAssociation)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentSpecialEducationProgramAssociation)));
        }

        /// <summary>
        /// Async twin of the lookup by id, with the same required-id check and optional headers.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentSpecialEducationProgramAssociation>> GetStudentSpecialEducationProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // Thrown inside the async method, so the caller sees it when awaiting.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSpecialEducationProgramAssociationsApi->GetStudentSpecialEducationProgramAssociationsById");

            var path = "/ralvobex/studentSpecialEducationProgramAssociations/{id}";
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

            // The path parameter is added before the header parameters.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Same conditional-request header as the synchronous form.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Sent only when supplied.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited GET for a single record.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same operation name as the synchronous lookup.
                Exception exception = ExceptionFactory("GetStudentSpecialEducationProgramAssociationsById", response);
                if (exception != null) throw exception;
            }

            // Same single-record deserialization and cast as the synchronous form.
            return new ApiResponse<RalvoBexStudentSpecialEducationProgramAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentSpecialEducationProgramAssociation)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentSpecialEducationProgramAssociation)));
        }

        /// <summary>
        /// Returns the key-change feed as a list. The arguments mirror those of the deletes feed.
        /// </summary>
        public List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationKeyChange> KeyChangesStudentSpecialEducationProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return KeyChangesStudentSpecialEducationProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Async unwrap of Data from the key-change feed.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationKeyChange>> KeyChangesStudentSpecialEducationProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await KeyChangesStudentSpecialEducationProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Builds a GET on the key-changes path. It has the same optional paging, change-version,
        /// totalCount and snapshot handling as the deletes feed; only the path and the result type
        /// differ.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationKeyChange>> KeyChangesStudentSpecialEducationProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // A fixed path with no placeholder, so no path parameters are needed.
            var path = "/ralvobex/studentSpecialEducationProgramAssociations/keyChanges";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Each feed call gets its own header copy.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            // Accept is added only when one was selected.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // As in the other feeds, zero counts as a value and is sent.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // Change-version bounds go out as separate optional entries, with no check that one is
            // below the other.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // false is still transmitted, since only null is skipped.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Optional snapshot header, the same as in the deletes feed.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Blocking GET on the key-change feed.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name given to the factory for this feed.
                Exception exception = ExceptionFactory("KeyChangesStudentSpecialEducationProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // The response body is read as a list of key-change entries.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationKeyChange>)));
        }

        /// <summary>
        /// Async twin of the key-change feed, with identical request construction.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationKeyChange>>> KeyChangesStudentSpecialEducationProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // Same path as the synchronous feed call.
            var path = "/ralvobex/studentSpecialEducationProgramAssociations/keyChanges";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // Content type is chosen even though GET sends no body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Query entries are added in the same order as in the synchronous form.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Add throws if the defaults already contain this header key.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited transport call.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same factory name as the synchronous feed.
                Exception exception = ExceptionFactory("KeyChangesStudentSpecialEducationProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // Same list deserialization and cast as the synchronous form.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationKeyChange>)));
        }

        /// <summary>
        /// Creates a record with POST. Nothing from the response body is returned, so success is
        /// judged only by the absence of an exception.
        /// </summary>
        public void PoststudentSpecialEducationProgramAssociation(RalvoBexStudentSpecialEducationProgramAssociation studentSpecialEducationProgramAssociation)
        {
            PoststudentSpecialEducationProgramAssociationWithHttpInfo(studentSpecialEducationProgramAssociation);
        }

        /// <summary>
        /// Async create; awaiting passes exceptions through to the caller.
        /// </summary>
        public async System.Threading.Tasks.Task PoststudentSpecialEducationProgramAssociationAsync(RalvoBexStudentSpecialEducationProgramAssociation studentSpecialEducationProgramAssociation)
        {
            await PoststudentSpecialEducationProgramAssociationAsyncWithHttpInfo(studentSpecialEducationProgramAssociation);
        }

        /// <summary>
        /// Requires a non-null model, serializes it as the request body and POSTs it to the
        /// collection path.
        /// </summary>
        public ApiResponse<object> PoststudentSpecialEducationProgramAssociationWithHttpInfo(RalvoBexStudentSpecialEducationProgramAssociation studentSpecialEducationProgramAssociation)
        {
            // Rejects a null model locally with ApiException code 400 before anything is
            // serialized or sent.
            if (studentSpecialEducationProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentSpecialEducationProgramAssociation' when calling StudentSpecialEducationProgramAssociationsApi->PoststudentSpecialEducationProgramAssociation");

            // The collection path, with no id, since the record's identity travels in the body.
            var path = "/ralvobex/studentSpecialEducationProgramAssociations";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // Starts null and is set below from the serialized model.
            Object postBody = null;

            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Serialize produces the body object handed to CallApi. The model is serialized only
            // after the null check, so Serialize never sees null here.
            if (studentSpecialEducationProgramAssociation != null && studentSpecialEducationProgramAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentSpecialEducationProgramAssociation); // http body (model) parameter
            else
                postBody = studentSpecialEducationProgramAssociation; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // POST with the serialized body and the chosen content type.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Only the factory can turn a rejected create into an exception; the returned
                // ApiResponse carries no body.
                Exception exception = ExceptionFactory("PoststudentSpecialEducationProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // Data is always null; the status code and headers are all the caller gets back.
            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async create, with the same validation, serialization and send steps.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<object>> PoststudentSpecialEducationProgramAssociationAsyncWithHttpInfo(RalvoBexStudentSpecialEducationProgramAssociation studentSpecialEducationProgramAssociation)
        {
            // Thrown inside the async method, so it faults the returned task.
            if (studentSpecialEducationProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentSpecialEducationProgramAssociation' when calling StudentSpecialEducationProgramAssociationsApi->PoststudentSpecialEducationProgramAssociation");

            var path = "/ralvobex/studentSpecialEducationProgramAssociations";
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

            // Serializes the model for the body, as in the synchronous form.
            if (studentSpecialEducationProgramAssociation != null && studentSpecialEducationProgramAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentSpecialEducationProgramAssociation); // http body (model) parameter
            else
                postBody = studentSpecialEducationProgramAssociation; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited POST.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same operation name as the synchronous create.
                Exception exception = ExceptionFactory("PoststudentSpecialEducationProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // Returns status and headers only.
            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Replaces the record at id with the given model. An optional If-Match header makes the
        /// replacement conditional.
        /// </summary>
        public void PutstudentSpecialEducationProgramAssociation(string id, RalvoBexStudentSpecialEducationProgramAssociation studentSpecialEducationProgramAssociation, string ifMatch = null)
        {
            PutstudentSpecialEducationProgramAssociationWithHttpInfo(id, studentSpecialEducationProgramAssociation, ifMatch);
        }

        /// <summary>
        /// Async replace; exceptions surface when the task is awaited.
        /// </summary>
        public async System.Threading.Tasks.Task PutstudentSpecialEducationProgramAssociationAsync(string id, RalvoBexStudentSpecialEducationProgramAssociation studentSpecialEducationProgramAssociation, string ifMatch = null)
        {
            await PutstudentSpecialEducationProgramAssociationAsyncWithHttpInfo(id, studentSpecialEducationProgramAssociation, ifMatch);
        }

        /// <summary>
        /// Requires both id and model. It fills the {id} placeholder, serializes the model as the
        /// body and adds If-Match when given, then sends PUT.
        /// </summary>
        public ApiResponse<object> PutstudentSpecialEducationProgramAssociationWithHttpInfo(string id, RalvoBexStudentSpecialEducationProgramAssociation studentSpecialEducationProgramAssociation, string ifMatch = null)
        {
            // id is checked first, so when both arguments are null the ApiException message names
            // id.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSpecialEducationProgramAssociationsApi->PutstudentSpecialEducationProgramAssociation");
            // A null model is rejected locally with code 400, and no request is sent.
            if (studentSpecialEducationProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentSpecialEducationProgramAssociation' when calling StudentSpecialEducationProgramAssociationsApi->PutstudentSpecialEducationProgramAssociation");

            // Same template as the lookup and delete by id.
            var path = "/ralvobex/studentSpecialEducationProgramAssociations/{id}";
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

            // The record is addressed by path id, not by any value inside the serialized model.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The model has already been checked for null, so it is always serialized here.
            if (studentSpecialEducationProgramAssociation != null && studentSpecialEducationProgramAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentSpecialEducationProgramAssociation); // http body (model) parameter
            else
                postBody = studentSpecialEducationProgramAssociation; // byte array
            // Under HTTP conditional requests, the server should apply the PUT only if the
            // record's entity tag still matches. Without ifMatch the replacement is unconditional.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // PUT with a body, headers and the filled path parameter.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory decides whether a failed replacement becomes an exception.
                Exception exception = ExceptionFactory("PutstudentSpecialEducationProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // As with the other writes, Data is null.
            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async replace, with the same two required-argument checks in the same order.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<object>> PutstudentSpecialEducationProgramAssociationAsyncWithHttpInfo(string id, RalvoBexStudentSpecialEducationProgramAssociation studentSpecialEducationProgramAssociation, string ifMatch = null)
        {
            // The id check comes first, as in the synchronous form.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSpecialEducationProgramAssociationsApi->PutstudentSpecialEducationProgramAssociation");
            // A null model faults the task with ApiException code 400.
            if (studentSpecialEducationProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentSpecialEducationProgramAssociation' when calling StudentSpecialEducationProgramAssociationsApi->PutstudentSpecialEducationProgramAssociation");

            var path = "/ralvobex/studentSpecialEducationProgramAssociations/{id}";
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

            // Path parameter for the {id} placeholder.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Serializes the model into the PUT body.
            if (studentSpecialEducationProgramAssociation != null && studentSpecialEducationProgramAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentSpecialEducationProgramAssociation); // http body (model) parameter
            else
                postBody = studentSpecialEducationProgramAssociation; // byte array
            // Optional conditional header, the same as in the synchronous form.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited PUT.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same operation name as the synchronous replace.
                Exception exception = ExceptionFactory("PutstudentSpecialEducationProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // Carries status and headers with null Data.
            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
    }
}
