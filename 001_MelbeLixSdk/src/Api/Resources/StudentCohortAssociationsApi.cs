/*
 * Wraps three HTTP calls on the student cohort association resource: delete one by id, list them
 * with optional filters, and create one. All three share the same pipeline through
 * Configuration.ApiClient: required arguments are checked, fresh parameter collections are built,
 * JSON content and accept types are selected, an optional bearer token is set, CallApi sends the
 * request, and ExceptionFactory inspects the response before an ApiResponse is built from status
 * and headers. The instance's Configuration and its ExceptionFactory hook are shared by every
 * call. Only the list call reads a body into models.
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
    public partial class StudentCohortAssociationsApi : IStudentCohortAssociationsApi
    {
        /// <summary>
        /// The initial delegate returns null for every response, which the request methods treat as
        /// no error; both constructors overwrite it.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="StudentCohortAssociationsApi"/> class.
        /// </summary>
        /// <returns></returns>
        public StudentCohortAssociationsApi(String basePath)
        {
            // Builds a private Configuration holding only the base path; a bearer header goes out
            // only once AccessToken on it is non-empty.
            this.Configuration = new Configuration { BasePath = basePath };

            // Hooks in DefaultExceptionFactory; if that is null, every request method returns the
            // response without checking its status.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StudentCohortAssociationsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        /// <returns></returns>
        public StudentCohortAssociationsApi(Configuration configuration = null)
        {
            // null or an omitted argument falls back to Configuration.Default; a given
            // Configuration is kept by reference, so changing it later changes this instance's
            // requests.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = Configuration.Default;
            else
                this.Configuration = configuration;

            // Shared by both branches, so the hook is installed only after Configuration is
            // chosen.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // Reports the URL held by the RestClient inside Configuration.ApiClient rather than
            // any value stored here.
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
                // Combined delegates are refused because calling one returns only the last
                // target's exception and drops the rest.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                // Null can come back here, so each request method checks for it before invoking.
                return _exceptionFactory;
            }
            // Accepts any delegate without the multicast check, which runs only when the getter is
            // read after a request has already been sent.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// DeleteStudentCohortAssociationById 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> DeleteStudentCohortAssociationByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentCohortAssociationsApi->DeleteStudentCohortAssociationById");

            // Only reached with a non-null id, since a null id throws ApiException with status 400
            // first; the {id} in this path is paired with the 'id' key added to pathParams_ below.
            var path_ = "/ralvobex/studentCohortAssociations/{id}";
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Copy of DefaultHeader, so headers added for this call stay out of the shared
            // defaults.
            var headerParams_ = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // A delete carries no body, form fields or files.
            Object postBody_ = null;

            // to determine the Content-Type header
            String[] contentTypes_ = new String[] {
                "application/json"
            };
            // Content-Type comes from ApiClient's choice among the single JSON candidate.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            // A null Accept means the header is left out; otherwise Add throws ArgumentException
            // if DefaultHeader already defines Accept, while Authorization below is written with
            // the indexer and overrides a default.
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // Always true after the earlier check; ParameterToString gives the text put into the
            // path segment.
            if (id != null) pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is attached only when given; HTTP conditional-request rules let the server
            // refuse the delete with 412 when the tag no longer matches.
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.DELETE, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            // Numeric status, for instance 204 on success or 404 for an unknown id; no exception
            // comes from this line for either.
            int statusCode = (int) response.StatusCode;

            // The request has already been sent when this getter runs, so a multicast factory
            // makes the call throw after the delete reached the server.
            if (ExceptionFactory != null)
            {
                // The factory decides from the operation name and raw response whether to throw;
                // null means the method returns normally.
                Exception exception = ExceptionFactory("DeleteStudentCohortAssociationById", response);
                if (exception != null) throw exception;
            }

            // Status and headers only, with null data; ToDictionary throws ArgumentException if
            // the response repeats a header name.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// GetStudentCohortAssociations 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<List<RalvoBexStudentCohortAssociation>> GetStudentCohortAssociationsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string cohortIdentifier = null, long? educationOrganizationId = null, string studentUniqueId = null, string id = null, bool? useSnapshot = null)
        {
            // Twelve optional, unchecked arguments; with all of them null the call is a plain GET
            // of the collection path.
            var path_ = "/ralvobex/studentCohortAssociations";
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

            // Each filter is appended only when non-null and in the order written, so limit 50
            // with studentUniqueId set sends the limit pair and then the studentUniqueId pair; 0
            // and false are sent because only null is skipped.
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
            // cohortIdentifier is passed through as given, as plain text.
            if (cohortIdentifier != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "cohortIdentifier", cohortIdentifier)); // query parameter
            if (educationOrganizationId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (studentUniqueId != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            // Here id is a query filter on the collection path, unlike the delete call, which puts
            // id into the path itself; null simply leaves the filter out.
            if (id != null)
                queryParams_.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // useSnapshot alone goes into a header rather than the query, and Add throws if
            // DefaultHeader already holds Use-Snapshot.
            if (useSnapshot != null) headerParams_.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams_["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_,
                pathParams_, contentType_);
            int statusCode = (int) response.StatusCode;

            // A factory that returns null for an error status lets that response reach
            // deserialization below.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentCohortAssociations", response);
                if (exception != null) throw exception;
            }

            // Deserialize turns the body into a list of cohort associations and the cast expects
            // exactly that type; headers are gathered as in the delete call.
            return new ApiResponse<List<RalvoBexStudentCohortAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentCohortAssociation>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentCohortAssociation>)));
        }

        /// <summary>
        /// PostStudentCohortAssociation 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public ApiResponse<Object> PostStudentCohortAssociationWithHttpInfo (RalvoBexStudentCohortAssociation studentCohortAssociation)
        {
            // verify the required parameter 'studentCohortAssociation' is set
            if (studentCohortAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentCohortAssociation' when calling StudentCohortAssociationsApi->PostStudentCohortAssociation");

            // Only a non-null model reaches this point, since a null one throws ApiException with
            // status 400 first; this path has no placeholder, so pathParams_ stays empty.
            var path_ = "/ralvobex/studentCohortAssociations";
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
            // The JSON Content-Type here describes a body that is actually sent, which the other
            // two calls in this class do not do.
            String contentType_ = this.Configuration.ApiClient.SelectHeaderContentType(contentTypes_);

            // to determine the Accept header
            String[] accepts_ = new String[] {
                "application/json"
            };
            String accept_ = this.Configuration.ApiClient.SelectHeaderAccept(accepts_);
            if (accept_ != null)
                headerParams_.Add("Accept", accept_);

            // A non-null model is serialized by ApiClient.Serialize and the result becomes
            // postBody_.
            if (studentCohortAssociation != null && studentCohortAssociation.GetType() != typeof(byte[]))
                postBody_ = this.Configuration.ApiClient.Serialize(studentCohortAssociation); // http body (model) parameter
            else
                postBody_ = studentCohortAssociation; // byte array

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
                // Passes the method name without its WithHttpInfo suffix, so one factory can tell
                // the operations apart.
                Exception exception = ExceptionFactory("PostStudentCohortAssociation", response);
                if (exception != null) throw exception;
            }

            // No data is returned; any response body is ignored and the caller sees only status
            // and headers.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
    }
}
