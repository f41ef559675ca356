/*
 * Wraps the discipline-incident endpoints under /ralvobex/disciplineIncidents as typed C# calls
 * that build each HTTP request and send it through Configuration.ApiClient, the only state the
 * methods share. Each of the eight operations comes in four forms: plain and Async methods that
 * only unwrap or discard the result, and WithHttpInfo variants that do the work. Those variants
 * check required arguments, copy the default headers, add Accept, Content-Type, parameters and a
 * bearer token, and call CallApi or CallApiAsync. They then pass the raw response to
 * ExceptionFactory and wrap the status code, headers and any deserialized body in an ApiResponse.
 * Configuration and ExceptionFactory are read at call time, so changing them affects later calls.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;

namespace MelbeLix.Sdk.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public partial class DisciplineIncidentsApi : IDisciplineIncidentsApi
    {
        /// <summary>
        /// Holds the hook that each call uses to turn a raw response into an exception. The initial
        /// lambda returns null for any name and response, and both constructors replace it before
        /// any call can run.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="DisciplineIncidentsApi"/> class.
        /// </summary>
        /// <returns></returns>
        public DisciplineIncidentsApi(String basePath)
        {
            // Builds a new Configuration with only BasePath set, so this client does not use
            // Configuration.Default. Its other settings, such as AccessToken and DefaultHeader,
            // start as Configuration's own initializers leave them.
            this.Configuration = new Configuration { BasePath = basePath };

            // Replaces the field's null-returning lambda, so responses from this client are
            // checked by whatever Configuration.DefaultExceptionFactory supplies.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DisciplineIncidentsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        /// <returns></returns>
        public DisciplineIncidentsApi(Configuration configuration = null)
        {
            // A null argument, including the omitted optional one, falls back to the object
            // returned by Configuration.Default. Any access token or default headers placed on
            // that object are then used by this client too.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = Configuration.Default;
            else
                this.Configuration = configuration;

            // Installs the hook after Configuration is chosen, so an instance built this way
            // checks responses the same way as one built from a base path.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // Reads the URL from the RestClient held by ApiClient, not from a stored string, so it
            // reports the base the requests actually go to. A null ApiClient, RestClient or
            // BaseUrl makes this throw NullReferenceException.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Gets or sets the configuration object
        /// </summary>
        /// <value>An instance of the Configuration</value>
        public Configuration Configuration {get; set;}

        /// <summary>
        /// Provides a factory method hook for the creation of exceptions.
        /// </summary>
        public ExceptionFactory ExceptionFactory
        {
            // Every read goes through this check. Each WithHttpInfo method reads the property
            // twice, once for the null test and once to invoke it.
            get
            {
                // A delegate combined with += has more than one entry in its invocation list, and
                // invoking it would return only the last handler's result, so such a value is
                // refused. Calls read the property only after the response arrives, so with a
                // multicast hook the request still reaches the server before
                // InvalidOperationException is thrown.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                // A null field is returned as is. Callers test for null and then skip error
                // detection, so every status code comes back as an ApiResponse.
                return _exceptionFactory;
            }
            // Nothing is checked on assignment. A multicast or null value is accepted here, and
            // only the getter reacts to it later.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// DeleteDisciplineIncidentById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void DeleteDisciplineIncidentById (string id, string ifMatch = null)
        {
             // Discards the ApiResponse, so the caller learns of failure only through exceptions
             // from the id check, the exception hook or the transport.
             DeleteDisciplineIncidentByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// DeleteDisciplineIncidentById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> DeleteDisciplineIncidentByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling DisciplineIncidentsApi->DeleteDisciplineIncidentById");

            // The {id} segment stays as a placeholder. Its value is passed separately in
            // pathParams_ under the key id, and CallApi receives both.
            var path_ = "/ralvobex/disciplineIncidents/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Starts from a copy of Configuration.DefaultHeader, so headers added for this call
            // never change the shared defaults. Accept, If-Match and Use-Snapshot are added with
            // Dictionary.Add, which throws ArgumentException if DefaultHeader already has an entry
            // with the same name.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // A DELETE sends no body. postBody_ stays null, and the form and file collections stay
            // empty, but CallApi still takes them as arguments.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // The candidate list holds only application/json, so the Content-Type is whatever
            // SelectHeaderContentType returns for that single choice.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // Same single-entry selection for Accept. The result is checked for null below because
            // the selector may return no value.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            // When no Accept value is selected, the header is left out and the server chooses the
            // response format.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // The guard above rules out a null id, so this entry is always added.
            // ParameterToString gives the text that replaces {id} in the path.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Under HTTP conditional-request rules, If-Match asks the server to delete only if the
            // incident's current entity tag equals this value. A null ifMatch leaves the header
            // out, so the client puts no condition on the delete.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.DELETE, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // By now the request has been sent. Its Authorization header was "Bearer " plus the
            // token when AccessToken is non-empty (token abc gives Bearer abc), set through the
            // indexer so it overrides any default. The HttpStatusCode enum is cast to its number,
            // for example NotFound becomes 404.
            int statusCode = (int) response.StatusCode;

            // Error detection happens only after the full response is in hand. With a null hook,
            // failed statuses are returned as ordinary ApiResponse values.
            if (ExceptionFactory != null)
            {
                // The operation name lets the hook say which call failed. A null result means the
                // response is accepted, and the method goes on to build its return value.
                Exception exception = ExceptionFactory("DeleteDisciplineIncidentById", response);
                if (exception != null) throw exception;
            }

            // A delete reads no body, so Data is null. Header names become dictionary keys, and
            // ToDictionary throws ArgumentException if the response repeats a name.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// DeleteDisciplineIncidentById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task DeleteDisciplineIncidentByIdAsync (string id, string ifMatch = null)
        {
             // Awaits the full variant and drops its ApiResponse. The Task completes after the
             // request and the hook check, or faults with their exception.
             await DeleteDisciplineIncidentByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// DeleteDisciplineIncidentById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteDisciplineIncidentByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling DisciplineIncidentsApi->DeleteDisciplineIncidentById");

            // Builds the same request as DeleteDisciplineIncidentByIdWithHttpInfo. Only the
            // transport differs, since this variant awaits CallApiAsync.
            var path_ = "/ralvobex/disciplineIncidents/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Each call gets its own copy of the defaults, so overlapping async calls on one
            // client never share a header dictionary.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Content-Type comes from the same single application/json candidate as in the
            // synchronous delete.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // A null selection leaves Accept unset, as in the synchronous variant.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Always added, since a null id was rejected before any request state was built.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The optional entity tag becomes If-Match only when supplied, so omitting it sends an
            // unconditional delete.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.DELETE, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Read after the await, so the status reflects the completed response. The bearer
            // token was added before the call, as in the synchronous path.
            int statusCode = (int) response.StatusCode;

            // The hook runs on the thread that resumes after the await. A null hook turns every
            // status into a normal return value.
            if (ExceptionFactory != null)
            {
                // Passes the same operation name as the synchronous delete, so a hook cannot tell
                // the two transports apart.
                Exception exception = ExceptionFactory("DeleteDisciplineIncidentById", response);
                if (exception != null) throw exception;
            }

            // Returns headers and status with null Data, because a delete's body is not
            // deserialized.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// DeletesDisciplineIncidents 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public List<TrackedChangesRalvoBexDisciplineIncidentDelete> DeletesDisciplineIncidents (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Delegates to the WithHttpInfo variant with arguments in the same order. Swapping
             // minChangeVersion and maxChangeVersion here would silently reverse the range.
             ApiResponse<List<TrackedChangesRalvoBexDisciplineIncidentDelete>> localVarResponse = DeletesDisciplineIncidentsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             // Returns only Data, the deserialized list, and drops status and headers. Data is
             // whatever the cast of Deserialize's result gives, which may be null.
             return localVarResponse.Data;
        }

        /// <summary>
        /// DeletesDisciplineIncidents 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<List<TrackedChangesRalvoBexDisciplineIncidentDelete>> DeletesDisciplineIncidentsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // A fixed path with no placeholder, so pathParams_ stays empty for this operation.
            var path_ = "/ralvobex/disciplineIncidents/deletes";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // A GET carries no body. Everything the caller chooses travels in the query string or
            // headers.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Each optional value is sent only when non-null. ParameterToKeyValuePairs, with an
            // empty collection format, returns the pairs for one name, and AddRange appends them
            // in this fixed order. For example, offset 0 and limit 25 with the rest null produce
            // pairs for offset and limit only.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The change-version bounds are sent as given, with no ordering check between them
            // here, so a reversed range reaches the server unchanged.
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount goes in the query string, unlike useSnapshot below, which becomes a
            // header.
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Use-Snapshot is added with Add, so a Use-Snapshot entry already in DefaultHeader
            // would throw ArgumentException before the request is sent.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Status of the completed GET. The Authorization header was added just before the call
            // whenever AccessToken is non-empty.
            int statusCode = (int) response.StatusCode;

            // Without a hook, a failed status still reaches the deserialize step below.
            if (ExceptionFactory != null)
            {
                // The name matches this operation, so the hook can tell the deletes feed apart
                // from the key-changes feed.
                Exception exception = ExceptionFactory("DeletesDisciplineIncidents", response);
                if (exception != null) throw exception;
            }

            // Deserialize is asked for a list of the delete-tracking type and its result is cast.
            // A null passes the cast, while an object of another type would throw
            // InvalidCastException.
            return new ApiResponse<List<TrackedChangesRalvoBexDisciplineIncidentDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexDisciplineIncidentDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexDisciplineIncidentDelete>)));
        }

        /// <summary>
        /// DeletesDisciplineIncidents 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexDisciplineIncidentDelete>> DeletesDisciplineIncidentsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Awaits the full variant and returns only its Data list, discarding status and
             // headers.
             ApiResponse<List<TrackedChangesRalvoBexDisciplineIncidentDelete>> localVarResponse = await DeletesDisciplineIncidentsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// DeletesDisciplineIncidents 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexDisciplineIncidentDelete>>> DeletesDisciplineIncidentsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // Same fixed deletes path as the synchronous variant, so pathParams_ again stays
            // empty.
            var path_ = "/ralvobex/disciplineIncidents/deletes";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // A per-call copy of DefaultHeader, isolating this call's Accept, Use-Snapshot and
            // Authorization entries.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Query pairs are built in the same order and with the same null-skipping as the
            // synchronous deletes call.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // Both bounds are passed through unchecked. A null on either side leaves that bound
            // off the request.
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot flag travels as a header here as well, added with Add.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Taken after CallApiAsync completes. The bearer token was added just before the call
            // whenever AccessToken is non-empty.
            int statusCode = (int) response.StatusCode;

            // A null hook skips the check, and deserialization then runs on any status.
            if (ExceptionFactory != null)
            {
                // Uses the synchronous operation name, so hooks treat both transports alike.
                Exception exception = ExceptionFactory("DeletesDisciplineIncidents", response);
                if (exception != null) throw exception;
            }

            // Casts the deserialized result to the deletes list type. A null result is returned as
            // null Data.
            return new ApiResponse<List<TrackedChangesRalvoBexDisciplineIncidentDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexDisciplineIncidentDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexDisciplineIncidentDelete>)));
        }

        /// <summary>
        /// GetDisciplineIncidents 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public List<RalvoBexDisciplineIncident> GetDisciplineIncidents (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, long? schoolId = null, string incidentLocationDescriptor = null, string reporterDescriptionDescriptor = null, string caseNumber = null, string id = null, double? incidentCost = null, DateTime? incidentDate = null, string incidentDescription = null, string incidentTime = null, bool? reportedToLawEnforcement = null, string reporterName = null, bool? useSnapshot = null)
        {
             // Forwards all twenty arguments in order to the WithHttpInfo variant. Many share a
             // type, so a misordered argument would still compile and would send the wrong filter.
             ApiResponse<List<RalvoBexDisciplineIncident>> localVarResponse = GetDisciplineIncidentsWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, incidentIdentifier, schoolId, incidentLocationDescriptor, reporterDescriptionDescriptor, caseNumber, id, incidentCost, incidentDate, incidentDescription, incidentTime, reportedToLawEnforcement, reporterName, useSnapshot);
             // Returns the deserialized incident list alone. A caller that needs paging headers or
             // status must use the WithHttpInfo variant.
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetDisciplineIncidents 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<List<RalvoBexDisciplineIncident>> GetDisciplineIncidentsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, long? schoolId = null, string incidentLocationDescriptor = null, string reporterDescriptionDescriptor = null, string caseNumber = null, string id = null, double? incidentCost = null, DateTime? incidentDate = null, string incidentDescription = null, string incidentTime = null, bool? reportedToLawEnforcement = null, string reporterName = null, bool? useSnapshot = null)
        {
            // The collection path with no placeholder. Every filter below goes into the query
            // string.
            var path_ = "/ralvobex/disciplineIncidents";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Copy of the defaults, so filters and headers for this search stay local to the call.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // offset and limit come first in the query string. Each is sent only when given, so
            // omitting both leaves page size and starting point to the server.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // pageToken and pageSize are a second set of paging inputs. Nothing here stops a
            // caller from sending them together with offset and limit.
            if (pageToken != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            if (pageSize != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            // Change-version bounds are passed as given, and a null bound is simply omitted.
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Identifying filters such as incidentIdentifier and schoolId are each sent only when
            // non-null. An empty string is not null, so it is still sent as a filter with an empty
            // value.
            if (incidentIdentifier != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "incidentIdentifier", incidentIdentifier)); // query parameter
            if (schoolId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (incidentLocationDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "incidentLocationDescriptor", incidentLocationDescriptor)); // query parameter
            if (reporterDescriptionDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "reporterDescriptionDescriptor", reporterDescriptionDescriptor)); // query parameter
            if (caseNumber != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "caseNumber", caseNumber)); // query parameter
            // Here id is an optional query filter, not a path segment as in
            // GetDisciplineIncidentsById, so a null id just means no filter.
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // The nullable double is turned into text by ParameterToKeyValuePairs. Its formatting
            // rules decide how the cost appears in the query.
            if (incidentCost != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "incidentCost", incidentCost)); // query parameter
            // The DateTime filter is also formatted by ParameterToKeyValuePairs, so the date text
            // on the wire depends on that method, not on this one.
            if (incidentDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "incidentDate", incidentDate)); // query parameter
            if (incidentDescription != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "incidentDescription", incidentDescription)); // query parameter
            // incidentTime is a plain string and is sent without any parsing or validation here.
            if (incidentTime != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "incidentTime", incidentTime)); // query parameter
            // The boolean filter is sent only when the caller sets it. Null means the server
            // applies no law-enforcement filter from this request.
            if (reportedToLawEnforcement != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "reportedToLawEnforcement", reportedToLawEnforcement)); // query parameter
            if (reporterName != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "reporterName", reporterName)); // query parameter
            // The snapshot flag goes in a header, not the query string, and uses Add like the
            // other call-specific headers.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Status of the completed search. The bearer token was added before the call when
            // AccessToken is non-empty.
            int statusCode = (int) response.StatusCode;

            // A null hook skips checking, so even an error status continues to deserialization.
            if (ExceptionFactory != null)
            {
                // The hook is told this was GetDisciplineIncidents, which helps it word the
                // exception for a failed search.
                Exception exception = ExceptionFactory("GetDisciplineIncidents", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as a list of incidents and cast. A null result becomes null
            // Data, and a mismatched type throws InvalidCastException.
            return new ApiResponse<List<RalvoBexDisciplineIncident>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexDisciplineIncident>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexDisciplineIncident>)));
        }

        /// <summary>
        /// GetDisciplineIncidents 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<List<RalvoBexDisciplineIncident>> GetDisciplineIncidentsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, long? schoolId = null, string incidentLocationDescriptor = null, string reporterDescriptionDescriptor = null, string caseNumber = null, string id = null, double? incidentCost = null, DateTime? incidentDate = null, string incidentDescription = null, string incidentTime = null, bool? reportedToLawEnforcement = null, string reporterName = null, bool? useSnapshot = null)
        {
             // Awaits the full async search and returns just the incident list.
             ApiResponse<List<RalvoBexDisciplineIncident>> localVarResponse = await GetDisciplineIncidentsAsyncWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, incidentIdentifier, schoolId, incidentLocationDescriptor, reporterDescriptionDescriptor, caseNumber, id, incidentCost, incidentDate, incidentDescription, incidentTime, reportedToLawEnforcement, reporterName, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetDisciplineIncidents 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexDisciplineIncident>>> GetDisciplineIncidentsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, long? schoolId = null, string incidentLocationDescriptor = null, string reporterDescriptionDescriptor = null, string caseNumber = null, string id = null, double? incidentCost = null, DateTime? incidentDate = null, string incidentDescription = null, string incidentTime = null, bool? reportedToLawEnforcement = null, string reporterName = null, bool? useSnapshot = null)
        {
            // Same collection path as the synchronous search, with no path parameters.
            var path_ = "/ralvobex/disciplineIncidents";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Each async search gets its own header copy, so overlapping searches cannot mix
            // filters or snapshot flags.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Paging pairs are added in the same order as the synchronous search and skipped when
            // null.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (pageToken != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            if (pageSize != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Filter pairs follow the same null-skipping rules, so one code path serves both
            // narrow and unfiltered searches.
            if (incidentIdentifier != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "incidentIdentifier", incidentIdentifier)); // query parameter
            if (schoolId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (incidentLocationDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "incidentLocationDescriptor", incidentLocationDescriptor)); // query parameter
            if (reporterDescriptionDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "reporterDescriptionDescriptor", reporterDescriptionDescriptor)); // query parameter
            if (caseNumber != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "caseNumber", caseNumber)); // query parameter
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (incidentCost != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "incidentCost", incidentCost)); // query parameter
            // The date goes through ParameterToKeyValuePairs exactly as in the synchronous search,
            // so both transports send the same text.
            if (incidentDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "incidentDate", incidentDate)); // query parameter
            if (incidentDescription != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "incidentDescription", incidentDescription)); // query parameter
            if (incidentTime != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "incidentTime", incidentTime)); // query parameter
            if (reportedToLawEnforcement != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "reportedToLawEnforcement", reportedToLawEnforcement)); // query parameter
            if (reporterName != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "reporterName", reporterName)); // query parameter
            // Snapshot header added only when useSnapshot has a value.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Read after the await, once the response is complete.
            int statusCode = (int) response.StatusCode;

            // The same optional hook check as the synchronous search.
            if (ExceptionFactory != null)
            {
                // The operation name is shared with the synchronous search.
                Exception exception = ExceptionFactory("GetDisciplineIncidents", response);
                if (exception != null) throw exception;
            }

            // Returns the status, the headers and the cast incident list.
            return new ApiResponse<List<RalvoBexDisciplineIncident>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexDisciplineIncident>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexDisciplineIncident>)));
        }

        /// <summary>
        /// GetDisciplineIncidentsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public RalvoBexDisciplineIncident GetDisciplineIncidentsById (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             // Passes the id and the optional conditional and snapshot values through to the full
             // variant, then keeps only Data.
             ApiResponse<RalvoBexDisciplineIncident> localVarResponse = GetDisciplineIncidentsByIdWithHttpInfo(id, ifNoneMatch, useSnapshot);
             // Data is the single deserialized incident, or null if Deserialize yields null.
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetDisciplineIncidentsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<RalvoBexDisciplineIncident> GetDisciplineIncidentsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling DisciplineIncidentsApi->GetDisciplineIncidentsById");

            // The {id} placeholder is filled from pathParams_, unlike the search methods, where id
            // is a query filter.
            var path_ = "/ralvobex/disciplineIncidents/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // No body for a GET by id.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Always added, since a null id was rejected above with an ApiException carrying 400
            // before any request was built.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Under HTTP conditional-request rules, If-None-Match lets the server answer 304 Not
            // Modified with no body when the incident's entity tag still matches. The result then
            // depends on how the hook and Deserialize treat that status.
            if (ifNoneMatch != null) headerParams_.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Snapshot flag as a header, added with Add like If-None-Match above.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Status of the completed GET. It can be 304 when If-None-Match was sent and matched.
            int statusCode = (int) response.StatusCode;

            // A null hook returns every status, including errors, as a normal ApiResponse.
            if (ExceptionFactory != null)
            {
                // The name GetDisciplineIncidentsById lets the hook tell a missing single record
                // apart from a failed search.
                Exception exception = ExceptionFactory("GetDisciplineIncidentsById", response);
                if (exception != null) throw exception;
            }

            // Casts the result to a single incident. A null result becomes null Data.
            return new ApiResponse<RalvoBexDisciplineIncident>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexDisciplineIncident) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexDisciplineIncident)));
        }

        /// <summary>
        /// GetDisciplineIncidentsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<RalvoBexDisciplineIncident> GetDisciplineIncidentsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             // Awaits the full variant and returns only the incident.
             ApiResponse<RalvoBexDisciplineIncident> localVarResponse = await GetDisciplineIncidentsByIdAsyncWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetDisciplineIncidentsById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexDisciplineIncident>> GetDisciplineIncidentsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling DisciplineIncidentsApi->GetDisciplineIncidentsById");

            // Path template with the {id} placeholder, filled from pathParams_ as in the
            // synchronous lookup.
            var path_ = "/ralvobex/disciplineIncidents/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Per-call header copy, so the conditional and snapshot headers stay local.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // The id is known to be non-null here, so the path value is always present.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The optional entity tag for a conditional GET. Null leaves the request
            // unconditional.
            if (ifNoneMatch != null) headerParams_.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // The snapshot header is added only when the flag is set.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Read after CallApiAsync completes.
            int statusCode = (int) response.StatusCode;

            // The optional hook check on the async path.
            if (ExceptionFactory != null)
            {
                // Same operation name as the synchronous lookup.
                Exception exception = ExceptionFactory("GetDisciplineIncidentsById", response);
                if (exception != null) throw exception;
            }

            // Returns status, headers and the cast incident.
            return new ApiResponse<RalvoBexDisciplineIncident>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexDisciplineIncident) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexDisciplineIncident)));
        }

        /// <summary>
        /// GetDisciplineIncidentsPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public InlineResponse200 GetDisciplineIncidentsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string incidentIdentifier = null, long? schoolId = null, string incidentLocationDescriptor = null, string reporterDescriptionDescriptor = null, string caseNumber = null, string id = null, double? incidentCost = null, DateTime? incidentDate = null, string incidentDescription = null, string incidentTime = null, bool? reportedToLawEnforcement = null, string reporterName = null, bool? useSnapshot = null)
        {
             // Forwards all sixteen arguments in order to the full variant and keeps only Data.
             ApiResponse<InlineResponse200> localVarResponse = GetDisciplineIncidentsPartitionsWithHttpInfo(number, minChangeVersion, maxChangeVersion, incidentIdentifier, schoolId, incidentLocationDescriptor, reporterDescriptionDescriptor, caseNumber, id, incidentCost, incidentDate, incidentDescription, incidentTime, reportedToLawEnforcement, reporterName, useSnapshot);
             // Data is the InlineResponse200 produced by Deserialize, or null.
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetDisciplineIncidentsPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<InlineResponse200> GetDisciplineIncidentsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string incidentIdentifier = null, long? schoolId = null, string incidentLocationDescriptor = null, string reporterDescriptionDescriptor = null, string caseNumber = null, string id = null, double? incidentCost = null, DateTime? incidentDate = null, string incidentDescription = null, string incidentTime = null, bool? reportedToLawEnforcement = null, string reporterName = null, bool? useSnapshot = null)
        {
            // A fixed path with no placeholder. All inputs go into the query string or the
            // snapshot header.
            var path_ = "/ralvobex/disciplineIncidents/partitions";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // No body. The partitions request is a plain GET.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // number is the first query pair and is sent only when given. No range check happens
            // here, so zero or negative values reach the server unchanged.
            if (number != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            // The change-version bounds use the same null-skipping as the other feeds.
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // The partitions call accepts the same field filters as GetDisciplineIncidents,
            // without offset, limit or page parameters. It adds them in the same order.
            if (incidentIdentifier != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "incidentIdentifier", incidentIdentifier)); // query parameter
            if (schoolId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (incidentLocationDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "incidentLocationDescriptor", incidentLocationDescriptor)); // query parameter
            if (reporterDescriptionDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "reporterDescriptionDescriptor", reporterDescriptionDescriptor)); // query parameter
            if (caseNumber != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "caseNumber", caseNumber)); // query parameter
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (incidentCost != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "incidentCost", incidentCost)); // query parameter
            // The DateTime filter is formatted by ParameterToKeyValuePairs, as in the search
            // methods.
            if (incidentDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "incidentDate", incidentDate)); // query parameter
            if (incidentDescription != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "incidentDescription", incidentDescription)); // query parameter
            if (incidentTime != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "incidentTime", incidentTime)); // query parameter
            if (reportedToLawEnforcement != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "reportedToLawEnforcement", reportedToLawEnforcement)); // query parameter
            if (reporterName != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "reporterName", reporterName)); // query parameter
            // Snapshot flag as a header, added only when set.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Status of the completed partitions GET. The bearer token was added before the call
            // when AccessToken is non-empty.
            int statusCode = (int) response.StatusCode;

            // With no hook, the code goes straight to deserialization whatever the status.
            if (ExceptionFactory != null)
            {
                // Names this operation to the hook.
                Exception exception = ExceptionFactory("GetDisciplineIncidentsPartitions", response);
                if (exception != null) throw exception;
            }

            // Deserializes into InlineResponse200 and casts. A null result becomes null Data, and
            // another type throws InvalidCastException.
            return new ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) this.Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
        }

        /// <summary>
        /// GetDisciplineIncidentsPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<InlineResponse200> GetDisciplineIncidentsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string incidentIdentifier = null, long? schoolId = null, string incidentLocationDescriptor = null, string reporterDescriptionDescriptor = null, string caseNumber = null, string id = null, double? incidentCost = null, DateTime? incidentDate = null, string incidentDescription = null, string incidentTime = null, bool? reportedToLawEnforcement = null, string reporterName = null, bool? useSnapshot = null)
        {
             // Awaits the full async variant and returns just its Data.
             ApiResponse<InlineResponse200> localVarResponse = await GetDisciplineIncidentsPartitionsAsyncWithHttpInfo(number, minChangeVersion, maxChangeVersion, incidentIdentifier, schoolId, incidentLocationDescriptor, reporterDescriptionDescriptor, caseNumber, id, incidentCost, incidentDate, incidentDescription, incidentTime, reportedToLawEnforcement, reporterName, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetDisciplineIncidentsPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetDisciplineIncidentsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string incidentIdentifier = null, long? schoolId = null, string incidentLocationDescriptor = null, string reporterDescriptionDescriptor = null, string caseNumber = null, string id = null, double? incidentCost = null, DateTime? incidentDate = null, string incidentDescription = null, string incidentTime = null, bool? reportedToLawEnforcement = null, string reporterName = null, bool? useSnapshot = null)
        {
            // Same partitions path as the synchronous call.
            var path_ = "/ralvobex/disciplineIncidents/partitions";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Per-call header copy for the async partitions request.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // number is sent only when given, in the same position as in the synchronous call.
            if (number != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // Field filters are added in the same order with the same null rules as the
            // synchronous partitions call.
            if (incidentIdentifier != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "incidentIdentifier", incidentIdentifier)); // query parameter
            if (schoolId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (incidentLocationDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "incidentLocationDescriptor", incidentLocationDescriptor)); // query parameter
            if (reporterDescriptionDescriptor != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "reporterDescriptionDescriptor", reporterDescriptionDescriptor)); // query parameter
            if (caseNumber != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "caseNumber", caseNumber)); // query parameter
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (incidentCost != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "incidentCost", incidentCost)); // query parameter
            if (incidentDate != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "incidentDate", incidentDate)); // query parameter
            if (incidentDescription != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "incidentDescription", incidentDescription)); // query parameter
            if (incidentTime != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "incidentTime", incidentTime)); // query parameter
            if (reportedToLawEnforcement != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "reportedToLawEnforcement", reportedToLawEnforcement)); // query parameter
            if (reporterName != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "reporterName", reporterName)); // query parameter
            // Snapshot header only when useSnapshot has a value.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Read after the await.
            int statusCode = (int) response.StatusCode;

            // The optional hook check.
            if (ExceptionFactory != null)
            {
                // Shares the synchronous operation name.
                Exception exception = ExceptionFactory("GetDisciplineIncidentsPartitions", response);
                if (exception != null) throw exception;
            }

            // Returns status, headers and the cast InlineResponse200.
            return new ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) this.Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
        }

        /// <summary>
        /// KeyChangesDisciplineIncidents 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public List<TrackedChangesRalvoBexDisciplineIncidentKeyChange> KeyChangesDisciplineIncidents (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Forwards the paging, version-range, count and snapshot arguments in order, then
             // keeps only Data.
             ApiResponse<List<TrackedChangesRalvoBexDisciplineIncidentKeyChange>> localVarResponse = KeyChangesDisciplineIncidentsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             // Returns the list of key-change records, or null if Deserialize gives null.
             return localVarResponse.Data;
        }

        /// <summary>
        /// KeyChangesDisciplineIncidents 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<List<TrackedChangesRalvoBexDisciplineIncidentKeyChange>> KeyChangesDisciplineIncidentsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // A fixed path with no placeholder, parallel to the deletes feed but returning
            // key-change records.
            var path_ = "/ralvobex/disciplineIncidents/keyChanges";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // No body for this GET.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Paging pairs are sent only when given, in the same order as the deletes feed.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // Version bounds are passed through as given, and each is omitted when null.
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount goes in the query string, while useSnapshot below goes in a header.
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Snapshot header added with Add, so a matching default header would throw
            // ArgumentException first.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Status of the completed GET. The bearer token was added when AccessToken is
            // non-empty.
            int statusCode = (int) response.StatusCode;

            // A null hook lets any status fall through to deserialization.
            if (ExceptionFactory != null)
            {
                // The operation name distinguishes this feed from the deletes feed for the hook.
                Exception exception = ExceptionFactory("KeyChangesDisciplineIncidents", response);
                if (exception != null) throw exception;
            }

            // Deserializes into a list of key-change records and casts. A null result becomes null
            // Data.
            return new ApiResponse<List<TrackedChangesRalvoBexDisciplineIncidentKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexDisciplineIncidentKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexDisciplineIncidentKeyChange>)));
        }

        /// <summary>
        /// KeyChangesDisciplineIncidents 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexDisciplineIncidentKeyChange>> KeyChangesDisciplineIncidentsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             // Awaits the full async variant and returns only the list.
             ApiResponse<List<TrackedChangesRalvoBexDisciplineIncidentKeyChange>> localVarResponse = await KeyChangesDisciplineIncidentsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// KeyChangesDisciplineIncidents 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexDisciplineIncidentKeyChange>>> KeyChangesDisciplineIncidentsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // Same keyChanges path as the synchronous call.
            var path_ = "/ralvobex/disciplineIncidents/keyChanges";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Per-call header copy.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Paging and version pairs are added in the same order as the synchronous key-changes
            // call.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Snapshot header only when set.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Read after CallApiAsync finishes.
            int statusCode = (int) response.StatusCode;

            // The optional hook check.
            if (ExceptionFactory != null)
            {
                // Shares the synchronous operation name.
                Exception exception = ExceptionFactory("KeyChangesDisciplineIncidents", response);
                if (exception != null) throw exception;
            }

            // Returns status, headers and the cast key-change list.
            return new ApiResponse<List<TrackedChangesRalvoBexDisciplineIncidentKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexDisciplineIncidentKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexDisciplineIncidentKeyChange>)));
        }

        /// <summary>
        /// PostDisciplineIncident 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void PostDisciplineIncident (RalvoBexDisciplineIncident disciplineIncident)
        {
             // Discards the ApiResponse. Success is signalled only by the absence of an exception.
             PostDisciplineIncidentWithHttpInfo(disciplineIncident);
        }

        /// <summary>
        /// PostDisciplineIncident 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> PostDisciplineIncidentWithHttpInfo (RalvoBexDisciplineIncident disciplineIncident)
        {
            // verify the required parameter 'disciplineIncident' is set
            if (disciplineIncident == null)
                throw new ApiException(400, "Missing required parameter 'disciplineIncident' when calling DisciplineIncidentsApi->PostDisciplineIncident");

            // Posts to the collection path with no id. The incident itself, serialized into the
            // body, carries whatever identifies it.
            var path_ = "/ralvobex/disciplineIncidents";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // Starts null and is replaced below with the serialized model.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Content-Type matters here, unlike the GET and DELETE calls, because a JSON body is
            // sent. The only candidate is application/json.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // Accept comes from the same single application/json candidate. A null result leaves
            // the header unset.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // A non-null model whose runtime type is not byte[] goes through ApiClient.Serialize,
            // and the result becomes the body. The null guard above means no null body is ever
            // sent.
            if (disciplineIncident != null && disciplineIncident.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(disciplineIncident); // http body (model) parameter
            else
                postBody_ = disciplineIncident; // byte array

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.POST, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Status of the completed POST. The bearer token was added just before the call when
            // AccessToken is non-empty.
            int statusCode = (int) response.StatusCode;

            // Without a hook, a rejected POST still returns normally with its status code.
            if (ExceptionFactory != null)
            {
                // The hook is given PostDisciplineIncident and the raw response.
                Exception exception = ExceptionFactory("PostDisciplineIncident", response);
                if (exception != null) throw exception;
            }

            // The response body is not read, so Data is null. Any location or entity-tag headers
            // are available only through this dictionary.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PostDisciplineIncident 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task PostDisciplineIncidentAsync (RalvoBexDisciplineIncident disciplineIncident)
        {
             // Awaits the full async variant and drops its result.
             await PostDisciplineIncidentAsyncWithHttpInfo(disciplineIncident);
        }

        /// <summary>
        /// PostDisciplineIncident 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostDisciplineIncidentAsyncWithHttpInfo (RalvoBexDisciplineIncident disciplineIncident)
        {
            // verify the required parameter 'disciplineIncident' is set
            if (disciplineIncident == null)
                throw new ApiException(400, "Missing required parameter 'disciplineIncident' when calling DisciplineIncidentsApi->PostDisciplineIncident");

            // Same collection path as the synchronous POST.
            var path_ = "/ralvobex/disciplineIncidents";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Per-call header copy, isolating this POST's Accept and Authorization.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // application/json is the only Content-Type candidate, matching the serialized body.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // The model is serialized through ApiClient.Serialize the same way as in the
            // synchronous POST.
            if (disciplineIncident != null && disciplineIncident.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(disciplineIncident); // http body (model) parameter
            else
                postBody_ = disciplineIncident; // byte array

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.POST, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Read after the awaited POST completes.
            int statusCode = (int) response.StatusCode;

            // The optional hook check.
            if (ExceptionFactory != null)
            {
                // Shares the synchronous operation name.
                Exception exception = ExceptionFactory("PostDisciplineIncident", response);
                if (exception != null) throw exception;
            }

            // Returns status and headers with null Data.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PutDisciplineIncident 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void PutDisciplineIncident (string id, RalvoBexDisciplineIncident disciplineIncident, string ifMatch = null)
        {
             // Passes id, model and optional entity tag through in order, and discards the
             // ApiResponse.
             PutDisciplineIncidentWithHttpInfo(id, disciplineIncident, ifMatch);
        }

        /// <summary>
        /// PutDisciplineIncident 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> PutDisciplineIncidentWithHttpInfo (string id, RalvoBexDisciplineIncident disciplineIncident, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling DisciplineIncidentsApi->PutDisciplineIncident");

            // verify the required parameter 'disciplineIncident' is set
            if (disciplineIncident == null)
                throw new ApiException(400, "Missing required parameter 'disciplineIncident' when calling DisciplineIncidentsApi->PutDisciplineIncident");

            // The id in the path selects the record to replace, and the body carries the new
            // content.
            var path_ = "/ralvobex/disciplineIncidents/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // Replaced below by the serialized model.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Content-Type comes from the single application/json candidate, matching the body.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // Accept comes from the same single candidate. Null leaves it unset.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Both required arguments were checked above, each throwing ApiException with 400 when
            // null, so this path value is always present.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The model is serialized through ApiClient.Serialize into the body. The path id and
            // any id inside the model are sent separately, and nothing here checks that they
            // match.
            if (disciplineIncident != null && disciplineIncident.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(disciplineIncident); // http body (model) parameter
            else
                postBody_ = disciplineIncident; // byte array
            // Under HTTP conditional-request rules, If-Match lets the server refuse the
            // replacement when the record has changed since the caller read its entity tag. A null
            // ifMatch sends no condition.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.PUT, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Status of the completed PUT. The bearer token was added when AccessToken is
            // non-empty.
            int statusCode = (int) response.StatusCode;

            // Without a hook, a refused PUT returns normally with its status code.
            if (ExceptionFactory != null)
            {
                // The hook is told this was PutDisciplineIncident.
                Exception exception = ExceptionFactory("PutDisciplineIncident", response);
                if (exception != null) throw exception;
            }

            // The body is not deserialized, so Data is null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PutDisciplineIncident 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task PutDisciplineIncidentAsync (string id, RalvoBexDisciplineIncident disciplineIncident, string ifMatch = null)
        {
             // Awaits the full async variant and drops its result.
             await PutDisciplineIncidentAsyncWithHttpInfo(id, disciplineIncident, ifMatch);
        }

        /// <summary>
        /// PutDisciplineIncident 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutDisciplineIncidentAsyncWithHttpInfo (string id, RalvoBexDisciplineIncident disciplineIncident, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling DisciplineIncidentsApi->PutDisciplineIncident");

            // verify the required parameter 'disciplineIncident' is set
            if (disciplineIncident == null)
                throw new ApiException(400, "Missing required parameter 'disciplineIncident' when calling DisciplineIncidentsApi->PutDisciplineIncident");

            // Same {id} path template as the synchronous PUT.
            var path_ = "/ralvobex/disciplineIncidents/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Per-call header copy, so the If-Match value stays local to this request.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Always present, since the id guard runs first.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Serializes the model the same way as the synchronous PUT.
            if (disciplineIncident != null && disciplineIncident.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(disciplineIncident); // http body (model) parameter
            else
                postBody_ = disciplineIncident; // byte array
            // The optional entity tag is sent only when supplied.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.PUT, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Read after the awaited PUT completes.
            int statusCode = (int) response.StatusCode;

            // The optional hook check.
            if (ExceptionFactory != null)
            {
                // Shares the synchronous operation name.
                Exception exception = ExceptionFactory("PutDisciplineIncident", response);
                if (exception != null) throw exception;
            }

            // Returns status and headers with null Data.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
    }
}
