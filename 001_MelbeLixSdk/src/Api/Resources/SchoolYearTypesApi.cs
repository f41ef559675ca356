/*
 * Wraps the school-year-type REST resource in typed calls that delete one record by id, list
 * records with filters and paging, fetch one record by id, fetch partitions, create a record and
 * replace a record. Every operation has four shapes: a plain call and a WithHttpInfo call, each
 * sync and async, and the plain call only forwards to its WithHttpInfo twin and then drops or
 * unwraps the result. Each WithHttpInfo method checks required arguments and builds fresh path,
 * query and header collections seeded from Configuration.DefaultHeader. It adds a bearer token
 * when one is set and hands everything to Configuration.ApiClient. It then lets ExceptionFactory
 * turn the raw response into an exception before headers and body are packed into an ApiResponse.
 * Configuration and ExceptionFactory are the only state the methods share, so replacing either one
 * changes every later call made on the instance.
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
    public partial class SchoolYearTypesApi : ISchoolYearTypesApi
    {
        /// <summary>
        /// The starting value is a non-null delegate that always returns null. Both constructors
        /// overwrite it through the property with Configuration.DefaultExceptionFactory. After
        /// construction the field holds that factory until the setter stores something else.
        /// Storing null is allowed and makes every request method skip the error-mapping step.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="SchoolYearTypesApi"/> class.
        /// </summary>
        /// <returns></returns>
        public SchoolYearTypesApi(String basePath)
        {
            // The Configuration built here belongs to this instance alone, and only BasePath is
            // set explicitly. Every other setting the request methods read, such as DefaultHeader,
            // AccessToken and ApiClient, comes from how Configuration initialises itself.
            this.Configuration = new Configuration { BasePath = basePath };

            // This assignment goes through the property setter, which stores the value without
            // checks. The multicast check runs only when the property is read during a request.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SchoolYearTypesApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        /// <returns></returns>
        public SchoolYearTypesApi(Configuration configuration = null)
        {
            // Passing nothing or null binds this instance to the object returned by
            // Configuration.Default instead of building a new one. Tokens and headers then come
            // from that object.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = Configuration.Default;
            else
                this.Configuration = configuration;

            // Both constructors install the same error mapping, whichever configuration was
            // chosen. A caller who wants different handling must set ExceptionFactory after
            // construction.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // The URL is read from the REST client held by ApiClient, not from
            // Configuration.BasePath. If ApiClient, RestClient or BaseUrl is null, the member
            // access throws a NullReferenceException.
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
            // Each request method reads this getter twice, once for the null test and once for the
            // call. Both reads happen only after the HTTP response has arrived.
            get
            {
                // GetInvocationList returns more than one entry only when several delegates were
                // combined with + or +=. Invoking such a delegate would return only the last
                // handler's result, so a combined value is refused rather than used.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    // This exception comes from the getter, which runs after CallApi or
                    // CallApiAsync has already returned. A DELETE, POST or PUT has therefore been
                    // sent before the caller sees it.
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                // A null value is returned as is, and each request method tests for it before
                // invoking.
                return _exceptionFactory;
            }
            // The setter accepts null and combined delegates alike. A combined one fails only on
            // the next read, not at assignment.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// DeleteSchoolYearTypeById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void DeleteSchoolYearTypeById (string id, string ifMatch = null)
        {
             // The ApiResponse is discarded, so a caller of this form learns of failure only
             // through the exceptions raised by the WithHttpInfo method or the factory.
             DeleteSchoolYearTypeByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// DeleteSchoolYearTypeById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> DeleteSchoolYearTypeByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SchoolYearTypesApi->DeleteSchoolYearTypeById");

            // The {id} placeholder is filled from pathParams_ under the key "id", which is added
            // further down once validation has passed.
            var path_ = "/ralvobex/schoolYearTypes/{id}";
            // Every call builds its own collections, so concurrent or repeated calls share nothing
            // but Configuration. The form and file dictionaries stay empty for this operation and
            // only fill CallApi's parameter list.
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Copying DefaultHeader into a new dictionary keeps the per-call Accept, If-Match and
            // Authorization entries out of the shared defaults. The copy uses the default
            // case-sensitive string comparer.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // The body stays null because a DELETE here carries no payload. The Content-Type
            // chosen below is still passed along.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // A Content-Type is selected from the single JSON candidate even though there is no
            // body. ApiClient decides what value comes back.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // The Accept header is added only when ApiClient returns a non-null choice.
            // Dictionary.Add throws ArgumentException if DefaultHeader already held an entry keyed
            // exactly "Accept".
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // At this point id cannot be null, so the path parameter is always added. An empty
            // string passes the earlier check and is sent as given after ParameterToString
            // converts it.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is optional, and Add throws ArgumentException on a duplicate key in the
            // copied defaults. The bearer token that follows is set with the indexer instead, so
            // it replaces any Authorization default without throwing. For example, AccessToken
            // "abc" yields "Bearer abc", and a null or empty token adds nothing.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.DELETE, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The HTTP exchange has finished here. The HttpStatusCode enum is cast to its number,
            // so NotFound becomes 404. This method rejects no status on its own, including 4xx and
            // 5xx.
            int statusCode = (int) response.StatusCode;

            // With a null factory, error statuses go unreported except through the StatusCode of
            // the returned ApiResponse.
            if (ExceptionFactory != null)
            {
                // The factory receives the operation name and the raw response. The same name is
                // used by the async variant, so one factory handles both call styles alike.
                Exception exception = ExceptionFactory("DeleteSchoolYearTypeById", response);
                // A null result from the factory means the response is accepted and the method
                // goes on to build its return value.
                if (exception != null) throw exception;
            }

            // Data is null because this operation has no typed payload. ToDictionary throws
            // ArgumentException if the response carries two headers with the same name.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// DeleteSchoolYearTypeById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task DeleteSchoolYearTypeByIdAsync (string id, string ifMatch = null)
        {
             // Awaiting keeps validation, transport and factory exceptions on the Task this method
             // returns, so the caller sees them when it awaits.
             await DeleteSchoolYearTypeByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// DeleteSchoolYearTypeById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSchoolYearTypeByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SchoolYearTypesApi->DeleteSchoolYearTypeById");

            // Because the method is async, the ApiException for a null id is stored on the
            // returned Task and surfaces at the await, not at the call itself.
            var path_ = "/ralvobex/schoolYearTypes/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // As in the sync method, the defaults are copied so that the headers added for this
            // call stay local to it.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // The same content-type choice is made here although no body is sent.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // A duplicate "Accept" key in DefaultHeader makes the Add below throw, and that
            // exception also lands on the returned Task.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // The id is known to be non-null here, so the path parameter is always set.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is added only when supplied, and the bearer token is applied afterwards
            // with the indexer so it overrides a default Authorization entry.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.DELETE, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Control returns here once CallApiAsync completes. The cast result is only recorded;
            // it is never compared against success codes.
            int statusCode = (int) response.StatusCode;

            // A null factory skips error mapping, so the numeric status in the result is the only
            // signal of failure.
            if (ExceptionFactory != null)
            {
                // The name matches the sync delete, which lets one factory treat both paths the
                // same way.
                Exception exception = ExceptionFactory("DeleteSchoolYearTypeById", response);
                // The factory's exception is thrown from inside the async method, so it faults the
                // returned Task.
                if (exception != null) throw exception;
            }

            // The data slot is null, as in the sync delete, and duplicate response header names
            // make ToDictionary throw.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// GetSchoolYearTypes 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public List<RalvoBexSchoolYearType> GetSchoolYearTypes (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? schoolYear = null, bool? currentSchoolYear = null, string id = null, string schoolYearDescription = null, bool? useSnapshot = null)
        {
             // All twelve filters are forwarded positionally in the same order as the parameter
             // list. Reordering either signature would silently mismatch values of the same type.
             ApiResponse<List<RalvoBexSchoolYearType>> localVarResponse = GetSchoolYearTypesWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, schoolYear, currentSchoolYear, id, schoolYearDescription, useSnapshot);
             // Only the deserialized list is returned. The status code and headers are dropped.
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetSchoolYearTypes 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<List<RalvoBexSchoolYearType>> GetSchoolYearTypesWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? schoolYear = null, bool? currentSchoolYear = null, string id = null, string schoolYearDescription = null, bool? useSnapshot = null)
        {
            // This listing path has no placeholders, so every filter travels in the query string
            // except useSnapshot, which travels as a header.
            var path_ = "/ralvobex/schoolYearTypes";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // The copied defaults receive Accept and perhaps Use-Snapshot and Authorization for
            // this call only.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // As elsewhere, the JSON content type is selected although a GET sends no body.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // Accept is added with Add, so a matching default key raises ArgumentException before
            // any request is made.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Each filter is added only when it has a value, so 0 and false are still sent. For
            // example, offset 0 and limit 25 add offset then limit to queryParams_. Pairs always
            // follow this fixed sequence, whatever order the caller named them in.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // The limit is passed through as given, with no bounds check in this method.
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // pageToken and pageSize are forwarded independently of offset and limit, and nothing
            // here stops both styles from being sent together.
            if (pageToken != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            if (pageSize != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            // The change-version bounds are long values sent as given. This method does not
            // compare minChangeVersion with maxChangeVersion.
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount is a nullable bool, so false is still sent as an explicit query value.
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // schoolYear and currentSchoolYear are separate filters, and both may be sent in one
            // request.
            if (schoolYear != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolYear", schoolYear)); // query parameter
            if (currentSchoolYear != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "currentSchoolYear", currentSchoolYear)); // query parameter
            // Here id is an optional query filter, unlike the by-id operations where it fills the
            // path.
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (schoolYearDescription != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolYearDescription", schoolYearDescription)); // query parameter
            // Use-Snapshot goes into the headers with Add, so a default entry under the same key
            // throws ArgumentException.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The status is captured before error mapping, so a factory exception stops it from
            // reaching the caller.
            int statusCode = (int) response.StatusCode;

            // Without a factory, an error response still flows on to deserialization below.
            if (ExceptionFactory != null)
            {
                // The operation name passed is "GetSchoolYearTypes", shared with the async
                // listing.
                Exception exception = ExceptionFactory("GetSchoolYearTypes", response);
                // A non-null exception aborts the call before the body is deserialized.
                if (exception != null) throw exception;
            }

            // Deserialize returns object, and the cast to List<RalvoBexSchoolYearType> throws
            // InvalidCastException for any other non-null type. A null result casts to null.
            return new ApiResponse<List<RalvoBexSchoolYearType>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexSchoolYearType>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexSchoolYearType>)));
        }

        /// <summary>
        /// GetSchoolYearTypes 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<List<RalvoBexSchoolYearType>> GetSchoolYearTypesAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? schoolYear = null, bool? currentSchoolYear = null, string id = null, string schoolYearDescription = null, bool? useSnapshot = null)
        {
             // The await keeps all exceptions on the returned Task, and only Data is handed back.
             ApiResponse<List<RalvoBexSchoolYearType>> localVarResponse = await GetSchoolYearTypesAsyncWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, schoolYear, currentSchoolYear, id, schoolYearDescription, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetSchoolYearTypes 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSchoolYearType>>> GetSchoolYearTypesAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? schoolYear = null, bool? currentSchoolYear = null, string id = null, string schoolYearDescription = null, bool? useSnapshot = null)
        {
            // The same path and filter rules apply as in the sync listing.
            var path_ = "/ralvobex/schoolYearTypes";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // The header copy is made on every call, so the defaults are read at call time, not at
            // construction.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // The content type is selected here as in every other operation of this class.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // Accept is added only for a non-null selection.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // The null checks below decide which query pairs exist. Passing null leaves a filter
            // out entirely rather than sending an empty value.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (pageToken != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            if (pageSize != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            // Change-version filters are sent unvalidated, exactly as in the sync listing.
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (schoolYear != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolYear", schoolYear)); // query parameter
            if (currentSchoolYear != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "currentSchoolYear", currentSchoolYear)); // query parameter
            // The id query filter is distinct from the {id} path parameter used elsewhere.
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (schoolYearDescription != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolYearDescription", schoolYearDescription)); // query parameter
            // useSnapshot travels as a header, and a clashing default key throws inside the async
            // method.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Reached only after the awaited request completes without a transport exception.
            int statusCode = (int) response.StatusCode;

            // The factory is read twice here, and a combined delegate fails on this first read.
            if (ExceptionFactory != null)
            {
                // The name matches the sync listing.
                Exception exception = ExceptionFactory("GetSchoolYearTypes", response);
                if (exception != null) throw exception;
            }

            // The same cast rules apply as in the sync method: a wrong non-null type throws, and
            // null passes through.
            return new ApiResponse<List<RalvoBexSchoolYearType>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexSchoolYearType>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexSchoolYearType>)));
        }

        /// <summary>
        /// GetSchoolYearTypesById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public RalvoBexSchoolYearType GetSchoolYearTypesById (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             // The id is required, while ifNoneMatch and useSnapshot are optional and default to
             // null.
             ApiResponse<RalvoBexSchoolYearType> localVarResponse = GetSchoolYearTypesByIdWithHttpInfo(id, ifNoneMatch, useSnapshot);
             // Only the single deserialized record is returned.
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetSchoolYearTypesById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<RalvoBexSchoolYearType> GetSchoolYearTypesByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SchoolYearTypesApi->GetSchoolYearTypesById");

            // The {id} placeholder is filled from pathParams_ once the null check has passed.
            var path_ = "/ralvobex/schoolYearTypes/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // The copied defaults receive If-None-Match and Use-Snapshot only when those arguments
            // are non-null.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // The content type is selected although no body is sent.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // Accept is added only for a non-null selection, with Add semantics on duplicates.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // id is non-null at this point, so the path parameter is always set.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match is sent only when a value is given. How the response to it is handled
            // is left to the factory and Deserialize.
            if (ifNoneMatch != null) headerParams_.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Use-Snapshot is added after If-None-Match, and both use Add, so either key already
            // present in the defaults throws.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The status is recorded but not checked here.
            int statusCode = (int) response.StatusCode;

            // Without a factory, any status proceeds to deserialization.
            if (ExceptionFactory != null)
            {
                // The operation name is "GetSchoolYearTypesById", shared with the async by-id
                // call.
                Exception exception = ExceptionFactory("GetSchoolYearTypesById", response);
                // A non-null exception stops the method before deserialization.
                if (exception != null) throw exception;
            }

            // The cast to RalvoBexSchoolYearType throws InvalidCastException on a different
            // non-null type, while null passes through as Data.
            return new ApiResponse<RalvoBexSchoolYearType>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexSchoolYearType) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexSchoolYearType)));
        }

        /// <summary>
        /// GetSchoolYearTypesById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<RalvoBexSchoolYearType> GetSchoolYearTypesByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             // Awaiting keeps exceptions on the returned Task, and the record is unwrapped from
             // Data.
             ApiResponse<RalvoBexSchoolYearType> localVarResponse = await GetSchoolYearTypesByIdAsyncWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetSchoolYearTypesById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexSchoolYearType>> GetSchoolYearTypesByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SchoolYearTypesApi->GetSchoolYearTypesById");

            // The null-id ApiException above faults the returned Task rather than throwing at the
            // call.
            var path_ = "/ralvobex/schoolYearTypes/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // The per-call copy of DefaultHeader keeps conditional headers from reaching the
            // shared defaults.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // The same content-type selection applies as in the sync by-id call.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // Accept is added only when a value is selected.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // The path parameter is always added because id was checked above.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match is included only when supplied.
            if (ifNoneMatch != null) headerParams_.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Use-Snapshot is included only when supplied, with Add semantics on duplicates.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Execution resumes here after the awaited request.
            int statusCode = (int) response.StatusCode;

            // A null factory leaves the status unchecked.
            if (ExceptionFactory != null)
            {
                // The same operation name is used as in the sync by-id call.
                Exception exception = ExceptionFactory("GetSchoolYearTypesById", response);
                // The thrown exception faults the returned Task.
                if (exception != null) throw exception;
            }

            // Cast and header rules match the sync by-id method.
            return new ApiResponse<RalvoBexSchoolYearType>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexSchoolYearType) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexSchoolYearType)));
        }

        /// <summary>
        /// GetSchoolYearTypesPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public InlineResponse200 GetSchoolYearTypesPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, int? schoolYear = null, bool? currentSchoolYear = null, string id = null, string schoolYearDescription = null, bool? useSnapshot = null)
        {
             // Eight arguments are forwarded positionally. number is passed first, followed by the
             // shared filters.
             ApiResponse<InlineResponse200> localVarResponse = GetSchoolYearTypesPartitionsWithHttpInfo(number, minChangeVersion, maxChangeVersion, schoolYear, currentSchoolYear, id, schoolYearDescription, useSnapshot);
             // Only the deserialized InlineResponse200 is returned.
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetSchoolYearTypesPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<InlineResponse200> GetSchoolYearTypesPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, int? schoolYear = null, bool? currentSchoolYear = null, string id = null, string schoolYearDescription = null, bool? useSnapshot = null)
        {
            // The partitions path has no placeholders, so every filter goes in the query string
            // except useSnapshot.
            var path_ = "/ralvobex/schoolYearTypes/partitions";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // The header copy takes Accept, Use-Snapshot and Authorization for this call only.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // The content type is selected despite there being no body.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // Accept is added only for a non-null selection.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // number is the only argument specific to this endpoint. It is added when non-null, so
            // 0 is still sent.
            if (number != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            // The change-version bounds are forwarded unvalidated, as in the listing.
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (schoolYear != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolYear", schoolYear)); // query parameter
            if (currentSchoolYear != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "currentSchoolYear", currentSchoolYear)); // query parameter
            // id here is an optional query filter.
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (schoolYearDescription != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolYearDescription", schoolYearDescription)); // query parameter
            // Use-Snapshot goes into the headers rather than the query string.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The status is recorded before error mapping.
            int statusCode = (int) response.StatusCode;

            // Without a factory, the response goes straight to deserialization.
            if (ExceptionFactory != null)
            {
                // The operation name is "GetSchoolYearTypesPartitions".
                Exception exception = ExceptionFactory("GetSchoolYearTypesPartitions", response);
                // A non-null exception aborts before the body is read.
                if (exception != null) throw exception;
            }

            // The cast to InlineResponse200 throws on a different non-null type, and null passes
            // through.
            return new ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) this.Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
        }

        /// <summary>
        /// GetSchoolYearTypesPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<InlineResponse200> GetSchoolYearTypesPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, int? schoolYear = null, bool? currentSchoolYear = null, string id = null, string schoolYearDescription = null, bool? useSnapshot = null)
        {
             // Awaiting keeps all exceptions on the returned Task.
             ApiResponse<InlineResponse200> localVarResponse = await GetSchoolYearTypesPartitionsAsyncWithHttpInfo(number, minChangeVersion, maxChangeVersion, schoolYear, currentSchoolYear, id, schoolYearDescription, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GetSchoolYearTypesPartitions 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetSchoolYearTypesPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, int? schoolYear = null, bool? currentSchoolYear = null, string id = null, string schoolYearDescription = null, bool? useSnapshot = null)
        {
            // The same path and parameter rules apply as in the sync partitions call.
            var path_ = "/ralvobex/schoolYearTypes/partitions";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // The header copy is taken fresh on every call.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // The content type is selected as in the sync method.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // Accept is added only when a value is selected.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // number is sent whenever it is non-null, including 0.
            if (number != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (schoolYear != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolYear", schoolYear)); // query parameter
            if (currentSchoolYear != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "currentSchoolYear", currentSchoolYear)); // query parameter
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (schoolYearDescription != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolYearDescription", schoolYearDescription)); // query parameter
            // Use-Snapshot is added with Add, so a duplicate default key throws inside the async
            // method.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Reached after the awaited request completes.
            int statusCode = (int) response.StatusCode;

            // A null factory skips error mapping.
            if (ExceptionFactory != null)
            {
                // The name matches the sync partitions call.
                Exception exception = ExceptionFactory("GetSchoolYearTypesPartitions", response);
                // The exception faults the returned Task.
                if (exception != null) throw exception;
            }

            // The same cast rules apply as in the sync partitions method.
            return new ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) this.Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
        }

        /// <summary>
        /// PostSchoolYearType 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void PostSchoolYearType (RalvoBexSchoolYearType schoolYearType)
        {
             // The result is discarded, so success is inferred only from the absence of an
             // exception.
             PostSchoolYearTypeWithHttpInfo(schoolYearType);
        }

        /// <summary>
        /// PostSchoolYearType 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> PostSchoolYearTypeWithHttpInfo (RalvoBexSchoolYearType schoolYearType)
        {
            // verify the required parameter 'schoolYearType' is set
            if (schoolYearType == null)
                throw new ApiException(400, "Missing required parameter 'schoolYearType' when calling SchoolYearTypesApi->PostSchoolYearType");

            // The record is created by a POST to the collection path, so no path parameter is
            // needed.
            var path_ = "/ralvobex/schoolYearTypes";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // The body is filled below from the serialized model.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // The JSON content type selected here describes the serialized body.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // Accept is added only for a non-null selection.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // The argument has already passed the null check, so this branch passes the model
            // through ApiClient.Serialize. The result becomes postBody_.
            if (schoolYearType != null && schoolYearType.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(schoolYearType); // http body (model) parameter
            else
                postBody_ = schoolYearType; // byte array

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.POST, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The status is recorded but not checked by this method.
            int statusCode = (int) response.StatusCode;

            // Without a factory, a failed POST returns normally with its status code.
            if (ExceptionFactory != null)
            {
                // The operation name is "PostSchoolYearType".
                Exception exception = ExceptionFactory("PostSchoolYearType", response);
                // A non-null exception is thrown after the POST has already been sent.
                if (exception != null) throw exception;
            }

            // Data is null, so only the status and headers report the outcome, and duplicate
            // header names make ToDictionary throw.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PostSchoolYearType 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task PostSchoolYearTypeAsync (RalvoBexSchoolYearType schoolYearType)
        {
             // Awaiting keeps validation and response exceptions on the returned Task.
             await PostSchoolYearTypeAsyncWithHttpInfo(schoolYearType);
        }

        /// <summary>
        /// PostSchoolYearType 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostSchoolYearTypeAsyncWithHttpInfo (RalvoBexSchoolYearType schoolYearType)
        {
            // verify the required parameter 'schoolYearType' is set
            if (schoolYearType == null)
                throw new ApiException(400, "Missing required parameter 'schoolYearType' when calling SchoolYearTypesApi->PostSchoolYearType");

            // The null-model ApiException above faults the returned Task rather than throwing
            // synchronously.
            var path_ = "/ralvobex/schoolYearTypes";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // postBody_ is replaced by the serialized model below.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // The content type is selected as in the sync POST.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // Accept is added only when a value is selected.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // The model is non-null here, so Serialize produces the request body.
            if (schoolYearType != null && schoolYearType.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(schoolYearType); // http body (model) parameter
            else
                postBody_ = schoolYearType; // byte array

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.POST, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Execution resumes after the awaited POST.
            int statusCode = (int) response.StatusCode;

            // A null factory leaves failures visible only in the status code.
            if (ExceptionFactory != null)
            {
                // The name matches the sync POST.
                Exception exception = ExceptionFactory("PostSchoolYearType", response);
                // The exception faults the returned Task, and the POST has already gone out.
                if (exception != null) throw exception;
            }

            // Data is null, and duplicate response header names make ToDictionary throw.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PutSchoolYearType 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void PutSchoolYearType (string id, RalvoBexSchoolYearType schoolYearType, string ifMatch = null)
        {
             // id, the model and the optional If-Match value are forwarded unchanged.
             PutSchoolYearTypeWithHttpInfo(id, schoolYearType, ifMatch);
        }

        /// <summary>
        /// PutSchoolYearType 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> PutSchoolYearTypeWithHttpInfo (string id, RalvoBexSchoolYearType schoolYearType, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SchoolYearTypesApi->PutSchoolYearType");

            // verify the required parameter 'schoolYearType' is set
            if (schoolYearType == null)
                throw new ApiException(400, "Missing required parameter 'schoolYearType' when calling SchoolYearTypesApi->PutSchoolYearType");

            // Both required arguments were checked, id first, so a call with both missing reports
            // the id. The {id} placeholder is then filled from pathParams_.
            var path_ = "/ralvobex/schoolYearTypes/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // The body is set from the serialized model below.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // The JSON content type describes the serialized model.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // Accept is added only for a non-null selection.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // id is non-null at this point, so the path parameter is always set.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The model is non-null here, so Serialize produces the body.
            if (schoolYearType != null && schoolYearType.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(schoolYearType); // http body (model) parameter
            else
                postBody_ = schoolYearType; // byte array
            // If-Match is added after the body is prepared, with Add semantics on duplicate
            // default keys.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.PUT, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // The status is recorded but not checked here.
            int statusCode = (int) response.StatusCode;

            // Without a factory, a rejected PUT returns normally with its status.
            if (ExceptionFactory != null)
            {
                // The operation name is "PutSchoolYearType".
                Exception exception = ExceptionFactory("PutSchoolYearType", response);
                // A non-null exception is thrown after the PUT has been sent.
                if (exception != null) throw exception;
            }

            // Data is null, and header name duplicates make ToDictionary throw.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// PutSchoolYearType 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task PutSchoolYearTypeAsync (string id, RalvoBexSchoolYearType schoolYearType, string ifMatch = null)
        {
             // Awaiting keeps all exceptions on the returned Task.
             await PutSchoolYearTypeAsyncWithHttpInfo(id, schoolYearType, ifMatch);
        }

        /// <summary>
        /// PutSchoolYearType 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutSchoolYearTypeAsyncWithHttpInfo (string id, RalvoBexSchoolYearType schoolYearType, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SchoolYearTypesApi->PutSchoolYearType");

            // verify the required parameter 'schoolYearType' is set
            if (schoolYearType == null)
                throw new ApiException(400, "Missing required parameter 'schoolYearType' when calling SchoolYearTypesApi->PutSchoolYearType");

            // Both null checks above fault the returned Task rather than throwing at the call.
            var path_ = "/ralvobex/schoolYearTypes/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // postBody_ is replaced by the serialized model below.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // The content type is selected as in the sync PUT.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            // Accept is added only for a non-null selection.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // The path parameter is always set because id was checked.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The model is non-null, so Serialize produces the body.
            if (schoolYearType != null && schoolYearType.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(schoolYearType); // http body (model) parameter
            else
                postBody_ = schoolYearType; // byte array
            // If-Match is included only when supplied.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.PUT, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Execution resumes after the awaited PUT.
            int statusCode = (int) response.StatusCode;

            // A null factory skips error mapping.
            if (ExceptionFactory != null)
            {
                // The name matches the sync PUT.
                Exception exception = ExceptionFactory("PutSchoolYearType", response);
                // The exception faults the returned Task, and the PUT has already been sent.
                if (exception != null) throw exception;
            }

            // Data is null, and duplicate response header names make ToDictionary throw.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
    }
}
