/*
 * Wraps three HTTP calls on the student academic record resource: delete one record by id, list
 * records with optional filters, and create a record. Each goes through the ApiClient held by
 * Configuration, in the same order of steps: check required arguments, build fresh parameter
 * collections, pick JSON content and accept types, add an optional bearer token, call CallApi,
 * pass the response to ExceptionFactory, then wrap status code and headers in an ApiResponse.
 * Configuration and the ExceptionFactory hook are the only state shared across calls. Only the
 * list call deserializes a body; delete and create return null data.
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
    public partial class StudentAcademicRecordsApi : IStudentAcademicRecordsApi
    {
        /// <summary>
        /// The field's starting value returns null for any operation name and response, which the
        /// request methods read as no error; both constructors overwrite it with
        /// DefaultExceptionFactory.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="StudentAcademicRecordsApi"/> class.
        /// </summary>
        /// <returns></returns>
        public StudentAcademicRecordsApi(String basePath)
        {
            // Each instance built this way gets its own new Configuration with only BasePath set,
            // so a bearer header is sent only once AccessToken on that Configuration is non-empty.
            this.Configuration = new Configuration { BasePath = basePath };

            // Replaces the null-returning field value with DefaultExceptionFactory; if that turns
            // out null, every request method skips its exception check and returns the response
            // whatever its status code.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StudentAcademicRecordsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        /// <returns></returns>
        public StudentAcademicRecordsApi(Configuration configuration = null)
        {
            // A null argument, including a call with no argument, falls back to
            // Configuration.Default; any other value is stored by reference, so later changes to
            // that object affect this instance's requests.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = Configuration.Default;
            else
                this.Configuration = configuration;

            // Runs after either branch, so the hook is set the same way whichever Configuration
            // was chosen.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // Reads the URL from the RestClient inside Configuration.ApiClient rather than from a
            // field here, so it follows whichever ApiClient the current Configuration holds.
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
            get
            {
                // A delegate combined from two factories with += is rejected, because invoking it
                // would return only the last factory's exception and lose the others.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            // The setter stores any delegate, null included; the multicast check happens only in
            // the getter, which each request method reads after its HTTP call has returned.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// DeleteStudentAcademicRecordById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> DeleteStudentAcademicRecordByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentAcademicRecordsApi->DeleteStudentAcademicRecordById");

            // Reached only with a non-null id, since a null id throws ApiException with status 400
            // before anything is built or sent; the {id} placeholder here matches the 'id' key
            // added to pathParams_ below.
            var path_ = "/ralvobex/studentAcademicRecords/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Copies DefaultHeader into a new dictionary, so the Accept, If-Match and
            // Authorization entries added for this call never change the shared defaults.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // A DELETE sends no body: postBody_ stays null and the form and file collections stay
            // empty.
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
            // SelectHeaderAccept picks from the single JSON candidate; a null result means no
            // Accept header is added.
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            // Add throws ArgumentException if DefaultHeader already holds an Accept key, whereas
            // the Authorization header set further down uses the indexer and so replaces any
            // default one.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // The earlier null check means this branch is always taken; ParameterToString turns
            // the id into the text placed in the path.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only when given; under HTTP conditional-request rules a version tag
            // that no longer matches lets the server refuse the delete with 412.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.DELETE, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Casting the response's status enum gives the numeric code, for example 404 when no
            // record has that id; an error code raises nothing at this point.
            int statusCode = (int) response.StatusCode;

            // The getter runs here after the request has already reached the server, so a
            // multicast factory throws InvalidOperationException only after the delete was sent.
            if (ExceptionFactory != null)
            {
                // The factory gets the operation name and the raw response and alone decides
                // whether the status counts as a failure; returning null lets the method return
                // normally.
                Exception exception = ExceptionFactory("DeleteStudentAcademicRecordById", response);
                if (exception != null) throw exception;
            }

            // Headers become a name-to-text dictionary, and ToDictionary throws ArgumentException
            // if two response headers share a name; data is null because the delete call reads no
            // model.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// GetStudentAcademicRecords 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<List<RalvoBexStudentAcademicRecord>> GetStudentAcademicRecordsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, long? educationOrganizationId = null, int? schoolYear = null, string studentUniqueId = null, bool? useSnapshot = null)
        {
            // All eleven arguments are optional and none is checked; with every one null the
            // request is a bare GET of the collection path carrying only default, Accept and
            // Authorization headers.
            var path_ = "/ralvobex/studentAcademicRecords";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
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

            // Each filter is appended only when non-null, in the fixed order below, so a call with
            // offset 0 and limit 25 sends just those two pairs; 0 and false are still sent because
            // only null is skipped.
            if (offset != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // pageToken and pageSize are added independently of offset and limit, so whichever
            // paging arguments the caller passes all reach the query string.
            if (pageToken != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            if (pageSize != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            if (minChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount travels as a query pair, and ParameterToKeyValuePairs, not the caller,
            // turns true or false into its text form.
            if (totalCount != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (educationOrganizationId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (schoolYear != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolYear", schoolYear)); // query parameter
            if (studentUniqueId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            // useSnapshot is the one argument sent as a header instead of a query pair, and Add
            // throws if DefaultHeader already contains a Use-Snapshot entry.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            int statusCode = (int) response.StatusCode;

            // A factory that returns null for an error response lets that response go on to
            // deserialization below.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentAcademicRecords", response);
                if (exception != null) throw exception;
            }

            // Deserialize turns the response body into a list of records and the cast expects
            // exactly that type back; headers are collected the same way as in the delete call.
            return new ApiResponse<List<RalvoBexStudentAcademicRecord>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentAcademicRecord>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentAcademicRecord>)));
        }

        /// <summary>
        /// PostStudentAcademicRecord 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> PostStudentAcademicRecordWithHttpInfo (RalvoBexStudentAcademicRecord studentAcademicRecord)
        {
            // verify the required parameter 'studentAcademicRecord' is set
            if (studentAcademicRecord == null)
                throw new ApiException(400, "Missing required parameter 'studentAcademicRecord' when calling StudentAcademicRecordsApi->PostStudentAcademicRecord");

            // Reached only with a non-null model; a null one throws ApiException with status 400
            // before any request, and since the path has no placeholder pathParams_ stays empty.
            var path_ = "/ralvobex/studentAcademicRecords";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Here the chosen Content-Type describes a body actually sent, unlike the delete and
            // list calls, which pass none.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // A non-null model is handed to ApiClient.Serialize and whatever it returns becomes
            // postBody_.
            if (studentAcademicRecord != null && studentAcademicRecord.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(studentAcademicRecord); // http body (model) parameter
            else
                postBody_ = studentAcademicRecord; // byte array

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.POST, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name matches the method name without its WithHttpInfo suffix,
                // which lets one factory tell the operations apart.
                Exception exception = ExceptionFactory("PostStudentAcademicRecord", response);
                if (exception != null) throw exception;
            }

            // Any response body is left unread; the caller gets only the status code and headers.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
    }
}
