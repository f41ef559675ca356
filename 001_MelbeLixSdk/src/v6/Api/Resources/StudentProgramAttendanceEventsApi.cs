/*
 * Wraps the HTTP resource for student program attendance events as typed C# calls: deleting by id,
 * listing with optional filters, fetching by id, reading the deletes and keyChanges sub-paths
 * within change-version bounds, creating, and replacing by id. Each operation comes in four forms,
 * and the plain and Async forms only unwrap or await the WithHttpInfo forms, which do the real
 * work. A WithHttpInfo body checks any required arguments, copies the configured default headers,
 * and adds Accept, path, query, conditional and snapshot values. It then sets a bearer token when
 * one is configured, sends through Configuration.ApiClient, lets ExceptionFactory turn the
 * response into an exception, and finally wraps the status, headers and any deserialized body.
 * Every call reads the shared Configuration when it runs, while ExceptionFactory is copied from it
 * once, at construction.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp;
using Polly;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Resources;

namespace MelbeLix.Sdk.v6.Api.Resources 
{
    /// <summary>
    /// The instance keeps no per-request state; its only mutable members are the Configuration
    /// property and the ExceptionFactory delegate, so changing either affects every later call made
    /// through this object.
    /// </summary>
    public class StudentProgramAttendanceEventsApi : IStudentProgramAttendanceEventsApi, MelbeLix.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// The initial delegate returns null for any operation name and response, which the request
        /// methods treat as no error; both constructors overwrite it before any request method can
        /// read it.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Builds a new Configuration object with only BasePath set here, so this instance does not
        /// use Configuration.Default. Every other setting, such as AccessToken or DefaultHeader,
        /// starts with whatever a new Configuration holds.
        /// </summary>
        public StudentProgramAttendanceEventsApi(String basePath)
        {
            this.Configuration = new MelbeLix.Sdk.Client.Configuration { BasePath = basePath };

            // Copied once from the configuration just built; assigning a different Configuration
            // to this instance later leaves this delegate unchanged.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// With no argument or with null, falls back to Configuration.Default. Otherwise the
        /// caller's object is stored by reference, so edits the caller later makes to it, such as a
        /// new AccessToken, are seen by the next request from this instance.
        /// </summary>
        public StudentProgramAttendanceEventsApi(MelbeLix.Sdk.Client.Configuration configuration = null)
        {
            if (configuration == null)
                this.Configuration = MelbeLix.Sdk.Client.Configuration.Default;
            else
                this.Configuration = configuration;

            // The setter stores the value without any check; the multicast test below only runs
            // when the property is read.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        public String GetBasePath()
        {
            // The value is read from the RestClient inside Configuration.ApiClient each time it is
            // called. It reflects whichever ApiClient the configuration holds at that moment, not
            // a value kept on this class.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Calls compile with an obsolete warning and leave every setting as it was. Requests keep
        /// going to the base URL that GetBasePath reports from Configuration.ApiClient.
        /// </summary>
        [Obsolete("SetBasePath is deprecated, please do 'Configuration.ApiClient = new ApiClient(\"http://new-path\")' instead.")]
        public void SetBasePath(String basePath)
        {
            // do nothing
        }

        /// <summary>
        /// Each request method reads this property anew for headers, token and client, so assigning
        /// another Configuration redirects all later calls. The ExceptionFactory copied at
        /// construction stays as it was.
        /// </summary>
        public MelbeLix.Sdk.Client.Configuration Configuration { get; set; }

        /// <summary>
        /// Each request method reads this property twice, once for the null test and once to invoke
        /// it, and each read runs the multicast check in the getter.
        /// </summary>
        public MelbeLix.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // GetInvocationList returns one entry for a single handler and one per handler for
                // a combined delegate. Example: assigning f + g gives a Length of 2, so the next
                // read throws, while assigning f alone passes.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    // The check runs on read, not on assignment, so a combined delegate can be
                    // stored without error, and the failure appears at the next request that
                    // consults the factory.
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                // Null passes through unchanged. The request methods then skip the exception step
                // and return the response wrapper whatever its status code.
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }

        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // Returns a ReadOnlyDictionary wrapper over Configuration.DefaultHeader rather than a
            // copy. Headers later added through the configuration show through it, and writes
            // through the wrapper throw NotSupportedException.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        [Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            // Forwards to the Configuration object and stores nothing here. Whatever that call
            // changes is shared by every API object holding the same Configuration, and each
            // request copies the default headers anew when it starts.
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Sends the delete and discards the response wrapper. A normal return is the only sign of
        /// success; a null id, an exception from the client, or one produced by ExceptionFactory
        /// ends the call with that exception.
        /// </summary>
        public void DeleteStudentProgramAttendanceEventById (string id, string ifMatch = null)
        {
             DeleteStudentProgramAttendanceEventByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// The steps run in a fixed order. A null id is rejected with a client-side ApiException
        /// carrying 400 before any network traffic. Then the headers are built, DELETE is sent, and
        /// the response goes through ExceptionFactory. The wrapper holds the numeric status and
        /// headers, with Data set to null because no body is read.
        /// </summary>
        public MelbeLix.Sdk.Client.ApiResponse<Object> DeleteStudentProgramAttendanceEventByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentProgramAttendanceEventsApi->DeleteStudentProgramAttendanceEventById");

            // The {id} placeholder stays in the template string, and its value travels separately
            // in pathParams under the key id, so the placeholder name and that key must stay
            // identical.
            var path = "/ralvobex/studentProgramAttendanceEvents/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copies the configured defaults into a dictionary owned by this call, so the headers
            // added below never reach Configuration.DefaultHeader. Later additions use Add, so a
            // default header named exactly Accept or If-Match makes that Add throw
            // ArgumentException. Authorization is set through the indexer and replaces a default
            // of that name.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            // The form and file collections stay empty in every operation of this class. They are
            // created only because CallApi takes them as arguments.
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // This operation has no body argument, so postBody keeps this null value up to the
            // CallApi call.
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // The candidate list holds only application/json. The chosen value goes to CallApi as
            // the content type, even though this DELETE has a null body.
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            // The header is added only when SelectHeaderAccept returns a value. On null the
            // request gets no Accept header from this step, though one copied from the defaults
            // would still be present.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // path parameters
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); 

            // header parameters
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); 

            // Authentication setting, if any
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Casting the HttpStatusCode enum yields its number, for example NoContent becomes 204
            // and NotFound becomes 404; this number is what the wrapper stores.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory receives the plain operation name, not the method name. The
                // synchronous and async forms pass the same string, so a factory cannot tell them
                // apart from this argument.
                Exception exception = ExceptionFactory("DeleteStudentProgramAttendanceEventById", response);
                // A null result means the factory accepted the response. Any other exception is
                // thrown unchanged, so callers catch the factory's own exception type rather than
                // a wrapper.
                if (exception != null) throw exception;
            }

            // Headers become a dictionary keyed by name, with values turned into strings.
            // ToDictionary throws ArgumentException if the response carries two headers with
            // exactly the same name.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        public async System.Threading.Tasks.Task DeleteStudentProgramAttendanceEventByIdAsync (string id, string ifMatch = null)
        {
             // Awaits the HttpInfo form and drops its wrapper. Because both methods are async,
             // even the null-id ApiException reaches the caller through the returned task rather
             // than at the call itself.
             await DeleteStudentProgramAttendanceEventByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// Follows the synchronous delete step for step; the only difference is the awaited
        /// CallApiAsync. A change to checks, headers or the operation name must be made in both
        /// places to keep the two forms alike.
        /// </summary>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> DeleteStudentProgramAttendanceEventByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentProgramAttendanceEventsApi->DeleteStudentProgramAttendanceEventById");

            // Same template and placeholder as the synchronous delete; the id value reaches it
            // only through pathParams.
            var path = "/ralvobex/studentProgramAttendanceEvents/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Each call builds its own header dictionary, so concurrent calls on one instance
            // share no header state. Only the Configuration they copy from is shared.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // path parameters
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); 

            // header parameters
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); 

            // Authentication setting, if any
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
            {
                // The token is read from Configuration when the request is built, so a token
                // changed between calls is used by the next one. A null or empty token leaves out
                // the Authorization header added here, but keeps any copied from the defaults.
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory gets the raw response after the await, so it sees the same object
                // and the same operation name as in the synchronous path.
                Exception exception = ExceptionFactory("DeleteStudentProgramAttendanceEventById", response);
                if (exception != null) throw exception;
            }

            // Data is the literal null, so for a delete the wrapper only reports the status code
            // and headers.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        public System.Collections.Generic.List<TrackedChangesRalvoBexStudentProgramAttendanceEventDelete> DeletesStudentProgramAttendanceEvents (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // The WithHttpInfo form does all the work; this form keeps only Data and drops the
             // status and headers. Callers that need the response headers must call the
             // WithHttpInfo form directly.
             MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexStudentProgramAttendanceEventDelete>> localVarResponse = DeletesStudentProgramAttendanceEventsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Reads the deletes sub-resource with optional paging and change-version bounds. No
        /// argument is required, so there is no validation step, and a call with every argument
        /// null sends a GET with no query entries from this method.
        /// </summary>
        public MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexStudentProgramAttendanceEventDelete>> DeletesStudentProgramAttendanceEventsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // A fixed path with no placeholder, so pathParams stays empty for this operation.
            var path = "/ralvobex/studentProgramAttendanceEvents/deletes";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            // Dictionary.Add throws ArgumentException if the copied defaults already hold the key
            // Accept, so the default headers must not define it when SelectHeaderAccept returns a
            // value.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // query params
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // Each nullable argument is appended only when it has a value, so 0 and false are sent
            // while null is left out. Example: offset 0, limit 25 and totalCount false give three
            // entries, in the order of these lines, and the two version bounds stay absent.
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The version bounds are forwarded as given. No check here compares them, so a minimum
            // above the maximum reaches the server unchanged.
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // header parameters
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // Authentication setting, if any
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
            {
                // Set last and through the indexer, so the bearer token replaces any Authorization
                // entry copied from the default headers instead of throwing as Add would.
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The number is stored in the wrapper as it is, whether or not ExceptionFactory treats
            // it as an error.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name is the plural deletes name, shared with the async form, so a
                // factory can match on it to treat this feed differently.
                Exception exception = ExceptionFactory("DeletesStudentProgramAttendanceEvents", response);
                if (exception != null) throw exception;
            }

            // Deserialize receives the whole response and the target list type, and its result is
            // cast to that list type. If the factory let an error response through,
            // deserialization still runs on that body.
            return new MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexStudentProgramAttendanceEventDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (System.Collections.Generic.List<TrackedChangesRalvoBexStudentProgramAttendanceEventDelete>) Configuration.ApiClient.Deserialize(response, typeof(System.Collections.Generic.List<TrackedChangesRalvoBexStudentProgramAttendanceEventDelete>)));
            
        }

        public async System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexStudentProgramAttendanceEventDelete>> DeletesStudentProgramAttendanceEventsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Awaits the HttpInfo form and returns only Data; exceptions from the argument
             // handling, the client or the factory surface through the returned task.
             MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexStudentProgramAttendanceEventDelete>> localVarResponse = await DeletesStudentProgramAttendanceEventsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Async copy of the deletes query. Its query parameters, snapshot header and operation
        /// name must match the synchronous form so that both forms send the same request.
        /// </summary>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexStudentProgramAttendanceEventDelete>>> DeletesStudentProgramAttendanceEventsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // Same deletes path as the synchronous form; no placeholder, so no path values are
            // needed.
            var path = "/ralvobex/studentProgramAttendanceEvents/deletes";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Defaults are copied per call, as in every operation here, so the Snapshot-Identifier
            // header added below stays local to this request.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // query params
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // The query entries are built in the same order and with the same null rules as the
            // synchronous form, so both produce identical query strings for the same arguments.
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // header parameters
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // Authentication setting, if any
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
            {
                // Bearer token from the configuration at call time; an empty token counts as none.
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same operation name as the synchronous deletes call, so factory behaviour is
                // identical in both forms.
                Exception exception = ExceptionFactory("DeletesStudentProgramAttendanceEvents", response);
                if (exception != null) throw exception;
            }

            // The list type named in typeof must match the cast, or the cast throws
            // InvalidCastException when the result is assigned.
            return new MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexStudentProgramAttendanceEventDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (System.Collections.Generic.List<TrackedChangesRalvoBexStudentProgramAttendanceEventDelete>) Configuration.ApiClient.Deserialize(response, typeof(System.Collections.Generic.List<TrackedChangesRalvoBexStudentProgramAttendanceEventDelete>)));
            
        }

        public System.Collections.Generic.List<RalvoBexStudentProgramAttendanceEvent> GetStudentProgramAttendanceEvents (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, System.DateTime? eventDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string attendanceEventReason = null, double? eventDuration = null, string id = null, int? programAttendanceDuration = null, string snapshotIdentifier = null)
        {
             // Convenience form of the filtered collection query that returns only the list. All
             // eighteen arguments are optional and positional, and several adjacent ones share a
             // type, so passing them by name avoids mixing them up.
             MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<RalvoBexStudentProgramAttendanceEvent>> localVarResponse = GetStudentProgramAttendanceEventsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, attendanceEventCategoryDescriptor, eventDate, educationOrganizationId, programEducationOrganizationId, programName, programTypeDescriptor, studentUniqueId, educationalEnvironmentDescriptor, attendanceEventReason, eventDuration, id, programAttendanceDuration, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Each filter maps to a query parameter of the same name and is skipped when null;
        /// snapshotIdentifier alone goes into a header. Here id is a query filter, unlike the by-id
        /// methods where it fills the path.
        /// </summary>
        public MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<RalvoBexStudentProgramAttendanceEvent>> GetStudentProgramAttendanceEventsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, System.DateTime? eventDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string attendanceEventReason = null, double? eventDuration = null, string id = null, int? programAttendanceDuration = null, string snapshotIdentifier = null)
        {

            // The collection path, the same as the one PostStudentProgramAttendanceEvent uses;
            // only the HTTP method tells the two operations apart.
            var path = "/ralvobex/studentProgramAttendanceEvents";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call copy of the defaults; with eighteen optional arguments, only Accept and
            // Snapshot-Identifier are added to it by Add, and Authorization by the indexer.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // query params
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // Paging and version arguments come first, then the descriptor and key filters.
            // Example: offset 50 with limit 25 sends offset=50 and limit=25, with every other
            // entry absent.
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (attendanceEventCategoryDescriptor != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "attendanceEventCategoryDescriptor", attendanceEventCategoryDescriptor)); // query parameter
            // The DateTime is turned into text by ParameterToKeyValuePairs, so the date format on
            // the wire is decided there and not here.
            if (eventDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "eventDate", eventDate)); // query parameter
            if (educationOrganizationId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (programEducationOrganizationId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "programEducationOrganizationId", programEducationOrganizationId)); // query parameter
            if (programName != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "programName", programName)); // query parameter
            if (programTypeDescriptor != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "programTypeDescriptor", programTypeDescriptor)); // query parameter
            if (studentUniqueId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (educationalEnvironmentDescriptor != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "educationalEnvironmentDescriptor", educationalEnvironmentDescriptor)); // query parameter
            if (attendanceEventReason != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "attendanceEventReason", attendanceEventReason)); // query parameter
            // The double duration is handed over as is; its text form, including the decimal
            // separator, comes from ParameterToKeyValuePairs.
            if (eventDuration != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "eventDuration", eventDuration)); // query parameter
            // id here is only one more filter sent in the query string; it neither fills a path
            // placeholder nor is it required.
            if (id != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // The last query filter; any filter added later must be added to both the synchronous
            // and async bodies in the same position.
            if (programAttendanceDuration != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "programAttendanceDuration", programAttendanceDuration)); // query parameter
            // header parameters
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // Authentication setting, if any
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
            {
                // Bearer token set last, replacing any default Authorization value.
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Numeric status taken from the response enum before the factory is consulted.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The list query reports its own operation name to the factory, shared with the
                // async form.
                Exception exception = ExceptionFactory("GetStudentProgramAttendanceEvents", response);
                if (exception != null) throw exception;
            }

            // Deserializes into a list of the event model; the cast fixes the compile-time type of
            // Data.
            return new MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<RalvoBexStudentProgramAttendanceEvent>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (System.Collections.Generic.List<RalvoBexStudentProgramAttendanceEvent>) Configuration.ApiClient.Deserialize(response, typeof(System.Collections.Generic.List<RalvoBexStudentProgramAttendanceEvent>)));
            
        }

        public async System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexStudentProgramAttendanceEvent>> GetStudentProgramAttendanceEventsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, System.DateTime? eventDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string attendanceEventReason = null, double? eventDuration = null, string id = null, int? programAttendanceDuration = null, string snapshotIdentifier = null)
        {
             // Returns only the awaited Data; argument order must match the HttpInfo signature
             // exactly, since all eighteen are passed by position.
             MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<RalvoBexStudentProgramAttendanceEvent>> localVarResponse = await GetStudentProgramAttendanceEventsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, attendanceEventCategoryDescriptor, eventDate, educationOrganizationId, programEducationOrganizationId, programName, programTypeDescriptor, studentUniqueId, educationalEnvironmentDescriptor, attendanceEventReason, eventDuration, id, programAttendanceDuration, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Async copy of the filtered collection query; its query building must stay line for line
        /// in step with the synchronous body.
        /// </summary>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<RalvoBexStudentProgramAttendanceEvent>>> GetStudentProgramAttendanceEventsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, System.DateTime? eventDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string attendanceEventReason = null, double? eventDuration = null, string id = null, int? programAttendanceDuration = null, string snapshotIdentifier = null)
        {

            // Collection path shared with the list query and the create operation.
            var path = "/ralvobex/studentProgramAttendanceEvents";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Header dictionary owned by this call; the defaults are copied in before anything is
            // added.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // Accept is chosen from the single JSON candidate and added with Add, so a default
            // Accept header throws here.
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // query params
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (attendanceEventCategoryDescriptor != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "attendanceEventCategoryDescriptor", attendanceEventCategoryDescriptor)); // query parameter
            // eventDate is formatted by the client helper, as in the synchronous form, so both
            // forms send the same text.
            if (eventDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "eventDate", eventDate)); // query parameter
            if (educationOrganizationId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (programEducationOrganizationId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "programEducationOrganizationId", programEducationOrganizationId)); // query parameter
            if (programName != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "programName", programName)); // query parameter
            if (programTypeDescriptor != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "programTypeDescriptor", programTypeDescriptor)); // query parameter
            if (studentUniqueId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (educationalEnvironmentDescriptor != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "educationalEnvironmentDescriptor", educationalEnvironmentDescriptor)); // query parameter
            if (attendanceEventReason != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "attendanceEventReason", attendanceEventReason)); // query parameter
            if (eventDuration != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "eventDuration", eventDuration)); // query parameter
            // id stays a query filter in this form too.
            if (id != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (programAttendanceDuration != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "programAttendanceDuration", programAttendanceDuration)); // query parameter
            // header parameters
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // Authentication setting, if any
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
            {
                // Token read from Configuration at call time; null or empty adds nothing.
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Numeric status from the awaited response.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same operation name as the synchronous list query.
                Exception exception = ExceptionFactory("GetStudentProgramAttendanceEvents", response);
                if (exception != null) throw exception;
            }

            // Deserialized list wrapped with the status and headers; with a null factory this runs
            // whatever the status code.
            return new MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<RalvoBexStudentProgramAttendanceEvent>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (System.Collections.Generic.List<RalvoBexStudentProgramAttendanceEvent>) Configuration.ApiClient.Deserialize(response, typeof(System.Collections.Generic.List<RalvoBexStudentProgramAttendanceEvent>)));
            
        }

        public RalvoBexStudentProgramAttendanceEvent GetStudentProgramAttendanceEventsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // Returns only Data from the by-id fetch, discarding the status and headers,
             // including any tag the server sent.
             MelbeLix.Sdk.Client.ApiResponse<RalvoBexStudentProgramAttendanceEvent> localVarResponse = GetStudentProgramAttendanceEventsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Fetches one event by id, adding If-None-Match and Snapshot-Identifier when given. A null
        /// id throws a 400 ApiException before any request. Whatever response passes
        /// ExceptionFactory is deserialized, regardless of its status code.
        /// </summary>
        public MelbeLix.Sdk.Client.ApiResponse<RalvoBexStudentProgramAttendanceEvent> GetStudentProgramAttendanceEventsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentProgramAttendanceEventsApi->GetStudentProgramAttendanceEventsById");

            // The placeholder name id must match the key used in pathParams below.
            var path = "/ralvobex/studentProgramAttendanceEvents/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Defaults are copied first, then Accept, the conditional header and the snapshot
            // header are added with Add.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // path parameters
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); 

            // header parameters
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); 
            // Both optional headers use Add, so a default header with either name makes this call
            // throw ArgumentException before any request is sent.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); 

            // Authentication setting, if any
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
            {
                // Set through the indexer so it can replace a default Authorization header.
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Numeric status of the fetch response.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name passed to the factory is the by-id name, shared by both
                // forms.
                Exception exception = ExceptionFactory("GetStudentProgramAttendanceEventsById", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as a single event model rather than a list.
            return new MelbeLix.Sdk.Client.ApiResponse<RalvoBexStudentProgramAttendanceEvent>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentProgramAttendanceEvent) Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentProgramAttendanceEvent)));
            
        }

        public async System.Threading.Tasks.Task<RalvoBexStudentProgramAttendanceEvent> GetStudentProgramAttendanceEventsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // Awaits the HttpInfo form and keeps only Data; the null-id check surfaces through
             // the returned task.
             MelbeLix.Sdk.Client.ApiResponse<RalvoBexStudentProgramAttendanceEvent> localVarResponse = await GetStudentProgramAttendanceEventsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Async copy of the by-id fetch; the checks, headers and operation name must stay as in
        /// the synchronous form.
        /// </summary>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<RalvoBexStudentProgramAttendanceEvent>> GetStudentProgramAttendanceEventsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentProgramAttendanceEventsApi->GetStudentProgramAttendanceEventsById");

            // Same {id} template as the synchronous fetch.
            var path = "/ralvobex/studentProgramAttendanceEvents/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call header copy, so concurrent fetches on one instance do not see each other's
            // conditional headers.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // Accept is selected from the JSON candidate; on null no Accept header is added here.
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // path parameters
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); 

            // header parameters
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); 
            // The snapshot header is added only when given, with Add, as in the synchronous form.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); 

            // Authentication setting, if any
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
            {
                // Bearer token set when configured.
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Status taken from the awaited response.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same factory name as the synchronous fetch.
                Exception exception = ExceptionFactory("GetStudentProgramAttendanceEventsById", response);
                if (exception != null) throw exception;
            }

            // Single-model deserialization, cast to the event type.
            return new MelbeLix.Sdk.Client.ApiResponse<RalvoBexStudentProgramAttendanceEvent>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentProgramAttendanceEvent) Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentProgramAttendanceEvent)));
            
        }

        public System.Collections.Generic.List<TrackedChangesRalvoBexStudentProgramAttendanceEventKeyChange> KeyChangesStudentProgramAttendanceEvents (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Returns only the deserialized key-change list, without status or headers.
             MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexStudentProgramAttendanceEventKeyChange>> localVarResponse = KeyChangesStudentProgramAttendanceEventsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Reads the keyChanges sub-resource with the same optional paging, version bounds,
        /// totalCount and snapshot header as the deletes feed; only the path, result type and
        /// operation name differ.
        /// </summary>
        public MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexStudentProgramAttendanceEventKeyChange>> KeyChangesStudentProgramAttendanceEventsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // Fixed path without a placeholder; pathParams stays empty.
            var path = "/ralvobex/studentProgramAttendanceEvents/keyChanges";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Defaults copied into a new dictionary for this call only.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // query params
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // Optional values are appended only when present; 0 and false are sent, and null is
            // left out.
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // Version bounds are forwarded without comparison to each other.
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // header parameters
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // Authentication setting, if any
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
            {
                // Bearer token replaces any default Authorization header.
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Numeric status from the response.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The key-changes operation name, shared by both forms, is what the factory
                // receives.
                Exception exception = ExceptionFactory("KeyChangesStudentProgramAttendanceEvents", response);
                if (exception != null) throw exception;
            }

            // Deserialized into the key-change list type; the typeof argument and the cast must
            // name the same type.
            return new MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexStudentProgramAttendanceEventKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (System.Collections.Generic.List<TrackedChangesRalvoBexStudentProgramAttendanceEventKeyChange>) Configuration.ApiClient.Deserialize(response, typeof(System.Collections.Generic.List<TrackedChangesRalvoBexStudentProgramAttendanceEventKeyChange>)));
            
        }

        public async System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexStudentProgramAttendanceEventKeyChange>> KeyChangesStudentProgramAttendanceEventsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Awaits the HttpInfo form and returns its Data.
             MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexStudentProgramAttendanceEventKeyChange>> localVarResponse = await KeyChangesStudentProgramAttendanceEventsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Async copy of the key-changes query, kept in step with the synchronous body.
        /// </summary>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexStudentProgramAttendanceEventKeyChange>>> KeyChangesStudentProgramAttendanceEventsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // Same keyChanges path as the synchronous form.
            var path = "/ralvobex/studentProgramAttendanceEvents/keyChanges";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // Accept chosen from the JSON candidate and added with Add.
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // query params
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // Query entries in the same order and with the same null rules as the synchronous
            // form.
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // header parameters
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // Authentication setting, if any
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
            {
                // Token from Configuration at call time.
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same operation name as the synchronous key-changes call.
                Exception exception = ExceptionFactory("KeyChangesStudentProgramAttendanceEvents", response);
                if (exception != null) throw exception;
            }

            // Deserialized key-change list wrapped with the status and headers.
            return new MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexStudentProgramAttendanceEventKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (System.Collections.Generic.List<TrackedChangesRalvoBexStudentProgramAttendanceEventKeyChange>) Configuration.ApiClient.Deserialize(response, typeof(System.Collections.Generic.List<TrackedChangesRalvoBexStudentProgramAttendanceEventKeyChange>)));
            
        }

        public void PostStudentProgramAttendanceEvent (RalvoBexStudentProgramAttendanceEvent studentProgramAttendanceEvent)
        {
             // Sends the create request and drops the wrapper; a normal return means the factory
             // accepted the response.
             PostStudentProgramAttendanceEventWithHttpInfo(studentProgramAttendanceEvent);
        }

        /// <summary>
        /// Creates an event. A null model is rejected with a 400 ApiException before any request,
        /// the model is serialized into postBody, and POST is sent to the collection path. Data is
        /// null, so anything the server reports comes back only through the status and Headers.
        /// </summary>
        public MelbeLix.Sdk.Client.ApiResponse<Object> PostStudentProgramAttendanceEventWithHttpInfo (RalvoBexStudentProgramAttendanceEvent studentProgramAttendanceEvent)
        {
            // verify the required parameter 'studentProgramAttendanceEvent' is set
            if (studentProgramAttendanceEvent == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'studentProgramAttendanceEvent' when calling StudentProgramAttendanceEventsApi->PostStudentProgramAttendanceEvent");

            // The same path as the list query; POST rather than GET makes this a create.
            var path = "/ralvobex/studentProgramAttendanceEvents";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Defaults copied per call; only Accept is added with Add and Authorization with the
            // indexer.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            // Accept is added only when a value was selected.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // body params
            if (studentProgramAttendanceEvent != null && studentProgramAttendanceEvent.GetType() != typeof(byte[]))
            {
                // ApiClient.Serialize turns the model into the body, which CallApi receives
                // together with the content type chosen above.
                postBody = Configuration.ApiClient.Serialize(studentProgramAttendanceEvent); // http body (model) parameter
            }
            else
            {
                postBody = studentProgramAttendanceEvent; // byte array
            }

            // Authentication setting, if any
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
            {
                // Bearer token set last, replacing any default Authorization value.
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Numeric status of the create response, stored as is in the wrapper.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The create operation name, shared by both forms, goes to the factory.
                Exception exception = ExceptionFactory("PostStudentProgramAttendanceEvent", response);
                if (exception != null) throw exception;
            }

            // No body is deserialized for a create, so Data is the literal null.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        public async System.Threading.Tasks.Task PostStudentProgramAttendanceEventAsync (RalvoBexStudentProgramAttendanceEvent studentProgramAttendanceEvent)
        {
             // Awaits the HttpInfo form and discards the wrapper; the null-model check surfaces
             // through the task.
             await PostStudentProgramAttendanceEventAsyncWithHttpInfo(studentProgramAttendanceEvent);

        }

        /// <summary>
        /// Async copy of the create; the validation, serialization and headers must match the
        /// synchronous body.
        /// </summary>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PostStudentProgramAttendanceEventAsyncWithHttpInfo (RalvoBexStudentProgramAttendanceEvent studentProgramAttendanceEvent)
        {
            // verify the required parameter 'studentProgramAttendanceEvent' is set
            if (studentProgramAttendanceEvent == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'studentProgramAttendanceEvent' when calling StudentProgramAttendanceEventsApi->PostStudentProgramAttendanceEvent");

            // Collection path, shared with the list query.
            var path = "/ralvobex/studentProgramAttendanceEvents";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call header copy of the defaults.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // body params
            if (studentProgramAttendanceEvent != null && studentProgramAttendanceEvent.GetType() != typeof(byte[]))
            {
                // The model is serialized the same way as in the synchronous create.
                postBody = Configuration.ApiClient.Serialize(studentProgramAttendanceEvent); // http body (model) parameter
            }
            else
            {
                postBody = studentProgramAttendanceEvent; // byte array
            }

            // Authentication setting, if any
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
            {
                // Token read from the configuration when the request is built.
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Status from the awaited response.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same factory name as the synchronous create.
                Exception exception = ExceptionFactory("PostStudentProgramAttendanceEvent", response);
                if (exception != null) throw exception;
            }

            // Data is null, as in the synchronous create.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        public void PutStudentProgramAttendanceEvent (string id, RalvoBexStudentProgramAttendanceEvent studentProgramAttendanceEvent, string ifMatch = null)
        {
             // Sends the replace request and drops the wrapper.
             PutStudentProgramAttendanceEventWithHttpInfo(id, studentProgramAttendanceEvent, ifMatch);
        }

        /// <summary>
        /// Replaces the event at id with the given model. Both arguments are required and checked
        /// in the order shown, so when both are null the exception names id. If-Match is sent as a
        /// header only when given.
        /// </summary>
        public MelbeLix.Sdk.Client.ApiResponse<Object> PutStudentProgramAttendanceEventWithHttpInfo (string id, RalvoBexStudentProgramAttendanceEvent studentProgramAttendanceEvent, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentProgramAttendanceEventsApi->PutStudentProgramAttendanceEvent");
            // verify the required parameter 'studentProgramAttendanceEvent' is set
            if (studentProgramAttendanceEvent == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'studentProgramAttendanceEvent' when calling StudentProgramAttendanceEventsApi->PutStudentProgramAttendanceEvent");

            // The placeholder is filled from pathParams under the key id, which must match this
            // name.
            var path = "/ralvobex/studentProgramAttendanceEvents/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Defaults copied first; Accept and If-Match are then added with Add, so a default of
            // either name throws ArgumentException.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // path parameters
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); 

            // header parameters
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); 

            // body params
            if (studentProgramAttendanceEvent != null && studentProgramAttendanceEvent.GetType() != typeof(byte[]))
            {
                // The body is the serialized model; the id in the path is sent separately and is
                // not compared with anything inside the model here.
                postBody = Configuration.ApiClient.Serialize(studentProgramAttendanceEvent); // http body (model) parameter
            }
            else
            {
                postBody = studentProgramAttendanceEvent; // byte array
            }

            // Authentication setting, if any
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
            {
                // Bearer token set through the indexer, replacing any default Authorization entry.
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Numeric status of the replace response.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The replace operation name, shared with the async form.
                Exception exception = ExceptionFactory("PutStudentProgramAttendanceEvent", response);
                if (exception != null) throw exception;
            }

            // No body is read for a replace, so Data stays null.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        public async System.Threading.Tasks.Task PutStudentProgramAttendanceEventAsync (string id, RalvoBexStudentProgramAttendanceEvent studentProgramAttendanceEvent, string ifMatch = null)
        {
             // Awaits the HttpInfo form; every exception, including the argument checks, is
             // delivered through the returned task.
             await PutStudentProgramAttendanceEventAsyncWithHttpInfo(id, studentProgramAttendanceEvent, ifMatch);

        }

        /// <summary>
        /// Async copy of the replace, with the same check order, path value, If-Match header and
        /// serialization as the synchronous body.
        /// </summary>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PutStudentProgramAttendanceEventAsyncWithHttpInfo (string id, RalvoBexStudentProgramAttendanceEvent studentProgramAttendanceEvent, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentProgramAttendanceEventsApi->PutStudentProgramAttendanceEvent");
            // verify the required parameter 'studentProgramAttendanceEvent' is set
            if (studentProgramAttendanceEvent == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'studentProgramAttendanceEvent' when calling StudentProgramAttendanceEventsApi->PutStudentProgramAttendanceEvent");

            // Same {id} template as the synchronous replace.
            var path = "/ralvobex/studentProgramAttendanceEvents/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Header dictionary owned by this call only.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // Content type selected from the single JSON candidate and passed to CallApiAsync
            // along with the serialized body.
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // Accept selected and, when not null, added with Add.
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // path parameters
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); 

            // header parameters
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); 

            // body params
            if (studentProgramAttendanceEvent != null && studentProgramAttendanceEvent.GetType() != typeof(byte[]))
            {
                // The model is serialized exactly as in the synchronous replace.
                postBody = Configuration.ApiClient.Serialize(studentProgramAttendanceEvent); // http body (model) parameter
            }
            else
            {
                postBody = studentProgramAttendanceEvent; // byte array
            }

            // Authentication setting, if any
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
            {
                // Token from Configuration at call time; an empty token adds no header.
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Status from the awaited response.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same operation name as the synchronous replace, so the factory treats both forms
                // alike.
                Exception exception = ExceptionFactory("PutStudentProgramAttendanceEvent", response);
                if (exception != null) throw exception;
            }

            // The wrapper carries only the status and headers; Data is null.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }
    }
}
