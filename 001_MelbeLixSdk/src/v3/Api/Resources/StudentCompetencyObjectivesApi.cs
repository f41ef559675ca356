using RestSharp;
using RestSharp.Deserializers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class StudentCompetencyObjectivesApi : IStudentCompetencyObjectivesApi, IApiAccessor
    {
        /// <summary>
        /// The starting factory returns null for every response, which means "raise nothing". Both
        /// constructors replace it with Configuration.DefaultExceptionFactory, so this lambda only
        /// lasts until the constructor body runs.
        /// </summary>
        private Client.ExceptionFactory _exceptionFactory = (name, response) => null;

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
            // The value is read from the RestClient on each call, so it shows whichever ApiClient
            // the configuration holds right now.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Gets or sets the configuration object
        /// </summary>
        /// <value>An instance of the Configuration</value>
        public Configuration Configuration { get; set; }

        /// <summary>
        /// Provides a factory method hook for the creation of exceptions.
        /// </summary>
        public Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // Combined delegates are rejected when the property is read, not when it is set.
                // Every request method reads this property after its call returns, so assigning a
                // multicast delegate makes each later API call throw InvalidOperationException,
                // even though the HTTP request has already been sent.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StudentCompetencyObjectivesApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        public StudentCompetencyObjectivesApi(Configuration configuration = null)
        {
            // A null configuration means the process-wide Configuration.Default is used. Every
            // instance built that way shares its headers, token and client, so a change made
            // through one instance is seen by all of them.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = Client.Configuration.Default; 
            else
                this.Configuration = configuration;
            
            // The default factory is set after Configuration so that a factory assigned later
            // through the property still replaces it.
            ExceptionFactory = Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StudentCompetencyObjectivesApi"/> class
        /// using a Configuration object and base path.
        /// </summary>
        /// <param name="basePath">The base path.</param>
        public StudentCompetencyObjectivesApi(String basePath)
        {
            // This builds a new Configuration that only this instance uses, so its headers and
            // token start out separate from Configuration.Default.
            this.Configuration = new Client.Configuration  { BasePath = basePath };
            // This gives the same exception behaviour as the other constructor.
            ExceptionFactory = Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Gets the default header.
        /// </summary>
        /// <returns>Dictionary of HTTP header</returns>
        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // ReadOnlyDictionary wraps the live dictionary rather than copying it. Headers added
            // to the configuration afterwards therefore show up through the returned object, but
            // callers cannot change headers through it.
            return new System.Collections.ObjectModel.ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Add default header.
        /// </summary>
        /// <param name="key">Header field name.</param>
        /// <param name="value">Header field value.</param>
        [Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            // The header goes into the shared Configuration. It is copied into every later request
            // made by any API object that uses the same configuration.
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Deletes the StudentCompetencyObjective Resource Deletes the StudentCompetencyObjective resource by specifying the resource identifier.
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource</param>
        /// <param name="ifMatch">The `ETag` header value used to prevent the update if the resource version changed (optional)</param>
        public void DeleteStudentCompetencyObjectiveById (string id, string ifMatch = null)
        {
             // The status and headers are thrown away. Errors still surface as exceptions, but
             // only if the exception factory produces one.
             DeleteStudentCompetencyObjectiveByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Deletes the StudentCompetencyObjective Resource Deletes the StudentCompetencyObjective resource by specifying the resource identifier.
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource</param>
        /// <param name="ifMatch">The `ETag` header value used to prevent the update if the resource version changed (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<object> DeleteStudentCompetencyObjectiveByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new Client.ApiException(400, "Missing required parameter 'id' when calling StudentCompetencyObjectivesApi->DeleteStudentCompetencyObjectiveById");

            // The {id} placeholder is filled from pathSegments by the ApiClient when the request
            // is built.
            var path = "/ralvobex/studentCompetencyObjectives/{id}";
            
            // Only pathSegments and headerParams get entries for a delete. The query, form and
            // file collections are still passed because CallApi takes all of them.
            var pathSegments = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The default headers are copied into a new dictionary so that the Accept, If-Match
            // and Authorization entries added below stay with this request and never reach the
            // shared Configuration. Because Accept is added with Add, a default header already
            // named "Accept" makes this method throw ArgumentException before any request is sent.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // The content type is chosen from the single JSON entry even though a DELETE sends no
            // body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // A null result from SelectHeaderAccept leaves Accept out, and whatever default the
            // client has applies.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // path (url segment) parameters
            if (id != null) {
                // ParameterToString turns the id into its URL segment text. The null check around
                // this always passes, because a null id was already rejected above.
                pathSegments.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path (url segment) parameter
               
            }

            // header parameters
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
                
            #region setRestRequest
            // A null or empty token adds no header at all, and any Authorization value from the
            // default headers is then sent unchanged. The token is read on every call, so a change
            // to Configuration.AccessToken takes effect on the next request.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) {
                // The indexer is used rather than Add, so this value replaces any Authorization
                // entry that came from the default headers instead of failing on a duplicate key.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathSegments, httpContentType);

            // The HttpStatusCode enum is cast to its number, for example 404 for NotFound. This
            // happens before the factory runs so that the same number goes into the returned
            // ApiResponse.
            int statusCode = (int) response.StatusCode;
                
            // The factory alone decides whether a response counts as an error. With a null
            // factory, or one that returns null, non-success statuses come back as an ordinary
            // ApiResponse and the caller has to check StatusCode itself.
            if (ExceptionFactory != null)
            {
                // The operation name passed here is the one without the WithHttpInfo or Async
                // suffix, so a factory sees the same name from the sync path and the async path.
                Exception exception = ExceptionFactory("DeleteStudentCompetencyObjectiveById", response);
                if (exception != null) throw exception;
            }
                
            // ToDictionary throws ArgumentException if the response carries two headers with the
            // same name, because each name can be a key only once. Each header value is turned
            // into a string with ToString. A delete has no body, so Data is always null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            #endregion setRestRequest
        }

        /// <summary>
        /// Deletes the StudentCompetencyObjective Resource Deletes the StudentCompetencyObjective resource by specifying the resource identifier.
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource</param>
        /// <param name="ifMatch">The `ETag` header value used to prevent the update if the resource version changed (optional)</param>
        /// <returns>Task of void</returns>
        public async Task DeleteStudentCompetencyObjectiveByIdAsync (string id, string ifMatch = null)
        {
             // This awaits the WithHttpInfo variant and drops its response, the same way the
             // synchronous wrapper does.
             await DeleteStudentCompetencyObjectiveByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Deletes the StudentCompetencyObjective Resource Deletes the StudentCompetencyObjective resource by specifying the resource identifier.
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource</param>
        /// <param name="ifMatch">The `ETag` header value used to prevent the update if the resource version changed (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async Task<ApiResponse<Object>> DeleteStudentCompetencyObjectiveByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new Client.ApiException(400, "Missing required parameter 'id' when calling StudentCompetencyObjectivesApi->DeleteStudentCompetencyObjectiveById");

            var path = "/ralvobex/studentCompetencyObjectives/{id}";
            
            var pathSegments = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This is a copy for the same reason as in the synchronous delete: per-request headers
            // must not be written back into the shared Configuration.DefaultHeader.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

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

            // path (url segment) parameters
            if (id != null) {
                pathSegments.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path (url segment) parameter
               
            }

            // header parameters
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
                
            #region setRestRequest
            // The token is read when the call starts. If it changes while this request is being
            // awaited, that change applies only to later requests.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathSegments, httpContentType);

            int statusCode = (int) response.StatusCode;
                
            // The factory is checked after the await completes. A multicast factory therefore
            // throws here, after the server has already carried out the delete.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteStudentCompetencyObjectiveById", response);
                if (exception != null) throw exception;
            }
                
            // This uses the same header-to-dictionary rule as the synchronous version: duplicate
            // header names throw ArgumentException, and Data is always null.
            return new ApiResponse<Object>(statusCode,
                   response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                   null);
            #endregion setRestRequest
        }

        /// <summary>
        /// Retrieves deleted StudentCompetencyObjective resources 
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items that will be returned. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions. (optional)</param>
        /// <returns>List&lt;RalvoBexStudentCompetencyObjective&gt;</returns>
        public List<RalvoBexStudentCompetencyObjective> DeletesStudentCompetencyObjectives (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null)
        {
             // Only Data is returned. The status and headers, including any paging headers, are
             // available only through the WithHttpInfo variant.
             ApiResponse<List<RalvoBexStudentCompetencyObjective>> localVarResponse = DeletesStudentCompetencyObjectivesWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion);
             // Data is whatever Deserialize produced for the body. It can be null when the body is
             // empty, so callers should not assume a list.
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves deleted StudentCompetencyObjective resources 
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items that will be returned. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexStudentCompetencyObjective&gt;</returns>
        public ApiResponse< List<RalvoBexStudentCompetencyObjective> > DeletesStudentCompetencyObjectivesWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null)
        {

            // The deletes listing uses its own fixed path with no path segments. It takes only
            // paging and change-version filters.
            var path = "/ralvobex/studentCompetencyObjectives/deletes";
            
            var pathSegments = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call headers go into a copy so that the shared defaults stay unchanged.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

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

            // query params
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset));                
            // Each filter is added only when it has a value, so a null argument leaves its key out
            // of the URL entirely rather than sending an empty value. The parameters are appended
            // in the order written here, for example offset=0&limit=25 when both are given.
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit));                
            // The minChangeVersion and maxChangeVersion values are passed through without checking
            // that min is not greater than max. Any range validation is left to the server.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion));                
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion));                

                
            #region setRestRequest
            // This is the same bearer rule as the other calls: an empty token sends no
            // Authorization header.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathSegments, httpContentType);

            int statusCode = (int) response.StatusCode;
                
            // If the factory returns nothing, an error response falls through to Deserialize. The
            // resulting Data then depends on how the client handles an error body.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesStudentCompetencyObjectives", response);
                if (exception != null) throw exception;
            }
                
            // The cast assumes Deserialize returned either a list of that type or null. Any other
            // object type would throw InvalidCastException here.
            return new ApiResponse<List<RalvoBexStudentCompetencyObjective> >(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentCompetencyObjective>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentCompetencyObjective>)));
            #endregion setRestRequest
        }

        /// <summary>
        /// Retrieves deleted StudentCompetencyObjective resources 
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items that will be returned. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexStudentCompetencyObjective&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexStudentCompetencyObjective>> DeletesStudentCompetencyObjectivesAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null)
        {
             // The Async wrapper returns only the deserialized list and discards the status and
             // headers.
             ApiResponse<List<RalvoBexStudentCompetencyObjective>> localVarResponse = await DeletesStudentCompetencyObjectivesAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves deleted StudentCompetencyObjective resources 
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items that will be returned. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexStudentCompetencyObjective&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentCompetencyObjective>>> DeletesStudentCompetencyObjectivesAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null)
        {

            var path = "/ralvobex/studentCompetencyObjectives/deletes";
            
            var pathSegments = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This is the same header copy as the synchronous listing, so each concurrent call
            // gets its own dictionary.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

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

            // query params
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset));                
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit));                
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion));                
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion));                

                
            #region setRestRequest
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathSegments, httpContentType);

            int statusCode = (int) response.StatusCode;
                
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesStudentCompetencyObjectives", response);
                if (exception != null) throw exception;
            }
                
            // The cast has the same rule as the synchronous version: only a list of that type or
            // null passes.
            return new ApiResponse<List<RalvoBexStudentCompetencyObjective>>(statusCode,
                   response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                   (List<RalvoBexStudentCompetencyObjective>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentCompetencyObjective>)));
            #endregion setRestRequest
        }

        /// <summary>
        /// Retrieves specific StudentCompetencyObjective resources. Null values for query parameter are not supported.
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items that will be returned. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response.  If this parameter is not set to &#x27;true&#x27;, then the &#x60;Total-Count&#x60; header will be returned with a value of -1. (optional)</param>
        /// <param name="objectiveEducationOrganizationId">objectiveEducationOrganizationId (optional)</param>
        /// <param name="objective">objective (optional)</param>
        /// <param name="objectiveGradeLevelDescriptor">objectiveGradeLevelDescriptor (optional)</param>
        /// <param name="gradingPeriodDescriptor">gradingPeriodDescriptor (optional)</param>
        /// <param name="gradingPeriodSequence">gradingPeriodSequence (optional)</param>
        /// <param name="gradingPeriodSchoolId">gradingPeriodSchoolId (optional)</param>
        /// <param name="gradingPeriodSchoolYear">gradingPeriodSchoolYear (optional)</param>
        /// <param name="studentUniqueId">studentUniqueId (optional)</param>
        /// <param name="competencyLevelDescriptor">competencyLevelDescriptor (optional)</param>
        /// <param name="diagnosticStatement">diagnosticStatement (optional)</param>
        /// <param name="id">id (optional)</param>
        /// <returns>List&lt;RalvoBexStudentCompetencyObjective&gt;</returns>
        public List<RalvoBexStudentCompetencyObjective> GetStudentCompetencyObjectives (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? objectiveEducationOrganizationId = null, string objective = null, string objectiveGradeLevelDescriptor = null, string gradingPeriodDescriptor = null, int? gradingPeriodSequence = null, int? gradingPeriodSchoolId = null, int? gradingPeriodSchoolYear = null, string studentUniqueId = null, string competencyLevelDescriptor = null, string diagnosticStatement = null, string id = null)
        {
             // Arguments are forwarded by position. Any reordering of this parameter list has to
             // be matched in the WithHttpInfo signature, or filters will land on the wrong keys.
             ApiResponse<List<RalvoBexStudentCompetencyObjective>> localVarResponse = GetStudentCompetencyObjectivesWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, objectiveEducationOrganizationId, objective, objectiveGradeLevelDescriptor, gradingPeriodDescriptor, gradingPeriodSequence, gradingPeriodSchoolId, gradingPeriodSchoolYear, studentUniqueId, competencyLevelDescriptor, diagnosticStatement, id);
             // Data is returned as produced by Deserialize and may be null when the body is empty.
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves specific StudentCompetencyObjective resources. Null values for query parameter are not supported.
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items that will be returned. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response.  If this parameter is not set to &#x27;true&#x27;, then the &#x60;Total-Count&#x60; header will be returned with a value of -1. (optional)</param>
        /// <param name="objectiveEducationOrganizationId">objectiveEducationOrganizationId (optional)</param>
        /// <param name="objective">objective (optional)</param>
        /// <param name="objectiveGradeLevelDescriptor">objectiveGradeLevelDescriptor (optional)</param>
        /// <param name="gradingPeriodDescriptor">gradingPeriodDescriptor (optional)</param>
        /// <param name="gradingPeriodSequence">gradingPeriodSequence (optional)</param>
        /// <param name="gradingPeriodSchoolId">gradingPeriodSchoolId (optional)</param>
        /// <param name="gradingPeriodSchoolYear">gradingPeriodSchoolYear (optional)</param>
        /// <param name="studentUniqueId">studentUniqueId (optional)</param>
        /// <param name="competencyLevelDescriptor">competencyLevelDescriptor (optional)</param>
        /// <param name="diagnosticStatement">diagnosticStatement (optional)</param>
        /// <param name="id">id (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexStudentCompetencyObjective&gt;</returns>
        public ApiResponse< List<RalvoBexStudentCompetencyObjective> > GetStudentCompetencyObjectivesWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? objectiveEducationOrganizationId = null, string objective = null, string objectiveGradeLevelDescriptor = null, string gradingPeriodDescriptor = null, int? gradingPeriodSequence = null, int? gradingPeriodSchoolId = null, int? gradingPeriodSchoolYear = null, string studentUniqueId = null, string competencyLevelDescriptor = null, string diagnosticStatement = null, string id = null)
        {

            // The plain collection path takes all filters as query parameters and uses no path
            // segments.
            var path = "/ralvobex/studentCompetencyObjectives";
            
            var pathSegments = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A fresh copy of the default headers is made for this request only.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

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

            // query params
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset));                
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit));                
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion));                
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion));                
            // The totalCount key is sent only when the argument is non-null. When it is left null,
            // the server's doc comment says the Total-Count header comes back as -1. That header
            // can be read from the Headers of the WithHttpInfo result.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount));                
            // Each filter below is skipped when null, which matches the summary saying null query
            // values are not supported. There is no way through this method to send an explicit
            // null for a field.
            if (objectiveEducationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "objectiveEducationOrganizationId", objectiveEducationOrganizationId));                
            if (objective != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "objective", objective));                
            if (objectiveGradeLevelDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "objectiveGradeLevelDescriptor", objectiveGradeLevelDescriptor));                
            if (gradingPeriodDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "gradingPeriodDescriptor", gradingPeriodDescriptor));                
            if (gradingPeriodSequence != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "gradingPeriodSequence", gradingPeriodSequence));                
            if (gradingPeriodSchoolId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "gradingPeriodSchoolId", gradingPeriodSchoolId));                
            if (gradingPeriodSchoolYear != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "gradingPeriodSchoolYear", gradingPeriodSchoolYear));                
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId));                
            if (competencyLevelDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "competencyLevelDescriptor", competencyLevelDescriptor));                
            if (diagnosticStatement != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "diagnosticStatement", diagnosticStatement));                
            // This id is a query filter on the collection, not a path segment, so passing it still
            // returns a list rather than a single object.
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id));                
                
            #region setRestRequest
            // The bearer header is added only when a token is set, and it replaces any
            // Authorization default.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathSegments, httpContentType);

            int statusCode = (int) response.StatusCode;
                
            // The name given to the factory is "GetStudentCompetencyObjectives" for both the sync
            // and async listing paths.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentCompetencyObjectives", response);
                if (exception != null) throw exception;
            }
                
            // The response headers are copied into a dictionary, and duplicate names throw
            // ArgumentException. The body is deserialized into the list type.
            return new ApiResponse<List<RalvoBexStudentCompetencyObjective> >(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentCompetencyObjective>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentCompetencyObjective>)));
            #endregion setRestRequest
        }

        /// <summary>
        /// Retrieves specific StudentCompetencyObjective resources. Null values for query parameter are not supported.
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items that will be returned. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response.  If this parameter is not set to &#x27;true&#x27;, then the &#x60;Total-Count&#x60; header will be returned with a value of -1. (optional)</param>
        /// <param name="objectiveEducationOrganizationId">objectiveEducationOrganizationId (optional)</param>
        /// <param name="objective">objective (optional)</param>
        /// <param name="objectiveGradeLevelDescriptor">objectiveGradeLevelDescriptor (optional)</param>
        /// <param name="gradingPeriodDescriptor">gradingPeriodDescriptor (optional)</param>
        /// <param name="gradingPeriodSequence">gradingPeriodSequence (optional)</param>
        /// <param name="gradingPeriodSchoolId">gradingPeriodSchoolId (optional)</param>
        /// <param name="gradingPeriodSchoolYear">gradingPeriodSchoolYear (optional)</param>
        /// <param name="studentUniqueId">studentUniqueId (optional)</param>
        /// <param name="competencyLevelDescriptor">competencyLevelDescriptor (optional)</param>
        /// <param name="diagnosticStatement">diagnosticStatement (optional)</param>
        /// <param name="id">id (optional)</param>
        /// <returns>Task of List&lt;RalvoBexStudentCompetencyObjective&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexStudentCompetencyObjective>> GetStudentCompetencyObjectivesAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? objectiveEducationOrganizationId = null, string objective = null, string objectiveGradeLevelDescriptor = null, string gradingPeriodDescriptor = null, int? gradingPeriodSequence = null, int? gradingPeriodSchoolId = null, int? gradingPeriodSchoolYear = null, string studentUniqueId = null, string competencyLevelDescriptor = null, string diagnosticStatement = null, string id = null)
        {
             // This forwards the arguments in the same positional order as the synchronous wrapper
             // and returns only Data.
             ApiResponse<List<RalvoBexStudentCompetencyObjective>> localVarResponse = await GetStudentCompetencyObjectivesAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, objectiveEducationOrganizationId, objective, objectiveGradeLevelDescriptor, gradingPeriodDescriptor, gradingPeriodSequence, gradingPeriodSchoolId, gradingPeriodSchoolYear, studentUniqueId, competencyLevelDescriptor, diagnosticStatement, id);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves specific StudentCompetencyObjective resources. Null values for query parameter are not supported.
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items that will be returned. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response.  If this parameter is not set to &#x27;true&#x27;, then the &#x60;Total-Count&#x60; header will be returned with a value of -1. (optional)</param>
        /// <param name="objectiveEducationOrganizationId">objectiveEducationOrganizationId (optional)</param>
        /// <param name="objective">objective (optional)</param>
        /// <param name="objectiveGradeLevelDescriptor">objectiveGradeLevelDescriptor (optional)</param>
        /// <param name="gradingPeriodDescriptor">gradingPeriodDescriptor (optional)</param>
        /// <param name="gradingPeriodSequence">gradingPeriodSequence (optional)</param>
        /// <param name="gradingPeriodSchoolId">gradingPeriodSchoolId (optional)</param>
        /// <param name="gradingPeriodSchoolYear">gradingPeriodSchoolYear (optional)</param>
        /// <param name="studentUniqueId">studentUniqueId (optional)</param>
        /// <param name="competencyLevelDescriptor">competencyLevelDescriptor (optional)</param>
        /// <param name="diagnosticStatement">diagnosticStatement (optional)</param>
        /// <param name="id">id (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexStudentCompetencyObjective&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentCompetencyObjective>>> GetStudentCompetencyObjectivesAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? objectiveEducationOrganizationId = null, string objective = null, string objectiveGradeLevelDescriptor = null, string gradingPeriodDescriptor = null, int? gradingPeriodSequence = null, int? gradingPeriodSchoolId = null, int? gradingPeriodSchoolYear = null, string studentUniqueId = null, string competencyLevelDescriptor = null, string diagnosticStatement = null, string id = null)
        {

            var path = "/ralvobex/studentCompetencyObjectives";
            
            var pathSegments = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A fresh per-request copy of the default headers is made here too.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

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

            // query params
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset));                
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit));                
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion));                
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion));                
            // As in the synchronous path, totalCount is sent only when non-null.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount));                
            if (objectiveEducationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "objectiveEducationOrganizationId", objectiveEducationOrganizationId));                
            if (objective != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "objective", objective));                
            if (objectiveGradeLevelDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "objectiveGradeLevelDescriptor", objectiveGradeLevelDescriptor));                
            if (gradingPeriodDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "gradingPeriodDescriptor", gradingPeriodDescriptor));                
            if (gradingPeriodSequence != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "gradingPeriodSequence", gradingPeriodSequence));                
            if (gradingPeriodSchoolId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "gradingPeriodSchoolId", gradingPeriodSchoolId));                
            if (gradingPeriodSchoolYear != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "gradingPeriodSchoolYear", gradingPeriodSchoolYear));                
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId));                
            if (competencyLevelDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "competencyLevelDescriptor", competencyLevelDescriptor));                
            if (diagnosticStatement != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "diagnosticStatement", diagnosticStatement));                
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id));                
                
            #region setRestRequest
            // The token is read before the await, so a token change made during the request does
            // not affect it.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathSegments, httpContentType);

            int statusCode = (int) response.StatusCode;
                
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentCompetencyObjectives", response);
                if (exception != null) throw exception;
            }
                
            // This uses the same deserialization and header-dictionary rules as the synchronous
            // list.
            return new ApiResponse<List<RalvoBexStudentCompetencyObjective>>(statusCode,
                   response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                   (List<RalvoBexStudentCompetencyObjective>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentCompetencyObjective>)));
            #endregion setRestRequest
        }

        /// <summary>
        /// Retrieves an existing resource using the resource&#x27;s unique identifier.
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource</param>
        /// <param name="ifNoneMatch">The previously returned &#x60;ETag&#x60; header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <returns>RalvoBexStudentCompetencyObjective</returns>
        public RalvoBexStudentCompetencyObjective GetStudentCompetencyObjectivesById (string id, string ifNoneMatch = null)
        {
             // Only the object is returned, so a caller using ifNoneMatch cannot see from this
             // wrapper whether the server answered "not modified".
             ApiResponse<RalvoBexStudentCompetencyObjective> localVarResponse = GetStudentCompetencyObjectivesByIdWithHttpInfo(id, ifNoneMatch);
             // When the server sends back no body, for example after an If-None-Match match, Data
             // holds whatever Deserialize makes of an empty body and may be null.
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves an existing resource using the resource&#x27;s unique identifier.
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource</param>
        /// <param name="ifNoneMatch">The previously returned &#x60;ETag&#x60; header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <returns>ApiResponse of RalvoBexStudentCompetencyObjective</returns>
        public ApiResponse< RalvoBexStudentCompetencyObjective > GetStudentCompetencyObjectivesByIdWithHttpInfo (string id, string ifNoneMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new Client.ApiException(400, "Missing required parameter 'id' when calling StudentCompetencyObjectivesApi->GetStudentCompetencyObjectivesById");

            // The {id} placeholder is filled from pathSegments, so a single object is requested
            // rather than a list.
            var path = "/ralvobex/studentCompetencyObjectives/{id}";
            
            var pathSegments = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This copy keeps If-None-Match and Accept out of the shared defaults.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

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

            // path (url segment) parameters
            if (id != null) {
                // ParameterToString produces the segment text. Escaping, if any, is left to the
                // ApiClient and RestSharp.
                pathSegments.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path (url segment) parameter
               
            }

            // header parameters
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
                
            #region setRestRequest
            // This is the same bearer rule as the other calls.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathSegments, httpContentType);

            int statusCode = (int) response.StatusCode;
                
            // Whether a "not modified" status counts as an error is decided only by the factory.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentCompetencyObjectivesById", response);
                if (exception != null) throw exception;
            }
                
            // The ETag header needed for later If-Match or If-None-Match calls is available only
            // in the returned Headers dictionary.
            return new ApiResponse<RalvoBexStudentCompetencyObjective>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentCompetencyObjective) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentCompetencyObjective)));
            #endregion setRestRequest
        }

        /// <summary>
        /// Retrieves an existing resource using the resource&#x27;s unique identifier.
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource</param>
        /// <param name="ifNoneMatch">The previously returned &#x60;ETag&#x60; header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <returns>Task of RalvoBexStudentCompetencyObjective</returns>
        public async System.Threading.Tasks.Task<RalvoBexStudentCompetencyObjective> GetStudentCompetencyObjectivesByIdAsync (string id, string ifNoneMatch = null)
        {
             // The async wrapper drops the status and headers, including the ETag.
             ApiResponse<RalvoBexStudentCompetencyObjective> localVarResponse = await GetStudentCompetencyObjectivesByIdAsyncWithHttpInfo(id, ifNoneMatch);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves an existing resource using the resource&#x27;s unique identifier.
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource</param>
        /// <param name="ifNoneMatch">The previously returned &#x60;ETag&#x60; header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexStudentCompetencyObjective)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentCompetencyObjective>> GetStudentCompetencyObjectivesByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new Client.ApiException(400, "Missing required parameter 'id' when calling StudentCompetencyObjectivesApi->GetStudentCompetencyObjectivesById");

            var path = "/ralvobex/studentCompetencyObjectives/{id}";
            
            var pathSegments = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This is a per-request header copy, as in the synchronous version.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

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

            // path (url segment) parameters
            if (id != null) {
                // The id becomes the path segment exactly as in the synchronous variant.
                pathSegments.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path (url segment) parameter
               
            }

            // header parameters
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
                
            #region setRestRequest
            // The token is captured before the await.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathSegments, httpContentType);

            int statusCode = (int) response.StatusCode;
                
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentCompetencyObjectivesById", response);
                if (exception != null) throw exception;
            }
                
            // The body is deserialized into a single object, and may come back null when the body
            // is empty.
            return new ApiResponse<RalvoBexStudentCompetencyObjective>(statusCode,
                   response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                   (RalvoBexStudentCompetencyObjective) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentCompetencyObjective)));
            #endregion setRestRequest
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The target resource does not need to exist.
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentCompetencyObjective">The JSON representation of the &#x60;studentCompetencyObjective&#x60; resource to create or update. </param>
        public void PostStudentCompetencyObjective (RalvoBexStudentCompetencyObjective studentCompetencyObjective)
        {
             // The status and headers are dropped, so the location or ETag of the created resource
             // is not available from this overload.
             PostStudentCompetencyObjectiveWithHttpInfo(studentCompetencyObjective);
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The target resource does not need to exist.
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentCompetencyObjective">The JSON representation of the &#x60;studentCompetencyObjective&#x60; resource to create or update. </param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<object> PostStudentCompetencyObjectiveWithHttpInfo (RalvoBexStudentCompetencyObjective studentCompetencyObjective)
        {
            // verify the required parameter 'studentCompetencyObjective' is set
            if (studentCompetencyObjective == null)
                throw new Client.ApiException(400, "Missing required parameter 'studentCompetencyObjective' when calling StudentCompetencyObjectivesApi->PostStudentCompetencyObjective");

            // The POST goes to the collection path. Per the summary, the server matches on natural
            // key values rather than on an id.
            var path = "/ralvobex/studentCompetencyObjectives";
            
            var pathSegments = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This copy keeps per-call headers out of the shared defaults.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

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

            // body parameter
            if (studentCompetencyObjective != null && studentCompetencyObjective.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(studentCompetencyObjective); // http body (model) parameter
            }
            else
            {
                postBody = studentCompetencyObjective; // byte array
            }

            #region setRestRequest
            // This is the same bearer rule as the other calls.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathSegments, httpContentType);

            int statusCode = (int) response.StatusCode;
                
            // The factory decides whether a failed create throws. Without an exception, the caller
            // only has the status code to go on.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostStudentCompetencyObjective", response);
                if (exception != null) throw exception;
            }
                
            // A POST response body is ignored, so Data is always null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            #endregion setRestRequest
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The target resource does not need to exist.
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentCompetencyObjective">The JSON representation of the &#x60;studentCompetencyObjective&#x60; resource to create or update. </param>
        /// <returns>Task of void</returns>
        public async Task PostStudentCompetencyObjectiveAsync (RalvoBexStudentCompetencyObjective studentCompetencyObjective)
        {
             // This awaits the create and discards the response details.
             await PostStudentCompetencyObjectiveAsyncWithHttpInfo(studentCompetencyObjective);
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The target resource does not need to exist.
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentCompetencyObjective">The JSON representation of the &#x60;studentCompetencyObjective&#x60; resource to create or update. </param>
        /// <returns>Task of ApiResponse</returns>
        public async Task<ApiResponse<Object>> PostStudentCompetencyObjectiveAsyncWithHttpInfo (RalvoBexStudentCompetencyObjective studentCompetencyObjective)
        {
            // verify the required parameter 'studentCompetencyObjective' is set
            if (studentCompetencyObjective == null)
                throw new Client.ApiException(400, "Missing required parameter 'studentCompetencyObjective' when calling StudentCompetencyObjectivesApi->PostStudentCompetencyObjective");

            var path = "/ralvobex/studentCompetencyObjectives";
            
            var pathSegments = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This is a per-request header copy.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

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

            // body parameter
            if (studentCompetencyObjective != null && studentCompetencyObjective.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(studentCompetencyObjective); // http body (model) parameter
            }
            else
            {
                postBody = studentCompetencyObjective; // byte array
            }

            #region setRestRequest
            // The token is read before the await.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathSegments, httpContentType);

            int statusCode = (int) response.StatusCode;
                
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostStudentCompetencyObjective", response);
                if (exception != null) throw exception;
            }
                
            // Any response body is ignored, so Data is null.
            return new ApiResponse<Object>(statusCode,
                   response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                   null);
            #endregion setRestRequest
        }

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource</param>
        /// <param name="studentCompetencyObjective">The JSON representation of the resource to be updated or created.</param>
        /// <param name="ifMatch">The `ETag` header value used to prevent the update if the resource version changed (optional)</param>
        public void PutStudentCompetencyObjective (string id, RalvoBexStudentCompetencyObjective studentCompetencyObjective, string ifMatch = null)
        {
             // The response is discarded, so the new ETag after the update is not returned to the
             // caller.
             PutStudentCompetencyObjectiveWithHttpInfo(id, studentCompetencyObjective, ifMatch);
        }

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource</param>
        /// <param name="studentCompetencyObjective">The JSON representation of the resource to be updated or created.</param>
        /// <param name="ifMatch">The `ETag` header value used to prevent the update if the resource version changed (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<object> PutStudentCompetencyObjectiveWithHttpInfo (string id, RalvoBexStudentCompetencyObjective studentCompetencyObjective, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new Client.ApiException(400, "Missing required parameter 'id' when calling StudentCompetencyObjectivesApi->PutStudentCompetencyObjective");
            
            // verify the required parameter 'studentCompetencyObjective' is set
            if (studentCompetencyObjective == null)
                throw new Client.ApiException(400, "Missing required parameter 'studentCompetencyObjective' when calling StudentCompetencyObjectivesApi->PutStudentCompetencyObjective");

            // For an update, the path id chooses the target resource, while the body carries the
            // resource fields.
            var path = "/ralvobex/studentCompetencyObjectives/{id}";
            
            var pathSegments = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This copy keeps If-Match and Accept per request.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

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

            // path (url segment) parameters
            if (id != null) {
                // The id is written into the {id} segment of the path.
                pathSegments.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path (url segment) parameter
               
            }

            // header parameters
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
                
            // body parameter
            if (studentCompetencyObjective != null && studentCompetencyObjective.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(studentCompetencyObjective); // http body (model) parameter
            }
            else
            {
                postBody = studentCompetencyObjective; // byte array
            }

            #region setRestRequest
            // This is the same bearer rule as the other calls.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathSegments, httpContentType);

            int statusCode = (int) response.StatusCode;
                
            // A rejected If-Match (version conflict) reaches the caller as an exception only if
            // the factory creates one for that status.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutStudentCompetencyObjective", response);
                if (exception != null) throw exception;
            }
                
            // Data is always null for a PUT. Any new ETag is available only through Headers.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            #endregion setRestRequest
        }

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource</param>
        /// <param name="studentCompetencyObjective">The JSON representation of the resource to be updated or created.</param>
        /// <param name="ifMatch">The `ETag` header value used to prevent the update if the resource version changed (optional)</param>
        /// <returns>Task of void</returns>
        public async Task PutStudentCompetencyObjectiveAsync (string id, RalvoBexStudentCompetencyObjective studentCompetencyObjective, string ifMatch = null)
        {
             // This awaits the update and discards the response details.
             await PutStudentCompetencyObjectiveAsyncWithHttpInfo(id, studentCompetencyObjective, ifMatch);
        }

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource</param>
        /// <param name="studentCompetencyObjective">The JSON representation of the resource to be updated or created.</param>
        /// <param name="ifMatch">The `ETag` header value used to prevent the update if the resource version changed (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async Task<ApiResponse<Object>> PutStudentCompetencyObjectiveAsyncWithHttpInfo (string id, RalvoBexStudentCompetencyObjective studentCompetencyObjective, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new Client.ApiException(400, "Missing required parameter 'id' when calling StudentCompetencyObjectivesApi->PutStudentCompetencyObjective");
            
            // verify the required parameter 'studentCompetencyObjective' is set
            if (studentCompetencyObjective == null)
                throw new Client.ApiException(400, "Missing required parameter 'studentCompetencyObjective' when calling StudentCompetencyObjectivesApi->PutStudentCompetencyObjective");

            var path = "/ralvobex/studentCompetencyObjectives/{id}";
            
            var pathSegments = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This is a per-request header copy.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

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

            // path (url segment) parameters
            if (id != null) {
                // This uses the same path segment rule as the synchronous PUT.
                pathSegments.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path (url segment) parameter
               
            }

            // header parameters
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
                
            // body parameter
            if (studentCompetencyObjective != null && studentCompetencyObjective.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(studentCompetencyObjective); // http body (model) parameter
            }
            else
            {
                postBody = studentCompetencyObjective; // byte array
            }

            #region setRestRequest
            // The token is read before the await.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathSegments, httpContentType);

            int statusCode = (int) response.StatusCode;
                
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutStudentCompetencyObjective", response);
                if (exception != null) throw exception;
            }
                
            // Data is null, and the headers are copied with the same duplicate-name rule as the
            // other calls.
            return new ApiResponse<Object>(statusCode,
                   response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                   null);
            #endregion setRestRequest
        }
    }
}
