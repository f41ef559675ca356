using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class StudentSchoolFoodServiceProgramAssociationsApi : IStudentSchoolFoodServiceProgramAssociationsApi, IApiAccessor
    {
        /// <summary>
        /// Sets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        [Obsolete("SetBasePath is deprecated, please do 'Configuration.ApiClient = new ApiClient(\"http://new-path\")' instead.")]
        public void SetBasePath(String basePath)
        {
            // do nothing
        }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // This reads the live RestClient URL, so it reflects any ApiClient swapped into
            // Configuration after construction.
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
        public NorlaNix.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // A delegate holding more than one target is rejected on read rather than on
                // assignment, so a combined delegate can be stored but fails at the first call
                // that uses it. Only a single handler's result can decide whether a response
                // throws.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// This fallback returns null for every response, so nothing is thrown. Both constructors
        /// replace it with the default factory, so it only applies if a caller later sets the
        /// property back to this kind of handler.
        /// </summary>
        private MelbeLix.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Returns a <see cref="IDictionary"/>
        /// </summary>
        /// <returns>IDictionary of HTTP header</returns>
        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<string, string> DefaultHeader()
        {
            // This is a read-only view over the configuration's own dictionary. Later
            // AddDefaultHeader calls show through it, but callers cannot modify it.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Add default header
        /// </summary>
        /// <param name="key">Header field name</param>
        /// <param name="value">Header field value</param>
        [Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            // This writes to the shared Configuration, so the header goes out on every later call
            // of every client that uses this configuration.
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StudentSchoolFoodServiceProgramAssociationsApi"/> class
        /// using a base path
        /// </summary>
        /// <param name="basePath">The base path of the API</param>
        public StudentSchoolFoodServiceProgramAssociationsApi(String basePath)
        {
            // Each call of this constructor builds a fresh Configuration, so instances made this
            // way never share headers or tokens with Configuration.Default.
            this.Configuration = new Configuration() { BasePath = basePath };
            // The default factory is installed so that failing status codes throw. The field
            // initializer alone would never throw.
            this.ExceptionFactory = NorlaNix.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StudentSchoolFoodServiceProgramAssociationsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        public StudentSchoolFoodServiceProgramAssociationsApi(Configuration configuration = null)
        {
            // When no configuration is given, this instance shares Configuration.Default. Changes
            // made through this client, such as the token or default headers, then reach every
            // other client that uses the default.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = Configuration.Default;
            else
                this.Configuration = configuration;
            // The same default factory as the base-path constructor is installed, so both ways of
            // building this client report failures alike.
            this.ExceptionFactory = NorlaNix.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Deletes a studentSchoolFoodServiceProgramAssociation based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed.  (optional)</param>
        public void DeleteStudentSchoolFoodServiceProgramAssociationById (string id, string ifMatch = null)
        {
             // The response, with its status and headers, is discarded. Callers that need the new
             // ETag or the status code should use the WithHttpInfo variant.
             DeleteStudentSchoolFoodServiceProgramAssociationByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Deletes a studentSchoolFoodServiceProgramAssociation based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed.  (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<object> DeleteStudentSchoolFoodServiceProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSchoolFoodServiceProgramAssociationsApi->DeleteStudentSchoolFoodServiceProgramAssociationById");

            // The {id} placeholder is filled from pathParams by the API client. The "id" key must
            // match the placeholder name exactly.
            var path_ = "/ralvobex/studentSchoolFoodServiceProgramAssociations/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copying the default headers keeps per-call headers like Accept, If-Match and
            // Authorization out of the shared configuration. Because the copy uses Dictionary.Add,
            // a default header that already holds "Accept" or "If-Match" makes the later Add throw
            // ArgumentException.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // The only candidate is JSON, so the chosen Content-Type is JSON whenever the client
            // picks from this list.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // A null result means no Accept header is added. The server then picks the response
            // format.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only when given. Without it the delete is unconditional and does
            // not check the resource version.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The indexer is used rather than Add, so the bearer token replaces any
                // Authorization value that came from the default headers. With an empty or null
                // token, no Authorization header is sent and a default one, if any, stays.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status code is read before the factory check so it is available for the returned
            // ApiResponse. An unreachable server yields a status of 0 here.
            int statusCode = (int) response.StatusCode;

            // Server errors are turned into exceptions here, not by CallApi. Setting
            // ExceptionFactory to null makes every status, including failures, come back as an
            // ApiResponse.
            if (ExceptionFactory != null)
            {
                // The operation name passed here identifies the call in any exception message. It
                // must stay in line with the public method name.
                Exception exception = ExceptionFactory("DeleteStudentSchoolFoodServiceProgramAssociationById", response);
                if (exception != null) throw exception;
            }

            // ToDictionary throws ArgumentException if the response carries two headers with the
            // same name. Delete returns no body, so Data is always null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);  
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed.  (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteStudentSchoolFoodServiceProgramAssociationByIdAsync (string id, string ifMatch = null)
        {
             // This awaits the full async pipeline and drops the ApiResponse, matching the
             // blocking Delete.
             await DeleteStudentSchoolFoodServiceProgramAssociationByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed.  (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentSchoolFoodServiceProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSchoolFoodServiceProgramAssociationsApi->DeleteStudentSchoolFoodServiceProgramAssociationById");

            // This must stay the same as the blocking delete path. Both variants are expected to
            // hit the same endpoint.
            var path_ = "/ralvobex/studentSchoolFoodServiceProgramAssociations/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This is copied per call for the same reason as in the blocking variant. A default
            // "Accept" or "If-Match" key makes the Add calls below throw.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The indexer overrides any default Authorization header; an empty token leaves
                // the default in place.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            // Failures are raised here after the await, so they surface as exceptions on the
            // returned task.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteStudentSchoolFoodServiceProgramAssociationById", response);
                if (exception != null) throw exception;
            }

            // Duplicate response header names make ToDictionary throw. Data is always null for a
            // delete.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);  
           
        }

        /// <summary>
        /// Retrieves change events for deleted StudentSchoolFoodServiceProgramAssociations.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results.  (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results.  (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequencing boundaries by specifying the lower-bound change version value of the Change Version window.  (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequencing boundaries by specifying the upper-bound change version value of the Change Version window.  (optional)</param>
        /// <returns>List&lt;RalvoBexStudentSchoolFoodServiceProgramAssociation&gt;</returns>
        public List<RalvoBexStudentSchoolFoodServiceProgramAssociation> DeletesStudentSchoolFoodServiceProgramAssociations (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null)
        {
             // Only Data is returned; paging headers are dropped. Use the WithHttpInfo variant to
             // read them.
             var localVarResponse = DeletesStudentSchoolFoodServiceProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves change events for deleted StudentSchoolFoodServiceProgramAssociations.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results.  (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results.  (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequencing boundaries by specifying the lower-bound change version value of the Change Version window.  (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequencing boundaries by specifying the upper-bound change version value of the Change Version window.  (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexStudentSchoolFoodServiceProgramAssociation&gt;</returns>
        public ApiResponse< List<RalvoBexStudentSchoolFoodServiceProgramAssociation> > DeletesStudentSchoolFoodServiceProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null)
        {

            // This is the deletes feed for synchronization, a separate route from the resource
            // list.
            var path_ = "/ralvobex/studentSchoolFoodServiceProgramAssociations/deletes";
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
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Only non-null arguments become query parameters, so omitted paging falls to the
            // server defaults documented above. For example, a null offset and a null limit give
            // items 0 to 24.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // Change-version bounds are sent independently. Giving only minChangeVersion leaves
            // the upper end of the window open.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesStudentSchoolFoodServiceProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized only after the factory check, so a failing response never
            // reaches Deserialize while the default factory is set.
            return new ApiResponse<List<RalvoBexStudentSchoolFoodServiceProgramAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentSchoolFoodServiceProgramAssociation>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentSchoolFoodServiceProgramAssociation>)));
            
        }

        /// <summary>
        /// Retrieves change events for deleted StudentSchoolFoodServiceProgramAssociations.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results.  (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results.  (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequencing boundaries by specifying the lower-bound change version value of the Change Version window.  (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequencing boundaries by specifying the upper-bound change version value of the Change Version window.  (optional)</param>
        /// <returns>Task of List&lt;RalvoBexStudentSchoolFoodServiceProgramAssociation&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexStudentSchoolFoodServiceProgramAssociation>> DeletesStudentSchoolFoodServiceProgramAssociationsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null)
        {
             // Like the blocking form, this returns only the list and drops the headers.
             ApiResponse<List<RalvoBexStudentSchoolFoodServiceProgramAssociation>> localVarResponse = await DeletesStudentSchoolFoodServiceProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves change events for deleted StudentSchoolFoodServiceProgramAssociations.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results.  (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results.  (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequencing boundaries by specifying the lower-bound change version value of the Change Version window.  (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequencing boundaries by specifying the upper-bound change version value of the Change Version window.  (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexStudentSchoolFoodServiceProgramAssociation&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentSchoolFoodServiceProgramAssociation>>> DeletesStudentSchoolFoodServiceProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null)
        {

            var path_ = "/ralvobex/studentSchoolFoodServiceProgramAssociations/deletes";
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
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // This mirrors the blocking deletes query. Null arguments are left out, so server
            // defaults apply.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesStudentSchoolFoodServiceProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // The list is deserialized from the body after the error check, as in the blocking
            // form.
            return new ApiResponse<List<RalvoBexStudentSchoolFoodServiceProgramAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentSchoolFoodServiceProgramAssociation>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentSchoolFoodServiceProgramAssociation>)));
            
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results.  (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results.  (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequencing boundaries by specifying the lower-bound change version value of the Change Version window.  (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequencing boundaries by specifying the upper-bound change version value of the Change Version window.  (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided.  (optional, default to false)</param>
        /// <param name="beginDate">The beginDate for a specific session instance of the school.  (optional)</param>
        /// <param name="educationOrganizationId">The identifier assigned to an education organization.  (optional)</param>
        /// <param name="programEducationOrganizationId">The identifier assigned to an education organization responsible for the program.  (optional)</param>
        /// <param name="programName">The name for the program.  (optional)</param>
        /// <param name="programTypeDescriptor">The type of program.  (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student.  (optional)</param>
        /// <param name="directCertification">Indicates the student participates in the program through direct certification.  (optional)</param>
        /// <returns>List&lt;RalvoBexStudentSchoolFoodServiceProgramAssociation&gt;</returns>
        public List<RalvoBexStudentSchoolFoodServiceProgramAssociation> GetStudentSchoolFoodServiceProgramAssociations (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, bool? directCertification = null)
        {
             // Any Total-Count header requested with totalCount is lost here, because only Data is
             // returned. Use the WithHttpInfo variant to read it.
             var localVarResponse = GetStudentSchoolFoodServiceProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, beginDate, educationOrganizationId, programEducationOrganizationId, programName, programTypeDescriptor, studentUniqueId, directCertification);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results.  (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results.  (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequencing boundaries by specifying the lower-bound change version value of the Change Version window.  (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequencing boundaries by specifying the upper-bound change version value of the Change Version window.  (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided.  (optional, default to false)</param>
        /// <param name="beginDate">The beginDate for a specific session instance of the school.  (optional)</param>
        /// <param name="educationOrganizationId">The identifier assigned to an education organization.  (optional)</param>
        /// <param name="programEducationOrganizationId">The identifier assigned to an education organization responsible for the program.  (optional)</param>
        /// <param name="programName">The name for the program.  (optional)</param>
        /// <param name="programTypeDescriptor">The type of program.  (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student.  (optional)</param>
        /// <param name="directCertification">Indicates the student participates in the program through direct certification.  (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexStudentSchoolFoodServiceProgramAssociation&gt;</returns>
        public ApiResponse< List<RalvoBexStudentSchoolFoodServiceProgramAssociation> > GetStudentSchoolFoodServiceProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, bool? directCertification = null)
        {

            var path_ = "/ralvobex/studentSchoolFoodServiceProgramAssociations";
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
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Each filter is added only when non-null, and the filters are combined in one query.
            // For example, studentUniqueId together with programName narrows results to records
            // matching both.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount=true only asks the server for a Total-Count response header. The count
            // arrives in the ApiResponse headers, not in the list.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The DateTime is turned into text by ParameterToKeyValuePairs, so its format is set
            // by the API client, not here.
            if (beginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (programEducationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programEducationOrganizationId", programEducationOrganizationId)); // query parameter
            if (programName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programName", programName)); // query parameter
            if (programTypeDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programTypeDescriptor", programTypeDescriptor)); // query parameter
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (directCertification != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "directCertification", directCertification)); // query parameter

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentSchoolFoodServiceProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // Headers, including Total-Count when requested, are kept alongside the deserialized
            // list.
            return new ApiResponse<List<RalvoBexStudentSchoolFoodServiceProgramAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentSchoolFoodServiceProgramAssociation>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentSchoolFoodServiceProgramAssociation>)));
            
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results.  (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results.  (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequencing boundaries by specifying the lower-bound change version value of the Change Version window.  (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequencing boundaries by specifying the upper-bound change version value of the Change Version window.  (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided.  (optional, default to false)</param>
        /// <param name="beginDate">The beginDate for a specific session instance of the school.  (optional)</param>
        /// <param name="educationOrganizationId">The identifier assigned to an education organization.  (optional)</param>
        /// <param name="programEducationOrganizationId">The identifier assigned to an education organization responsible for the program.  (optional)</param>
        /// <param name="programName">The name for the program.  (optional)</param>
        /// <param name="programTypeDescriptor">The type of program.  (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student.  (optional)</param>
        /// <param name="directCertification">Indicates the student participates in the program through direct certification.  (optional)</param>
        /// <returns>Task of List&lt;RalvoBexStudentSchoolFoodServiceProgramAssociation&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexStudentSchoolFoodServiceProgramAssociation>> GetStudentSchoolFoodServiceProgramAssociationsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, bool? directCertification = null)
        {
             // As with the blocking form, only the list is returned and the headers are dropped.
             ApiResponse<List<RalvoBexStudentSchoolFoodServiceProgramAssociation>> localVarResponse = await GetStudentSchoolFoodServiceProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, beginDate, educationOrganizationId, programEducationOrganizationId, programName, programTypeDescriptor, studentUniqueId, directCertification);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results.  (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results.  (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequencing boundaries by specifying the lower-bound change version value of the Change Version window.  (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequencing boundaries by specifying the upper-bound change version value of the Change Version window.  (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided.  (optional, default to false)</param>
        /// <param name="beginDate">The beginDate for a specific session instance of the school.  (optional)</param>
        /// <param name="educationOrganizationId">The identifier assigned to an education organization.  (optional)</param>
        /// <param name="programEducationOrganizationId">The identifier assigned to an education organization responsible for the program.  (optional)</param>
        /// <param name="programName">The name for the program.  (optional)</param>
        /// <param name="programTypeDescriptor">The type of program.  (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student.  (optional)</param>
        /// <param name="directCertification">Indicates the student participates in the program through direct certification.  (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexStudentSchoolFoodServiceProgramAssociation&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentSchoolFoodServiceProgramAssociation>>> GetStudentSchoolFoodServiceProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, bool? directCertification = null)
        {

            var path_ = "/ralvobex/studentSchoolFoodServiceProgramAssociations";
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
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // This mirrors the blocking filter set. Both variants must send the same parameter
            // names.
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

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentSchoolFoodServiceProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // Headers, including Total-Count when requested, are kept alongside the list.
            return new ApiResponse<List<RalvoBexStudentSchoolFoodServiceProgramAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentSchoolFoodServiceProgramAssociation>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentSchoolFoodServiceProgramAssociation>)));
            
        }

        /// <summary>
        /// Retrieves a specific studentSchoolFoodServiceProgramAssociation based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer when the data has not changed.  (optional)</param>
        /// <returns>RalvoBexStudentSchoolFoodServiceProgramAssociation</returns>
        public RalvoBexStudentSchoolFoodServiceProgramAssociation GetStudentSchoolFoodServiceProgramAssociationsById (string id, string ifNoneMatch = null)
        {
             // The ETag needed for a later If-Match on Put or Delete is in the response headers,
             // which this form drops.
             var localVarResponse = GetStudentSchoolFoodServiceProgramAssociationsByIdWithHttpInfo(id, ifNoneMatch);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves a specific studentSchoolFoodServiceProgramAssociation based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer when the data has not changed.  (optional)</param>
        /// <returns>ApiResponse of RalvoBexStudentSchoolFoodServiceProgramAssociation</returns>
        public ApiResponse< RalvoBexStudentSchoolFoodServiceProgramAssociation > GetStudentSchoolFoodServiceProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSchoolFoodServiceProgramAssociationsApi->GetStudentSchoolFoodServiceProgramAssociationsById");

            var path_ = "/ralvobex/studentSchoolFoodServiceProgramAssociations/{id}";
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
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match is sent only when given. It lets the server skip the body when the
            // stored ETag still matches.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentSchoolFoodServiceProgramAssociationsById", response);
                if (exception != null) throw exception;
            }

            // The ETag header in this response can be passed back as ifMatch to Put or Delete, or
            // as ifNoneMatch to a later Get.
            return new ApiResponse<RalvoBexStudentSchoolFoodServiceProgramAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentSchoolFoodServiceProgramAssociation) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentSchoolFoodServiceProgramAssociation)));
            
        }

        /// <summary>
        /// Retrieves a specific studentSchoolFoodServiceProgramAssociation based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer when the data has not changed.  (optional)</param>
        /// <returns>Task of RalvoBexStudentSchoolFoodServiceProgramAssociation</returns>
        public async System.Threading.Tasks.Task<RalvoBexStudentSchoolFoodServiceProgramAssociation> GetStudentSchoolFoodServiceProgramAssociationsByIdAsync (string id, string ifNoneMatch = null)
        {
             // This returns only the deserialized resource and drops the ETag header.
             ApiResponse<RalvoBexStudentSchoolFoodServiceProgramAssociation> localVarResponse = await GetStudentSchoolFoodServiceProgramAssociationsByIdAsyncWithHttpInfo(id, ifNoneMatch);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves a specific studentSchoolFoodServiceProgramAssociation based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer when the data has not changed.  (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexStudentSchoolFoodServiceProgramAssociation)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentSchoolFoodServiceProgramAssociation>> GetStudentSchoolFoodServiceProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSchoolFoodServiceProgramAssociationsApi->GetStudentSchoolFoodServiceProgramAssociationsById");

            var path_ = "/ralvobex/studentSchoolFoodServiceProgramAssociations/{id}";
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
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // This has the same conditional-header rule as the blocking form.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentSchoolFoodServiceProgramAssociationsById", response);
                if (exception != null) throw exception;
            }

            // The headers, including the ETag, are kept in the ApiResponse.
            return new ApiResponse<RalvoBexStudentSchoolFoodServiceProgramAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentSchoolFoodServiceProgramAssociation) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentSchoolFoodServiceProgramAssociation)));
            
        }

        /// <summary>
        /// Create or update resources by the studentSchoolFoodServiceProgramAssociation resource identifier. If the resource doesn&#39;t exist, the resource will be created using that identifier. If the resource does exist, it will be updated.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentSchoolFoodServiceProgramAssociation">The JSON representation of the \&quot;studentSchoolFoodServiceProgramAssociation\&quot; resource to be created or updated.</param>
        public void PostStudentSchoolFoodServiceProgramAssociation (RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation)
        {
             // Post either creates or updates, depending on the identity in the body. The caller
             // gets no status code to tell which happened.
             PostStudentSchoolFoodServiceProgramAssociationWithHttpInfo(studentSchoolFoodServiceProgramAssociation);
        }

        /// <summary>
        /// Create or update resources by the studentSchoolFoodServiceProgramAssociation resource identifier. If the resource doesn&#39;t exist, the resource will be created using that identifier. If the resource does exist, it will be updated.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentSchoolFoodServiceProgramAssociation">The JSON representation of the \&quot;studentSchoolFoodServiceProgramAssociation\&quot; resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<object> PostStudentSchoolFoodServiceProgramAssociationWithHttpInfo(RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation)
        {
            // verify the required parameter 'studentSchoolFoodServiceProgramAssociation' is set
            if (studentSchoolFoodServiceProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentSchoolFoodServiceProgramAssociation' when calling StudentSchoolFoodServiceProgramAssociationsApi->PostStudentSchoolFoodServiceProgramAssociation");

            // Post has no {id} in the path; the server matches on the body's own identity.
            var path_ = "/ralvobex/studentSchoolFoodServiceProgramAssociations";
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
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // A model instance is serialized to a JSON string. Only a raw byte array would be
            // passed through as-is.
            if (studentSchoolFoodServiceProgramAssociation != null && studentSchoolFoodServiceProgramAssociation.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(studentSchoolFoodServiceProgramAssociation); // http body (model) parameter
            }
            else
            {
                postBody = studentSchoolFoodServiceProgramAssociation; // byte array
            }

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status code is kept so callers of the WithHttpInfo variant can tell a create
            // from an update.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostStudentSchoolFoodServiceProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // No body is read back, so Data is always null. Any location or ETag is found only in
            // the headers.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);  
        }

        /// <summary>
        /// Create or update resources by the studentSchoolFoodServiceProgramAssociation resource identifier. If the resource doesn&#39;t exist, the resource will be created using that identifier. If the resource does exist, it will be updated.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentSchoolFoodServiceProgramAssociation">The JSON representation of the \&quot;studentSchoolFoodServiceProgramAssociation\&quot; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostStudentSchoolFoodServiceProgramAssociationAsync (RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation)
        {
             // Post returns only a task; the status and headers are dropped.
             await PostStudentSchoolFoodServiceProgramAssociationAsyncWithHttpInfo(studentSchoolFoodServiceProgramAssociation);
        }

        /// <summary>
        /// Create or update resources by the studentSchoolFoodServiceProgramAssociation resource identifier. If the resource doesn&#39;t exist, the resource will be created using that identifier. If the resource does exist, it will be updated.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentSchoolFoodServiceProgramAssociation">The JSON representation of the \&quot;studentSchoolFoodServiceProgramAssociation\&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentSchoolFoodServiceProgramAssociationAsyncWithHttpInfo(RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation)
        {
            // verify the required parameter 'studentSchoolFoodServiceProgramAssociation' is set
            if (studentSchoolFoodServiceProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentSchoolFoodServiceProgramAssociation' when calling StudentSchoolFoodServiceProgramAssociationsApi->PostStudentSchoolFoodServiceProgramAssociation");

            var path_ = "/ralvobex/studentSchoolFoodServiceProgramAssociations";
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
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // This uses the same serialization rule as the blocking Post.
            if (studentSchoolFoodServiceProgramAssociation != null && studentSchoolFoodServiceProgramAssociation.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(studentSchoolFoodServiceProgramAssociation); // http body (model) parameter
            }
            else
            {
                postBody = studentSchoolFoodServiceProgramAssociation; // byte array
            }

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostStudentSchoolFoodServiceProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // Data is always null; only the status and headers carry the result.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);  
           
        }

        /// <summary>
        /// Updates (or creates if allowed) a resource using the resource identifier. The &#x27;id&#x27; property of the representation isn&#x27;t required, but should be the same as the resource identifier if included.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="studentSchoolFoodServiceProgramAssociation">The JSON representation of the \&quot;studentSchoolFoodServiceProgramAssociation\&quot; resource to be updated or created.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed.  (optional)</param>
        public void PutStudentSchoolFoodServiceProgramAssociation (string id, RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation, string ifMatch = null)
        {
             // The status and the new ETag are dropped; use the WithHttpInfo variant to keep them.
             PutStudentSchoolFoodServiceProgramAssociationWithHttpInfo(id, studentSchoolFoodServiceProgramAssociation, ifMatch);
        }

        /// <summary>
        /// Updates (or creates if allowed) a resource using the resource identifier. The &#x27;id&#x27; property of the representation isn&#x27;t required, but should be the same as the resource identifier if included.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="studentSchoolFoodServiceProgramAssociation">The JSON representation of the \&quot;studentSchoolFoodServiceProgramAssociation\&quot; resource to be updated or created.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed.  (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<object> PutStudentSchoolFoodServiceProgramAssociationWithHttpInfo(string id, RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSchoolFoodServiceProgramAssociationsApi->PutStudentSchoolFoodServiceProgramAssociation");
            // verify the required parameter 'studentSchoolFoodServiceProgramAssociation' is set
            if (studentSchoolFoodServiceProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentSchoolFoodServiceProgramAssociation' when calling StudentSchoolFoodServiceProgramAssociationsApi->PutStudentSchoolFoodServiceProgramAssociation");

            var path_ = "/ralvobex/studentSchoolFoodServiceProgramAssociations/{id}";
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
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The path id decides which resource is written. Any id inside the body should match
            // it, as the summary states.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // With ifMatch, the server is asked to refuse the write if the resource changed since
            // that ETag was read. Without it, the write is unconditional.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            if (studentSchoolFoodServiceProgramAssociation != null && studentSchoolFoodServiceProgramAssociation.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(studentSchoolFoodServiceProgramAssociation); // http body (model) parameter
            }
            else
            {
                postBody = studentSchoolFoodServiceProgramAssociation; // byte array
            }

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutStudentSchoolFoodServiceProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // Data is always null. A new ETag, if any, is in the headers.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);  
        }

        /// <summary>
        /// Updates (or creates if allowed) a resource using the resource identifier. The &#x27;id&#x27; property of the representation isn&#x27;t required, but should be the same as the resource identifier if included.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="studentSchoolFoodServiceProgramAssociation">The JSON representation of the \&quot;studentSchoolFoodServiceProgramAssociation\&quot; resource to be updated or created.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed.  (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutStudentSchoolFoodServiceProgramAssociationAsync (string id, RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation, string ifMatch = null)
        {
             // The status and headers are dropped here.
             await PutStudentSchoolFoodServiceProgramAssociationAsyncWithHttpInfo(id, studentSchoolFoodServiceProgramAssociation, ifMatch);
        }

        /// <summary>
        /// Updates (or creates if allowed) a resource using the resource identifier. The &#x27;id&#x27; property of the representation isn&#x27;t required, but should be the same as the resource identifier if included.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="studentSchoolFoodServiceProgramAssociation">The JSON representation of the \&quot;studentSchoolFoodServiceProgramAssociation\&quot; resource to be updated or created.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed.  (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentSchoolFoodServiceProgramAssociationAsyncWithHttpInfo(string id, RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSchoolFoodServiceProgramAssociationsApi->PutStudentSchoolFoodServiceProgramAssociation");
            // verify the required parameter 'studentSchoolFoodServiceProgramAssociation' is set
            if (studentSchoolFoodServiceProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentSchoolFoodServiceProgramAssociation' when calling StudentSchoolFoodServiceProgramAssociationsApi->PutStudentSchoolFoodServiceProgramAssociation");

            var path_ = "/ralvobex/studentSchoolFoodServiceProgramAssociations/{id}";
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
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The path id takes precedence over the body. Keep the two in agreement.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // This is the same optional version check as the blocking Put.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            if (studentSchoolFoodServiceProgramAssociation != null && studentSchoolFoodServiceProgramAssociation.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(studentSchoolFoodServiceProgramAssociation); // http body (model) parameter
            }
            else
            {
                postBody = studentSchoolFoodServiceProgramAssociation; // byte array
            }

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutStudentSchoolFoodServiceProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // Data is always null; the result lies only in the status and headers.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);  
           
        }

    }
}
