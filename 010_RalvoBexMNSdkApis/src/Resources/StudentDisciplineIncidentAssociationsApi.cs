/*
 * Wraps the studentDisciplineIncidentAssociations REST resource in typed calls that build each
 * HTTP request by hand and pass it to the ApiClient held by Configuration. Every WithHttpInfo
 * method runs the same pipeline: check any required arguments, copy the default headers, choose
 * content type and Accept, fill the path, query, header and body slots it uses, add a bearer token
 * when one is set, send, let ExceptionFactory turn the response into an exception, and wrap
 * status, headers and data in an ApiResponse. The plain and Async methods only delegate to these
 * and keep the Data part or nothing. Configuration and ExceptionFactory are the only state that
 * persists across calls.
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
    /// Client for the studentDisciplineIncidentAssociations endpoints (/ralvobex/studentDisciplineIncidentAssociations). Every operation comes in four forms: plain and
    /// WithHttpInfo, each sync and async.
    /// </summary>
    public class StudentDisciplineIncidentAssociationsApi : IStudentDisciplineIncidentAssociationsApi, IApiAccessor
    {
        /// <summary>
        /// Builds a private Configuration with only BasePath set here. Default headers and tokens
        /// added through this instance stay on it and are not shared with objects built on
        /// Configuration.Default.
        /// </summary>
        public StudentDisciplineIncidentAssociationsApi(String basePath)
        {
            this.Configuration = new Configuration { BasePath = basePath };
            // Replaces the field initializer's null-returning lambda. After construction, every
            // request method consults Configuration.DefaultExceptionFactory unless a caller
            // assigns another delegate.
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// With no argument, or with null, this falls back to the shared Configuration.Default
        /// object. Every instance built that way sees the same default headers and access token, so
        /// AddDefaultHeader on one of them changes what the others send.
        /// </summary>
        public StudentDisciplineIncidentAssociationsApi(Configuration configuration = null)
        {
            this.Configuration = configuration ?? RalvoBex.MN.Sdk.Client.Configuration.Default;
            // Both constructors set the same factory. Only the choice of Configuration differs
            // between them.
            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Reads the base URL from the RestClient inside Configuration.ApiClient rather than from a
        /// BasePath property. It therefore reports whatever that RestClient currently holds.
        /// </summary>
        public String GetBasePath()
        {
            // ToString on the Uri gives its full text form. A null BaseUrl would throw
            // NullReferenceException here.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Read afresh at each step of every request, never cached. Assigning a new Configuration
        /// between calls changes the ApiClient, headers and token that later calls use.
        /// </summary>
        public Configuration Configuration { get; set; }

        /// <summary>
        /// Backing delegate that maps an operation name and raw response to an exception, or to
        /// null for success. Assigning null through the property disables the error check in every
        /// request method.
        /// </summary>
        private RalvoBex.MN.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        public RalvoBex.MN.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // A delegate combined with += holds several targets, and invoking it would keep
                // only the last target's result, so the getter refuses that case. Because request
                // methods read this property only after sending, a two-handler delegate makes each
                // call throw InvalidOperationException after the server has already received the
                // request.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                // A single-target delegate or null passes straight through. Callers test for null
                // before invoking it.
                return _exceptionFactory;
            }
            // The setter does no validation. A multicast value is accepted here and only rejected
            // when read.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Wraps the configuration's live dictionary without copying it. Later AddDefaultHeader
        /// calls show through the returned view, while writes through the view throw
        /// NotSupportedException.
        /// </summary>
        public IDictionary<String, String> DefaultHeader()
        {
            // Builds a new wrapper on each call, but every wrapper reads the same underlying
            // dictionary.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Stores the header on Configuration, not on this instance. With the shared default
        /// configuration it reaches every API object using that configuration. Each request copies
        /// these entries into its own header dictionary at call time.
        /// </summary>
        public void AddDefaultHeader(string key, string value)
        {
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Drops the ApiResponse, so status code and headers are lost. The null-id ApiException and
        /// any exception from ExceptionFactory still reach the caller.
        /// </summary>
        public void DeleteStudentDisciplineIncidentAssociationById(string id, string ifMatch = null)
        {
            DeleteStudentDisciplineIncidentAssociationByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Awaits the WithHttpInfo variant and ignores its result. No cancellation token is
        /// accepted, so the caller can only wait for the task to finish.
        /// </summary>
        public async System.Threading.Tasks.Task DeleteStudentDisciplineIncidentAssociationByIdAsync(string id, string ifMatch = null)
        {
            await DeleteStudentDisciplineIncidentAssociationByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Sends DELETE to the item path for one association. Data in the returned ApiResponse is
        /// always null, because this method never deserializes the body.
        /// </summary>
        public ApiResponse<Object> DeleteStudentDisciplineIncidentAssociationByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // Only null is rejected, and the 400 is set locally without sending any request. An
            // empty string passes this check.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentDisciplineIncidentAssociationsApi->DeleteStudentDisciplineIncidentAssociationById");

            // The {id} placeholder pairs with the "id" key added to pathParams below, so the two
            // names must change together.
            var path = "/ralvobex/studentDisciplineIncidentAssociations/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copies the configured defaults into a dictionary used only by this call. The Accept,
            // If-Match and Authorization entries added below therefore never land in
            // Configuration.DefaultHeader.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // Both selections offer only application/json. The chosen content type is passed to
            // CallApi even though this DELETE carries no body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] { "application/json" });
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] { "application/json" });
            // Accept is added only when ApiClient returns a value. Dictionary.Add throws
            // ArgumentException if the copied defaults already hold an Accept key, and that
            // happens before anything is sent.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // ParameterToString turns the id into the text that fills the placeholder.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only when given, making the delete conditional on the caller's
            // version tag under HTTP conditional-request rules. Like Accept, it uses Add and
            // throws on a duplicate default key.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Synchronous send with a null body. The cast expects CallApi to hand back an
            // IRestResponse, and any other object throws InvalidCastException here.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            // Casting the HttpStatusCode enum gives its numeric value, for example 204 for
            // NoContent. That number is what the returned ApiResponse stores.
            int statusCode = (int)response.StatusCode;

            // The factory receives the operation name and the whole response. A null result counts
            // as success whatever the status, so a factory that returns null for a 404 lets this
            // method return normally.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteStudentDisciplineIncidentAssociationById", response);
                if (exception != null) throw exception;
            }

            // Header values are flattened with ToString. ToDictionary throws ArgumentException if
            // the response lists two headers with the same name.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async twin of the method above with identical validation, headers and error handling.
        /// Only the send is awaited through CallApiAsync.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentDisciplineIncidentAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            // This check runs before the first await, but because the method is async, the
            // ApiException is stored in the returned task. It surfaces when the task is awaited,
            // not at the call itself.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentDisciplineIncidentAssociationsApi->DeleteStudentDisciplineIncidentAssociationById");

            var path = "/ralvobex/studentDisciplineIncidentAssociations/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Each call gets its own copy, so overlapping async calls on one instance never share
            // a header dictionary.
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

            // Same argument order as the synchronous CallApi call. Only the method name and the
            // await differ.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Passes the same operation name as the synchronous version, so a factory cannot
                // tell sync and async calls apart.
                Exception exception = ExceptionFactory("DeleteStudentDisciplineIncidentAssociationById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Returns only Data, the list deserialized from the /deletes response. All six arguments
        /// pass through unchanged.
        /// </summary>
        public List<TrackedChangesRalvoBexStudentDisciplineIncidentAssociationDelete> DeletesStudentDisciplineIncidentAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return DeletesStudentDisciplineIncidentAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Awaits the WithHttpInfo form and unwraps Data. Exceptions surface when the returned task
        /// is awaited.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentDisciplineIncidentAssociationDelete>> DeletesStudentDisciplineIncidentAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await DeletesStudentDisciplineIncidentAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Reads the /deletes sub-path and deserializes the body as a list of TrackedChanges…Delete
        /// records. No argument is required, so a call with every value null sends no query string
        /// and no Snapshot-Identifier header.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentAssociationDelete>> DeletesStudentDisciplineIncidentAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // A fixed literal with no placeholder, so pathParams stays empty for this operation.
            var path = "/ralvobex/studentDisciplineIncidentAssociations/deletes";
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

            // Each filter is added only when it has a value, in the order written. With offset 0
            // and limit 25 and the rest null, queryParams ends up holding two pairs, offset then
            // limit; zero is a value and is sent.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The change-version bounds are long?, so values beyond int range can be passed.
            // Either bound may be given alone.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount is bool?, so an explicit false is still sent; only null leaves it out.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot identifier goes in a header rather than the query. Add throws if the
            // copied defaults already contain Snapshot-Identifier.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // GET with a null postBody. The content type chosen above is still passed along.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesStudentDisciplineIncidentAssociations", response);
                if (exception != null) throw exception;
            }

            // Deserialize is asked for List<…Delete>, and the cast passes a null result through as
            // null Data rather than an empty list. The plain wrapper then returns that null to its
            // caller.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentDisciplineIncidentAssociationDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentDisciplineIncidentAssociationDelete>)));
        }

        /// <summary>
        /// Same request and result shaping as the synchronous deletes call. Only the send is
        /// awaited.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentAssociationDelete>>> DeletesStudentDisciplineIncidentAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/studentDisciplineIncidentAssociations/deletes";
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

            // Query pairs are built in the same order as the synchronous version, so both produce
            // identical URLs for identical arguments.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Header placement and the duplicate-key rule match the synchronous deletes call.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesStudentDisciplineIncidentAssociations", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentDisciplineIncidentAssociationDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentDisciplineIncidentAssociationDelete>)));
        }

        /// <summary>
        /// Lists associations, optionally filtered. With no arguments the request goes to the bare
        /// collection path with no query string.
        /// </summary>
        public List<RalvoBexStudentDisciplineIncidentAssociation> GetStudentDisciplineIncidentAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string studentUniqueId = null, string id = null, string snapshotIdentifier = null)
        {
            // Only Data is returned. Response headers are available only through the WithHttpInfo
            // form.
            return GetStudentDisciplineIncidentAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, incidentIdentifier, schoolId, studentUniqueId, id, snapshotIdentifier).Data;
        }

        public async System.Threading.Tasks.Task<List<RalvoBexStudentDisciplineIncidentAssociation>> GetStudentDisciplineIncidentAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string studentUniqueId = null, string id = null, string snapshotIdentifier = null)
        {
            return (await GetStudentDisciplineIncidentAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, incidentIdentifier, schoolId, studentUniqueId, id, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Builds the collection GET. Paging and change-version filters come first, then
        /// incidentIdentifier, schoolId, studentUniqueId and id, each added only when non-null.
        /// </summary>
        public ApiResponse<List<RalvoBexStudentDisciplineIncidentAssociation>> GetStudentDisciplineIncidentAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string studentUniqueId = null, string id = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/studentDisciplineIncidentAssociations";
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

            // For offset 0, limit 25 and schoolId 255901 with the rest null, queryParams ends with
            // three pairs in the order offset, limit, schoolId. A null filter adds nothing rather
            // than an empty pair.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // A string filter is skipped only when null. An empty string is still passed to
            // ParameterToKeyValuePairs and becomes a query pair.
            if (incidentIdentifier != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "incidentIdentifier", incidentIdentifier)); // query parameter
            if (schoolId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            // Here id is a query filter on the collection, not a path segment as in
            // GetStudentDisciplineIncidentAssociationsById.
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // Snapshot-Identifier is the one optional argument that goes in a header instead of
            // the query.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentDisciplineIncidentAssociations", response);
                if (exception != null) throw exception;
            }

            // The cast expects a list of models. The response headers stay in this ApiResponse,
            // but the plain wrapper drops them.
            return new ApiResponse<List<RalvoBexStudentDisciplineIncidentAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentDisciplineIncidentAssociation>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentDisciplineIncidentAssociation>)));
        }

        /// <summary>
        /// Awaited twin of the list call, with the same ten optional arguments in the same order.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentDisciplineIncidentAssociation>>> GetStudentDisciplineIncidentAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, int? schoolId = null, string studentUniqueId = null, string id = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/studentDisciplineIncidentAssociations";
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

            // Query order mirrors the synchronous list call line for line.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (incidentIdentifier != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "incidentIdentifier", incidentIdentifier)); // query parameter
            if (schoolId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited GET with a null body. The response goes through the same factory check
            // afterwards.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentDisciplineIncidentAssociations", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<RalvoBexStudentDisciplineIncidentAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentDisciplineIncidentAssociation>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentDisciplineIncidentAssociation>)));
        }

        /// <summary>
        /// Returns only the deserialized model. When ifNoneMatch is used, call the WithHttpInfo
        /// form to read the status and tell a not-modified reply from a full one.
        /// </summary>
        public RalvoBexStudentDisciplineIncidentAssociation GetStudentDisciplineIncidentAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return GetStudentDisciplineIncidentAssociationsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Unwraps Data after the awaited call, so conditional-request status information is lost
        /// here as well.
        /// </summary>
        public async System.Threading.Tasks.Task<RalvoBexStudentDisciplineIncidentAssociation> GetStudentDisciplineIncidentAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return (await GetStudentDisciplineIncidentAssociationsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Fetches one association by its path id. Two optional headers let the caller make the
        /// read conditional or tie it to a snapshot.
        /// </summary>
        public ApiResponse<RalvoBexStudentDisciplineIncidentAssociation> GetStudentDisciplineIncidentAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // Null id is rejected locally with code 400 before any header work or network call.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentDisciplineIncidentAssociationsApi->GetStudentDisciplineIncidentAssociationsById");

            var path = "/ralvobex/studentDisciplineIncidentAssociations/{id}";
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

            // The id fills the path placeholder; it is not sent as a query value.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match asks the server to omit the body when its current version matches the
            // given tag, per HTTP conditional GET. ExceptionFactory then decides whether that
            // reply counts as an error.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Both optional headers go through Add, so each would throw on a duplicate key copied
            // from the defaults.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentDisciplineIncidentAssociationsById", response);
                if (exception != null) throw exception;
            }

            // Deserializes a single model, not a list. A body that yields null from Deserialize
            // becomes null Data.
            return new ApiResponse<RalvoBexStudentDisciplineIncidentAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentDisciplineIncidentAssociation)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentDisciplineIncidentAssociation)));
        }

        /// <summary>
        /// Same validation and headers as the synchronous by-id call. Only the send is awaited.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentDisciplineIncidentAssociation>> GetStudentDisciplineIncidentAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // In this async method the missing-id ApiException is carried by the returned task.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentDisciplineIncidentAssociationsApi->GetStudentDisciplineIncidentAssociationsById");

            var path = "/ralvobex/studentDisciplineIncidentAssociations/{id}";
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

            // Awaited GET against the item path. The headers built above are sent unchanged.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentDisciplineIncidentAssociationsById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<RalvoBexStudentDisciplineIncidentAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentDisciplineIncidentAssociation)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentDisciplineIncidentAssociation)));
        }

        /// <summary>
        /// Same argument set and request shape as the deletes feed, but aimed at /keyChanges and
        /// deserialized into KeyChange records.
        /// </summary>
        public List<TrackedChangesRalvoBexStudentDisciplineIncidentAssociationKeyChange> KeyChangesStudentDisciplineIncidentAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // Returns the list only. A null body from the server gives null here, not an empty
            // list.
            return KeyChangesStudentDisciplineIncidentAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentDisciplineIncidentAssociationKeyChange>> KeyChangesStudentDisciplineIncidentAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            return (await KeyChangesStudentDisciplineIncidentAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier)).Data;
        }

        /// <summary>
        /// Mirrors the deletes request except for the path literal, the operation name passed to
        /// ExceptionFactory and the target list type.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentAssociationKeyChange>> KeyChangesStudentDisciplineIncidentAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // A fixed literal with no placeholder, so pathParams is unused.
            var path = "/ralvobex/studentDisciplineIncidentAssociations/keyChanges";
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

            // Optional filters are added only when non-null, in the same order as the deletes
            // feed.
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
                Exception exception = ExceptionFactory("KeyChangesStudentDisciplineIncidentAssociations", response);
                if (exception != null) throw exception;
            }

            // The cast expects a list of KeyChange records. A mismatch in the deserialized type
            // would throw InvalidCastException here.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentDisciplineIncidentAssociationKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentDisciplineIncidentAssociationKeyChange>)));
        }

        /// <summary>
        /// Awaited twin of the key-changes call.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentAssociationKeyChange>>> KeyChangesStudentDisciplineIncidentAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/studentDisciplineIncidentAssociations/keyChanges";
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

            // Awaited GET. The remaining steps match the synchronous key-changes method.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesStudentDisciplineIncidentAssociations", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexStudentDisciplineIncidentAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentDisciplineIncidentAssociationKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentDisciplineIncidentAssociationKeyChange>)));
        }

        /// <summary>
        /// Creates an association from the given model. Nothing is returned, so status and response
        /// headers are only available through the WithHttpInfo form.
        /// </summary>
        public void PostStudentDisciplineIncidentAssociation(RalvoBexStudentDisciplineIncidentAssociation studentDisciplineIncidentAssociation)
        {
            PostStudentDisciplineIncidentAssociationWithHttpInfo(studentDisciplineIncidentAssociation);
        }

        public async System.Threading.Tasks.Task PostStudentDisciplineIncidentAssociationAsync(RalvoBexStudentDisciplineIncidentAssociation studentDisciplineIncidentAssociation)
        {
            await PostStudentDisciplineIncidentAssociationAsyncWithHttpInfo(studentDisciplineIncidentAssociation);
        }

        /// <summary>
        /// Posts the model as the request body to the collection path. Data in the result is always
        /// null.
        /// </summary>
        public ApiResponse<Object> PostStudentDisciplineIncidentAssociationWithHttpInfo(RalvoBexStudentDisciplineIncidentAssociation studentDisciplineIncidentAssociation)
        {
            // The model is required. Null is rejected with a locally made 400 before any header or
            // body work.
            if (studentDisciplineIncidentAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentDisciplineIncidentAssociation' when calling StudentDisciplineIncidentAssociationsApi->PostStudentDisciplineIncidentAssociation");

            var path = "/ralvobex/studentDisciplineIncidentAssociations";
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

            // Serializes the model through ApiClient.Serialize into postBody. CallApi receives it
            // together with the application/json content type chosen above.
            if (studentDisciplineIncidentAssociation != null && studentDisciplineIncidentAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentDisciplineIncidentAssociation); // http body (model) parameter
            else
                postBody = studentDisciplineIncidentAssociation; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // POST to the collection path. No path or query values are involved, only headers and
            // the serialized body.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostStudentDisciplineIncidentAssociation", response);
                if (exception != null) throw exception;
            }

            // The reply body is not read, so Data is null. Status and headers are the whole
            // result.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async create with the same null check and serialization. Errors arrive through the
        /// returned task.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentDisciplineIncidentAssociationAsyncWithHttpInfo(RalvoBexStudentDisciplineIncidentAssociation studentDisciplineIncidentAssociation)
        {
            if (studentDisciplineIncidentAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentDisciplineIncidentAssociation' when calling StudentDisciplineIncidentAssociationsApi->PostStudentDisciplineIncidentAssociation");

            var path = "/ralvobex/studentDisciplineIncidentAssociations";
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

            // Serialization happens before the await, so a serializer exception is also stored in
            // the returned task.
            if (studentDisciplineIncidentAssociation != null && studentDisciplineIncidentAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentDisciplineIncidentAssociation); // http body (model) parameter
            else
                postBody = studentDisciplineIncidentAssociation; // byte array

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostStudentDisciplineIncidentAssociation", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Replaces one association. The id selects the path, the model is the body, and ifMatch
        /// optionally makes the write conditional.
        /// </summary>
        public void PutStudentDisciplineIncidentAssociation(string id, RalvoBexStudentDisciplineIncidentAssociation studentDisciplineIncidentAssociation, string ifMatch = null)
        {
            PutStudentDisciplineIncidentAssociationWithHttpInfo(id, studentDisciplineIncidentAssociation, ifMatch);
        }

        public async System.Threading.Tasks.Task PutStudentDisciplineIncidentAssociationAsync(string id, RalvoBexStudentDisciplineIncidentAssociation studentDisciplineIncidentAssociation, string ifMatch = null)
        {
            await PutStudentDisciplineIncidentAssociationAsyncWithHttpInfo(id, studentDisciplineIncidentAssociation, ifMatch);
        }

        /// <summary>
        /// Both id and model are required and are checked in that order. With both null, the
        /// message names id.
        /// </summary>
        public ApiResponse<Object> PutStudentDisciplineIncidentAssociationWithHttpInfo(string id, RalvoBexStudentDisciplineIncidentAssociation studentDisciplineIncidentAssociation, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentDisciplineIncidentAssociationsApi->PutStudentDisciplineIncidentAssociation");
            if (studentDisciplineIncidentAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentDisciplineIncidentAssociation' when calling StudentDisciplineIncidentAssociationsApi->PutStudentDisciplineIncidentAssociation");

            var path = "/ralvobex/studentDisciplineIncidentAssociations/{id}";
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

            // The path id is filled independently of the body. This method never compares it with
            // any identifier inside the model.
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The model is serialized exactly as in the POST methods.
            if (studentDisciplineIncidentAssociation != null && studentDisciplineIncidentAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentDisciplineIncidentAssociation); // http body (model) parameter
            else
                postBody = studentDisciplineIncidentAssociation; // byte array
            // With ifMatch set, the update depends on the server's current version matching the
            // tag. Without it, no If-Match header is sent at all.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // PUT to the item path with the serialized body and any conditional header.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutStudentDisciplineIncidentAssociation", response);
                if (exception != null) throw exception;
            }

            // Data is null here too. Callers read success only from the status and from the
            // absence of an exception.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Async replace with the same two checks, in the same order, stored in the returned task.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentDisciplineIncidentAssociationAsyncWithHttpInfo(string id, RalvoBexStudentDisciplineIncidentAssociation studentDisciplineIncidentAssociation, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentDisciplineIncidentAssociationsApi->PutStudentDisciplineIncidentAssociation");
            if (studentDisciplineIncidentAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentDisciplineIncidentAssociation' when calling StudentDisciplineIncidentAssociationsApi->PutStudentDisciplineIncidentAssociation");

            var path = "/ralvobex/studentDisciplineIncidentAssociations/{id}";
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
            if (studentDisciplineIncidentAssociation != null && studentDisciplineIncidentAssociation.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(studentDisciplineIncidentAssociation); // http body (model) parameter
            else
                postBody = studentDisciplineIncidentAssociation; // byte array
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // Awaited PUT. The remaining result shaping matches the synchronous replace.
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name matches the synchronous PUT, so a factory treats both
                // variants the same way.
                Exception exception = ExceptionFactory("PutStudentDisciplineIncidentAssociation", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
    }
}
