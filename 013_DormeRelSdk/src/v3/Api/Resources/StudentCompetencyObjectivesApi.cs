using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using RestSharp;
using DormeRel.Sdk.Client; 
using DormeRel.Sdk.v3.Models.Resources; 

namespace DormeRel.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class StudentCompetencyObjectivesApi : IStudentCompetencyObjectivesApi, DormeRel.Sdk.Client.IApiAccessor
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
            // The base path is read from the RestSharp client owned by the configuration's
            // ApiClient, so SetBasePath has no effect on what this returns; change it through
            // Configuration.ApiClient instead.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Gets or sets the configuration object
        /// </summary>
        /// <value>An instance of the Configuration</value>
        public Configuration Configuration {get; set;}

        /// <summary>
        /// Gets or sets the Exception factory.  The second argument in the Func is a string json and returns an exception if errors are not found.
        /// </summary>
        public ExceptionFactory ExceptionFactory
        {
            get
            {
                // A multicast delegate would run every handler but hand back only the last
                // exception, silently dropping the others, so the getter refuses it outright
                // rather than pick one.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    // This throws from the getter, so every API call on this instance fails at its
                    // ExceptionFactory check until a single-target delegate is assigned again.
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                // May be null when a caller sets it so; every call site checks for null and then
                // skips error translation entirely, returning whatever status came back.
                return _exceptionFactory;
            }
            // The setter accepts multicast delegates without complaint; the check happens only
            // when the value is read.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// The field starts as a factory that never produces an exception, but both constructors
        /// replace it with Configuration.DefaultExceptionFactory.
        /// </summary>
        private DormeRel.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;
        /// <summary>
        /// Gets the default header.
        /// </summary>
        /// <returns>Dictionary of HTTP header</returns>
        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // Wraps the live configuration dictionary rather than a copy, so later changes through
            // Configuration.AddDefaultHeader show up in the returned view, while writes through
            // the view throw.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Add default header.
        /// </summary>
        /// <param name="key">Header field name.</param>
        /// <param name="value">Header field value.</param>
        /// <returns></returns>
        [Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            // Adds to the shared Configuration, so every API object using the same Configuration
            // instance, including Configuration.Default, sees this header too.
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StudentCompetencyObjectivesApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        /// <returns></returns>
        public StudentCompetencyObjectivesApi(Configuration configuration = null)
        {
            // With no argument the instance shares the process-wide Configuration.Default, so
            // header, token and client changes made here affect every other API object built the
            // same way.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = Configuration.Default;
            else
                this.Configuration = configuration;

            // Assigned after Configuration so the getter's multicast check applies to this value
            // from the first call onwards.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StudentCompetencyObjectivesApi"/> class
        /// using the given base path.
        /// </summary>
        /// <param name="basePath">The base path of the API.</param>
        public StudentCompetencyObjectivesApi(String basePath)
        {
            // A private Configuration per instance: headers and tokens set on
            // Configuration.Default do not apply here.
            this.Configuration = new Configuration { BasePath = basePath };

            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Deletes a StudentCompetencyObjective resource based on the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique UUID formatted Id for the resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        public void DeleteStudentCompetencyObjectiveById(string id, string ifMatch = null)
        {
             // The ApiResponse is discarded; failures surface only as exceptions from the
             // ExceptionFactory, so with a null factory a failed delete returns normally.
             DeleteStudentCompetencyObjectiveByIdWithHttpInfo(id, ifMatch); 
        }

        /// <summary>
        /// Deletes a StudentCompetencyObjective resource based on the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique UUID formatted Id for the resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public DormeRel.Sdk.Client.ApiResponse<Object> DeleteStudentCompetencyObjectiveByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentCompetencyObjectivesApi->DeleteStudentCompetencyObjectiveById");

            // The {id} placeholder is filled from pathParams by the ApiClient; the key "id" added
            // below must match this name.
            var path = "/ralvobex/studentCompetencyObjectives/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copied per call so the Accept, If-Match and Authorization entries added below never
            // leak into the shared default headers.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;


            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"
                };
            // Selected even though this request has no body; it is passed through to CallApi
            // unchanged.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                    "application/json"
                };
            // When null, no Accept header is added and the server's default content type applies.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            // Uses Add, so a default header already named Accept makes this throw
            // ArgumentException; the Authorization line uses the indexer and overwrites instead.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // id is known to be non-null here after the check above; the condition is kept for
            // symmetry with optional parameters.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match carries an ETag so the server can refuse the delete when the record has
            // changed since it was read; Add throws if a default header already uses this name.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // An empty or null token sends no Authorization header at all; a non-empty one
            // overrides any Authorization set in the default headers.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path, 
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is captured before error handling so it is available for the returned
            // ApiResponse on success.
            int statusCode = (int) response.StatusCode;

            // With a null factory no status code is treated as an error here, and 4xx or 5xx
            // responses come back as ordinary ApiResponse values.
            if (ExceptionFactory != null)
            {
                // The name passed in is the plain operation name, not the WithHttpInfo or Async
                // variant, so error messages read the same for all four variants.
                Exception exception = ExceptionFactory("DeleteStudentCompetencyObjectiveById", response);
                if (exception != null) throw exception;
            }

            // Response headers are flattened into a dictionary keyed by name; ToDictionary throws
            // ArgumentException if the server repeats a header name.
            return new DormeRel.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Deletes a StudentCompetencyObjective resource based on the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique UUID formatted Id for the resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteStudentCompetencyObjectiveByIdAsync(string id, string ifMatch = null)
        {
             // Awaited so that exceptions from validation or the ExceptionFactory surface on the
             // returned task instead of being lost.
             await DeleteStudentCompetencyObjectiveByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// Deletes a StudentCompetencyObjective resource based on the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique UUID formatted Id for the resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> DeleteStudentCompetencyObjectiveByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentCompetencyObjectivesApi->DeleteStudentCompetencyObjectiveById");

            // Same request shape as the blocking delete; the two must be kept in step when either
            // changes.
            var path = "/ralvobex/studentCompetencyObjectives/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A fresh copy per call, which keeps concurrent async calls from sharing one mutable
            // header set.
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
            // When null, no Accept header is added.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Add throws if the default headers already contain If-Match.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // Token is read at send time, so a token refreshed on the shared Configuration takes
            // effect on the next call.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path, 
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Read after the await completes; a transport failure reported by RestSharp still
            // yields a response object whose status may be zero.
            int statusCode = (int) response.StatusCode;

            // Null factory means no status is ever turned into an exception.
            if (ExceptionFactory != null)
            {
                // Same operation name as the blocking variant, so one factory handles both.
                Exception exception = ExceptionFactory("DeleteStudentCompetencyObjectiveById", response);
                if (exception != null) throw exception;
            }

            // ToDictionary throws if the same header name appears more than once in the response.
            return new DormeRel.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Retrieves deleted StudentCompetencyObjective resources based on change version.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in conjunction with MaxChangeVersion to specify a range of change versions to include in the result set. (optional)</param>
        /// <param name="maxChangeVersion">Used in conjunction with MinChangeVersion to specify a range of change versions to include in the result set. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the point-in-time for which the snapshot will be taken. (optional)</param>
        /// <returns>List&lt;DeletedResource&gt;</returns>
        public List<DeletedResource> DeletesStudentCompetencyObjectives(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {
             // Only Data is returned; status and headers are dropped, so use the WithHttpInfo
             // variant when they matter.
             ApiResponse<List<DeletedResource>> localVarResponse = DeletesStudentCompetencyObjectivesWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, snapshotIdentifier);
             // May be null when the body is empty or cannot be deserialized and no exception was
             // raised.
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves deleted StudentCompetencyObjective resources based on change version.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in conjunction with MaxChangeVersion to specify a range of change versions to include in the result set. (optional)</param>
        /// <param name="maxChangeVersion">Used in conjunction with MinChangeVersion to specify a range of change versions to include in the result set. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the point-in-time for which the snapshot will be taken. (optional)</param>
        /// <returns>ApiResponse of List&lt;DeletedResource&gt;</returns>
        public DormeRel.Sdk.Client.ApiResponse<List<DeletedResource>> DeletesStudentCompetencyObjectivesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {

            // A fixed path with no placeholders, so pathParams stays empty.
            var path = "/ralvobex/studentCompetencyObjectives/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copied so per-call headers do not change the shared defaults.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;


            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"
                };
            // There is no body for this GET; the content type is still passed along.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                    "application/json"
                };
            // When null, no Accept header is sent.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

             // Each filter is sent only when it has a value, so null leaves the server default in
             // force; 0 is a real value and is sent, e.g. offset 0.
             if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
             // limit null sends nothing and the server decides the page size.
             if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
             // minChangeVersion and maxChangeVersion bound a range of change versions; either can
             // be sent alone and the other end is left open, e.g. min 100 with no max.
             if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
             if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // The snapshot identifier travels as a header, not a query string; Add throws if a
            // default header has the same name.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // Empty or null token sends no Authorization header.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Kept for the returned ApiResponse.
            int statusCode = (int) response.StatusCode;

            // A null factory lets error statuses fall through to deserialization.
            if (ExceptionFactory != null)
            {
                // The operation name identifies the deletes listing to the factory.
                Exception exception = ExceptionFactory("DeletesStudentCompetencyObjectives", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized into a list of DeletedResource; the cast fails if
            // Deserialize returns another type.
            return new DormeRel.Sdk.Client.ApiResponse<List<DeletedResource>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<DeletedResource>) this.Configuration.ApiClient.Deserialize(response, typeof(List<DeletedResource>)));
            
        }

        /// <summary>
        /// Retrieves deleted StudentCompetencyObjective resources based on change version.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in conjunction with MaxChangeVersion to specify a range of change versions to include in the result set. (optional)</param>
        /// <param name="maxChangeVersion">Used in conjunction with MinChangeVersion to specify a range of change versions to include in the result set. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the point-in-time for which the snapshot will be taken. (optional)</param>
        /// <returns>Task of List&lt;DeletedResource&gt;</returns>
        public async System.Threading.Tasks.Task<List<DeletedResource>> DeletesStudentCompetencyObjectivesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {
             // Only Data is returned, dropping status and headers.
             ApiResponse<List<DeletedResource>> localVarResponse = await DeletesStudentCompetencyObjectivesAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, snapshotIdentifier);
             // May be null when the body is empty or the factory suppressed an error.
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves deleted StudentCompetencyObjective resources based on change version.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in conjunction with MaxChangeVersion to specify a range of change versions to include in the result set. (optional)</param>
        /// <param name="maxChangeVersion">Used in conjunction with MinChangeVersion to specify a range of change versions to include in the result set. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the point-in-time for which the snapshot will be taken. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;DeletedResource&gt;)</returns>
        public async System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<List<DeletedResource>>> DeletesStudentCompetencyObjectivesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {

            // Same path as the blocking deletes listing; keep the two in step.
            var path = "/ralvobex/studentCompetencyObjectives/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call copy of the default headers.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;


            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"
                };
            // Passed through unchanged even though there is no body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                    "application/json"
                };
            // When null, no Accept header.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

             // Null leaves the filter off; 0 is sent as a value.
             if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
             // Null leaves the server page size in force.
             if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
             // Either end of the change-version range may be omitted.
             if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
             if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // Sent as a header; Add throws on a clash with a default header.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // Token read at send time from the configuration.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Captured for the returned ApiResponse.
            int statusCode = (int) response.StatusCode;

            // Null factory means no exception on error statuses.
            if (ExceptionFactory != null)
            {
                // Same operation name as the blocking variant.
                Exception exception = ExceptionFactory("DeletesStudentCompetencyObjectives", response);
                if (exception != null) throw exception;
            }

            // The cast fails if Deserialize returns a different type.
            return new DormeRel.Sdk.Client.ApiResponse<List<DeletedResource>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<DeletedResource>) this.Configuration.ApiClient.Deserialize(response, typeof(List<DeletedResource>)));
            
        }

        /// <summary>
        /// Retrieves collection of StudentCompetencyObjective resources.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in conjunction with MaxChangeVersion to specify a range of change versions to include in the result set. (optional)</param>
        /// <param name="maxChangeVersion">Used in conjunction with MinChangeVersion to specify a range of change versions to include in the result set. (optional)</param>
        /// <param name="totalCount">Indicates if the, potentially expensive and time consuming, total count for the collection should be returned and any additional pagination records. (optional)</param>
        /// <param name="objectiveEducationOrganizationId"> (optional)</param>
        /// <param name="objective"> (optional)</param>
        /// <param name="objectiveGradeLevelDescriptor"> (optional)</param>
        /// <param name="gradingPeriodDescriptor"> (optional)</param>
        /// <param name="gradingPeriodSequence"> (optional)</param>
        /// <param name="gradingPeriodSchoolId"> (optional)</param>
        /// <param name="gradingPeriodSchoolYear"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="competencyLevelDescriptor"> (optional)</param>
        /// <param name="diagnosticStatement"> (optional)</param>
        /// <param name="id">A unique UUID formatted Id for the resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the point-in-time for which the snapshot will be taken. (optional)</param>
        /// <returns>List&lt;RalvoBexStudentCompetencyObjective&gt;</returns>
        public List<RalvoBexStudentCompetencyObjective> GetStudentCompetencyObjectives(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? objectiveEducationOrganizationId = null, string objective = null, string objectiveGradeLevelDescriptor = null, string gradingPeriodDescriptor = null, int? gradingPeriodSequence = null, int? gradingPeriodSchoolId = null, int? gradingPeriodSchoolYear = null, string studentUniqueId = null, string competencyLevelDescriptor = null, string diagnosticStatement = null, string id = null, string snapshotIdentifier = null)
        {
             // Arguments are passed by position, so their order must match the WithHttpInfo
             // signature exactly; reordering either parameter list silently swaps filters of the
             // same type.
             ApiResponse<List<RalvoBexStudentCompetencyObjective>> localVarResponse = GetStudentCompetencyObjectivesWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, objectiveEducationOrganizationId, objective, objectiveGradeLevelDescriptor, gradingPeriodDescriptor, gradingPeriodSequence, gradingPeriodSchoolId, gradingPeriodSchoolYear, studentUniqueId, competencyLevelDescriptor, diagnosticStatement, id, snapshotIdentifier);
             // Only Data is returned; total-count information sent in response headers is lost, so
             // use the WithHttpInfo variant to read it.
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves collection of StudentCompetencyObjective resources.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in conjunction with MaxChangeVersion to specify a range of change versions to include in the result set. (optional)</param>
        /// <param name="maxChangeVersion">Used in conjunction with MinChangeVersion to specify a range of change versions to include in the result set. (optional)</param>
        /// <param name="totalCount">Indicates if the, potentially expensive and time consuming, total count for the collection should be returned and any additional pagination records. (optional)</param>
        /// <param name="objectiveEducationOrganizationId"> (optional)</param>
        /// <param name="objective"> (optional)</param>
        /// <param name="objectiveGradeLevelDescriptor"> (optional)</param>
        /// <param name="gradingPeriodDescriptor"> (optional)</param>
        /// <param name="gradingPeriodSequence"> (optional)</param>
        /// <param name="gradingPeriodSchoolId"> (optional)</param>
        /// <param name="gradingPeriodSchoolYear"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="competencyLevelDescriptor"> (optional)</param>
        /// <param name="diagnosticStatement"> (optional)</param>
        /// <param name="id">A unique UUID formatted Id for the resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the point-in-time for which the snapshot will be taken. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexStudentCompetencyObjective&gt;</returns>
        public DormeRel.Sdk.Client.ApiResponse<List<RalvoBexStudentCompetencyObjective>> GetStudentCompetencyObjectivesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? objectiveEducationOrganizationId = null, string objective = null, string objectiveGradeLevelDescriptor = null, string gradingPeriodDescriptor = null, int? gradingPeriodSequence = null, int? gradingPeriodSchoolId = null, int? gradingPeriodSchoolYear = null, string studentUniqueId = null, string competencyLevelDescriptor = null, string diagnosticStatement = null, string id = null, string snapshotIdentifier = null)
        {

            // Same path as the Post method; the HTTP method alone tells listing from create or
            // update.
            var path = "/ralvobex/studentCompetencyObjectives";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call copy of the default headers.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;


            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"
                };
            // Passed through even though a GET sends no body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                    "application/json"
                };
            // When null, no Accept header.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

             // Every filter below is added only when non-null, so unset parameters never reach the
             // query string; order here sets the order of query parameters.
             if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
             if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
             if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
             if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
             // totalCount true asks the server for a total count, which its description calls
             // potentially expensive; null omits it.
             if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
             // Several filters share the int type, so positional calls can mix them up without a
             // compile error.
             if (objectiveEducationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "objectiveEducationOrganizationId", objectiveEducationOrganizationId)); // query parameter
             if (objective != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "objective", objective)); // query parameter
             if (objectiveGradeLevelDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "objectiveGradeLevelDescriptor", objectiveGradeLevelDescriptor)); // query parameter
             if (gradingPeriodDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "gradingPeriodDescriptor", gradingPeriodDescriptor)); // query parameter
             if (gradingPeriodSequence != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "gradingPeriodSequence", gradingPeriodSequence)); // query parameter
             if (gradingPeriodSchoolId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "gradingPeriodSchoolId", gradingPeriodSchoolId)); // query parameter
             if (gradingPeriodSchoolYear != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "gradingPeriodSchoolYear", gradingPeriodSchoolYear)); // query parameter
             // String filters are sent as given; an empty string is non-null and is sent as an
             // empty value.
             if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
             if (competencyLevelDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "competencyLevelDescriptor", competencyLevelDescriptor)); // query parameter
             if (diagnosticStatement != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "diagnosticStatement", diagnosticStatement)); // query parameter
             // Here id is a query filter, not a path segment, so it narrows the list rather than
             // addressing a single record.
             if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // Snapshot identifier goes in a header; Add throws on a clash with a default header.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // Empty or null token sends no Authorization header.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Captured for the returned ApiResponse.
            int statusCode = (int) response.StatusCode;

            // Null factory lets error statuses reach deserialization.
            if (ExceptionFactory != null)
            {
                // Operation name for the collection listing.
                Exception exception = ExceptionFactory("GetStudentCompetencyObjectives", response);
                if (exception != null) throw exception;
            }

            // The cast fails if Deserialize returns a different type.
            return new DormeRel.Sdk.Client.ApiResponse<List<RalvoBexStudentCompetencyObjective>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentCompetencyObjective>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentCompetencyObjective>)));
            
        }

        /// <summary>
        /// Retrieves collection of StudentCompetencyObjective resources.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in conjunction with MaxChangeVersion to specify a range of change versions to include in the result set. (optional)</param>
        /// <param name="maxChangeVersion">Used in conjunction with MinChangeVersion to specify a range of change versions to include in the result set. (optional)</param>
        /// <param name="totalCount">Indicates if the, potentially expensive and time consuming, total count for the collection should be returned and any additional pagination records. (optional)</param>
        /// <param name="objectiveEducationOrganizationId"> (optional)</param>
        /// <param name="objective"> (optional)</param>
        /// <param name="objectiveGradeLevelDescriptor"> (optional)</param>
        /// <param name="gradingPeriodDescriptor"> (optional)</param>
        /// <param name="gradingPeriodSequence"> (optional)</param>
        /// <param name="gradingPeriodSchoolId"> (optional)</param>
        /// <param name="gradingPeriodSchoolYear"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="competencyLevelDescriptor"> (optional)</param>
        /// <param name="diagnosticStatement"> (optional)</param>
        /// <param name="id">A unique UUID formatted Id for the resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the point-in-time for which the snapshot will be taken. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexStudentCompetencyObjective&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexStudentCompetencyObjective>> GetStudentCompetencyObjectivesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? objectiveEducationOrganizationId = null, string objective = null, string objectiveGradeLevelDescriptor = null, string gradingPeriodDescriptor = null, int? gradingPeriodSequence = null, int? gradingPeriodSchoolId = null, int? gradingPeriodSchoolYear = null, string studentUniqueId = null, string competencyLevelDescriptor = null, string diagnosticStatement = null, string id = null, string snapshotIdentifier = null)
        {
             // Positional arguments must match the AsyncWithHttpInfo signature order exactly.
             ApiResponse<List<RalvoBexStudentCompetencyObjective>> localVarResponse = await GetStudentCompetencyObjectivesAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, objectiveEducationOrganizationId, objective, objectiveGradeLevelDescriptor, gradingPeriodDescriptor, gradingPeriodSequence, gradingPeriodSchoolId, gradingPeriodSchoolYear, studentUniqueId, competencyLevelDescriptor, diagnosticStatement, id, snapshotIdentifier);
             // Only Data is returned; headers such as a total count are dropped.
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves collection of StudentCompetencyObjective resources.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in conjunction with MaxChangeVersion to specify a range of change versions to include in the result set. (optional)</param>
        /// <param name="maxChangeVersion">Used in conjunction with MinChangeVersion to specify a range of change versions to include in the result set. (optional)</param>
        /// <param name="totalCount">Indicates if the, potentially expensive and time consuming, total count for the collection should be returned and any additional pagination records. (optional)</param>
        /// <param name="objectiveEducationOrganizationId"> (optional)</param>
        /// <param name="objective"> (optional)</param>
        /// <param name="objectiveGradeLevelDescriptor"> (optional)</param>
        /// <param name="gradingPeriodDescriptor"> (optional)</param>
        /// <param name="gradingPeriodSequence"> (optional)</param>
        /// <param name="gradingPeriodSchoolId"> (optional)</param>
        /// <param name="gradingPeriodSchoolYear"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="competencyLevelDescriptor"> (optional)</param>
        /// <param name="diagnosticStatement"> (optional)</param>
        /// <param name="id">A unique UUID formatted Id for the resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the point-in-time for which the snapshot will be taken. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexStudentCompetencyObjective&gt;)</returns>
        public async System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<List<RalvoBexStudentCompetencyObjective>>> GetStudentCompetencyObjectivesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? objectiveEducationOrganizationId = null, string objective = null, string objectiveGradeLevelDescriptor = null, string gradingPeriodDescriptor = null, int? gradingPeriodSequence = null, int? gradingPeriodSchoolId = null, int? gradingPeriodSchoolYear = null, string studentUniqueId = null, string competencyLevelDescriptor = null, string diagnosticStatement = null, string id = null, string snapshotIdentifier = null)
        {

            // Same path as the blocking listing; keep both in step.
            var path = "/ralvobex/studentCompetencyObjectives";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call copy of the default headers.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;


            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"
                };
            // Passed through even though there is no body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                    "application/json"
                };
            // When null, no Accept header.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

             // Null filters are left out; 0 and empty strings are sent.
             if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
             if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
             if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
             if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
             // totalCount null omits the request for a total count.
             if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
             if (objectiveEducationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "objectiveEducationOrganizationId", objectiveEducationOrganizationId)); // query parameter
             if (objective != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "objective", objective)); // query parameter
             if (objectiveGradeLevelDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "objectiveGradeLevelDescriptor", objectiveGradeLevelDescriptor)); // query parameter
             if (gradingPeriodDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "gradingPeriodDescriptor", gradingPeriodDescriptor)); // query parameter
             if (gradingPeriodSequence != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "gradingPeriodSequence", gradingPeriodSequence)); // query parameter
             if (gradingPeriodSchoolId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "gradingPeriodSchoolId", gradingPeriodSchoolId)); // query parameter
             if (gradingPeriodSchoolYear != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "gradingPeriodSchoolYear", gradingPeriodSchoolYear)); // query parameter
             if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
             if (competencyLevelDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "competencyLevelDescriptor", competencyLevelDescriptor)); // query parameter
             if (diagnosticStatement != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "diagnosticStatement", diagnosticStatement)); // query parameter
             // id here filters the list; it does not address a single record.
             if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // Header, not query; Add throws on a clash.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // Token read at send time.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Captured for the returned ApiResponse.
            int statusCode = (int) response.StatusCode;

            // Null factory means no exception on error statuses.
            if (ExceptionFactory != null)
            {
                // Same operation name as the blocking variant.
                Exception exception = ExceptionFactory("GetStudentCompetencyObjectives", response);
                if (exception != null) throw exception;
            }

            // The cast fails if Deserialize returns a different type.
            return new DormeRel.Sdk.Client.ApiResponse<List<RalvoBexStudentCompetencyObjective>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentCompetencyObjective>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentCompetencyObjective>)));
            
        }

        /// <summary>
        /// Retrieves a StudentCompetencyObjective resource based on the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique UUID formatted Id for the resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the point-in-time for which the snapshot will be taken. (optional)</param>
        /// <returns>RalvoBexStudentCompetencyObjective</returns>
        public RalvoBexStudentCompetencyObjective GetStudentCompetencyObjectivesById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // Only Data is returned, so a Not Modified reply to ifNoneMatch cannot be told apart
             // from an empty body without the WithHttpInfo variant.
             ApiResponse<RalvoBexStudentCompetencyObjective> localVarResponse = GetStudentCompetencyObjectivesByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             // May be null when the server returns no body, for example on a matched If-None-Match
             // when the factory raises nothing.
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves a StudentCompetencyObjective resource based on the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique UUID formatted Id for the resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the point-in-time for which the snapshot will be taken. (optional)</param>
        /// <returns>ApiResponse of RalvoBexStudentCompetencyObjective</returns>
        public DormeRel.Sdk.Client.ApiResponse<RalvoBexStudentCompetencyObjective> GetStudentCompetencyObjectivesByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentCompetencyObjectivesApi->GetStudentCompetencyObjectivesById");

            // {id} is filled from pathParams under the key "id".
            var path = "/ralvobex/studentCompetencyObjectives/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call copy of the default headers.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;


            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"
                };
            // Passed through even though there is no body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                    "application/json"
                };
            // When null, no Accept header.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // id is non-null here after the check above.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match lets the server skip the body when the stored ETag still matches; Add
            // throws on a clash with a default header.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Snapshot identifier is sent as a header; Add throws on a clash.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // Empty or null token sends no Authorization header.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Kept for the returned ApiResponse and for telling a not-modified reply from a full
            // one.
            int statusCode = (int) response.StatusCode;

            // Null factory means error statuses go straight to deserialization.
            if (ExceptionFactory != null)
            {
                // Operation name for the single-record fetch.
                Exception exception = ExceptionFactory("GetStudentCompetencyObjectivesById", response);
                if (exception != null) throw exception;
            }

            // The cast fails if Deserialize returns a different type.
            return new DormeRel.Sdk.Client.ApiResponse<RalvoBexStudentCompetencyObjective>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentCompetencyObjective) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentCompetencyObjective)));
            
        }

        /// <summary>
        /// Retrieves a StudentCompetencyObjective resource based on the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique UUID formatted Id for the resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the point-in-time for which the snapshot will be taken. (optional)</param>
        /// <returns>Task of RalvoBexStudentCompetencyObjective</returns>
        public async System.Threading.Tasks.Task<RalvoBexStudentCompetencyObjective> GetStudentCompetencyObjectivesByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // Only Data is returned; status and headers are dropped.
             ApiResponse<RalvoBexStudentCompetencyObjective> localVarResponse = await GetStudentCompetencyObjectivesByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             // May be null when the body is empty.
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves a StudentCompetencyObjective resource based on the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique UUID formatted Id for the resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the point-in-time for which the snapshot will be taken. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexStudentCompetencyObjective)</returns>
        public async System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<RalvoBexStudentCompetencyObjective>> GetStudentCompetencyObjectivesByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentCompetencyObjectivesApi->GetStudentCompetencyObjectivesById");

            // Same path as the blocking fetch; keep both in step.
            var path = "/ralvobex/studentCompetencyObjectives/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call copy of the default headers.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;


            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"
                };
            // Passed through even though there is no body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                    "application/json"
                };
            // When null, no Accept header.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // id is non-null after the check above.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Add throws if a default header already uses If-None-Match.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Add throws on a clash with a default header.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // Token read at send time.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Captured for the returned ApiResponse.
            int statusCode = (int) response.StatusCode;

            // Null factory means no exception on error statuses.
            if (ExceptionFactory != null)
            {
                // Same operation name as the blocking variant.
                Exception exception = ExceptionFactory("GetStudentCompetencyObjectivesById", response);
                if (exception != null) throw exception;
            }

            // The cast fails if Deserialize returns a different type.
            return new DormeRel.Sdk.Client.ApiResponse<RalvoBexStudentCompetencyObjective>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentCompetencyObjective) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentCompetencyObjective)));
            
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentCompetencyObjective">The JSON representation of the \&quot;studentCompetencyObjective\&quot; resource to be created or updated.</param>
        /// <returns></returns>
        public void PostStudentCompetencyObjective(RalvoBexStudentCompetencyObjective studentCompetencyObjective)
        {
             // The ApiResponse is discarded; with a null factory a failed post returns normally.
             PostStudentCompetencyObjectiveWithHttpInfo(studentCompetencyObjective); 
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentCompetencyObjective">The JSON representation of the \&quot;studentCompetencyObjective\&quot; resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public DormeRel.Sdk.Client.ApiResponse<Object> PostStudentCompetencyObjectiveWithHttpInfo(RalvoBexStudentCompetencyObjective studentCompetencyObjective)
        {
            // verify the required parameter 'studentCompetencyObjective' is set
            if (studentCompetencyObjective == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'studentCompetencyObjective' when calling StudentCompetencyObjectivesApi->PostStudentCompetencyObjective");

            // No id in the path: the server matches on the resource's natural key values to decide
            // create or update.
            var path = "/ralvobex/studentCompetencyObjectives";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call copy of the default headers.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;


            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"
                };
            // The body is JSON, so this content type describes it.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                    "application/json"
                };
            // When null, no Accept header.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The parameter is typed as the model, so it can never be a byte[] and the serialized
            // branch always runs; the null check is already guaranteed by the guard above.
            if (studentCompetencyObjective != null && studentCompetencyObjective.GetType() != typeof(byte[]))
            {
                // Serialized to a JSON string before sending; the ApiClient decides how null
                // members are written.
                postBody = this.Configuration.ApiClient.Serialize(studentCompetencyObjective); // http body (model) parameter
            }
            else
            {
                // Reached only for a null or byte[] body, neither of which the checks above allow
                // through.
                postBody = studentCompetencyObjective; // byte array
            }

            // authentication (OAuth2) required

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path, 
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Kept for the returned ApiResponse.
            int statusCode = (int) response.StatusCode;

            // Null factory means error statuses return normally.
            if (ExceptionFactory != null)
            {
                // Operation name for create or update.
                Exception exception = ExceptionFactory("PostStudentCompetencyObjective", response);
                if (exception != null) throw exception;
            }

            // No body is deserialized; callers needing the created resource's location must read
            // it from the returned headers.
            return new DormeRel.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentCompetencyObjective">The JSON representation of the \&quot;studentCompetencyObjective\&quot; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostStudentCompetencyObjectiveAsync(RalvoBexStudentCompetencyObjective studentCompetencyObjective)
        {
             // Awaited so validation and factory exceptions surface on the returned task.
             await PostStudentCompetencyObjectiveAsyncWithHttpInfo(studentCompetencyObjective);

        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentCompetencyObjective">The JSON representation of the \&quot;studentCompetencyObjective\&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> PostStudentCompetencyObjectiveAsyncWithHttpInfo(RalvoBexStudentCompetencyObjective studentCompetencyObjective)
        {
            // verify the required parameter 'studentCompetencyObjective' is set
            if (studentCompetencyObjective == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'studentCompetencyObjective' when calling StudentCompetencyObjectivesApi->PostStudentCompetencyObjective");

            // No id in the path; the natural key in the body decides create or update.
            var path = "/ralvobex/studentCompetencyObjectives";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call copy of the default headers.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;


            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"
                };
            // The body is JSON.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                    "application/json"
                };
            // When null, no Accept header.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The model type is never byte[], so the serialize branch always runs after the null
            // guard.
            if (studentCompetencyObjective != null && studentCompetencyObjective.GetType() != typeof(byte[]))
            {
                // Serialized to a JSON string before sending.
                postBody = this.Configuration.ApiClient.Serialize(studentCompetencyObjective); // http body (model) parameter
            }
            else
            {
                // Reached only for null or byte[], which the checks above rule out.
                postBody = studentCompetencyObjective; // byte array
            }

            // authentication (OAuth2) required

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path, 
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Kept for the returned ApiResponse.
            int statusCode = (int) response.StatusCode;

            // Null factory means error statuses return normally.
            if (ExceptionFactory != null)
            {
                // Same operation name as the blocking variant.
                Exception exception = ExceptionFactory("PostStudentCompetencyObjective", response);
                if (exception != null) throw exception;
            }

            // No body is deserialized; only status and headers come back.
            return new DormeRel.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Updates a StudentCompetencyObjective resource based on the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique UUID formatted Id for the resource.</param>
        /// <param name="studentCompetencyObjective">The JSON representation of the \&quot;studentCompetencyObjective\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        public void PutStudentCompetencyObjective(string id, RalvoBexStudentCompetencyObjective studentCompetencyObjective, string ifMatch = null)
        {
             // The ApiResponse is discarded; with a null factory a failed update returns normally.
             PutStudentCompetencyObjectiveWithHttpInfo(id, studentCompetencyObjective, ifMatch); 
        }

        /// <summary>
        /// Updates a StudentCompetencyObjective resource based on the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique UUID formatted Id for the resource.</param>
        /// <param name="studentCompetencyObjective">The JSON representation of the \&quot;studentCompetencyObjective\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public DormeRel.Sdk.Client.ApiResponse<Object> PutStudentCompetencyObjectiveWithHttpInfo(string id, RalvoBexStudentCompetencyObjective studentCompetencyObjective, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentCompetencyObjectivesApi->PutStudentCompetencyObjective");
            // verify the required parameter 'studentCompetencyObjective' is set
            if (studentCompetencyObjective == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'studentCompetencyObjective' when calling StudentCompetencyObjectivesApi->PutStudentCompetencyObjective");

            // {id} is filled from pathParams; unlike Post, the target record is chosen by this id.
            var path = "/ralvobex/studentCompetencyObjectives/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call copy of the default headers.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;


            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"
                };
            // The body is JSON.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                    "application/json"
                };
            // When null, no Accept header.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // id is non-null after the check above.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match lets the server refuse the update when the record's ETag has changed; Add
            // throws on a clash with a default header.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The model type is never byte[], so the serialize branch always runs after the null
            // guard.
            if (studentCompetencyObjective != null && studentCompetencyObjective.GetType() != typeof(byte[]))
            {
                // Serialized to a JSON string before sending.
                postBody = this.Configuration.ApiClient.Serialize(studentCompetencyObjective); // http body (model) parameter
            }
            else
            {
                // Reached only for null or byte[], which the checks above rule out.
                postBody = studentCompetencyObjective; // byte array
            }

            // authentication (OAuth2) required

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path, 
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Kept for the returned ApiResponse.
            int statusCode = (int) response.StatusCode;

            // Null factory means error statuses, including a failed If-Match, return normally.
            if (ExceptionFactory != null)
            {
                // Operation name for update by id.
                Exception exception = ExceptionFactory("PutStudentCompetencyObjective", response);
                if (exception != null) throw exception;
            }

            // No body is deserialized; an updated ETag is available only through the returned
            // headers.
            return new DormeRel.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Updates a StudentCompetencyObjective resource based on the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique UUID formatted Id for the resource.</param>
        /// <param name="studentCompetencyObjective">The JSON representation of the \&quot;studentCompetencyObjective\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutStudentCompetencyObjectiveAsync(string id, RalvoBexStudentCompetencyObjective studentCompetencyObjective, string ifMatch = null)
        {
             // Awaited so validation and factory exceptions surface on the returned task.
             await PutStudentCompetencyObjectiveAsyncWithHttpInfo(id, studentCompetencyObjective, ifMatch);

        }

        /// <summary>
        /// Updates a StudentCompetencyObjective resource based on the resource identifier.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique UUID formatted Id for the resource.</param>
        /// <param name="studentCompetencyObjective">The JSON representation of the \&quot;studentCompetencyObjective\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> PutStudentCompetencyObjectiveAsyncWithHttpInfo(string id, RalvoBexStudentCompetencyObjective studentCompetencyObjective, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentCompetencyObjectivesApi->PutStudentCompetencyObjective");
            // verify the required parameter 'studentCompetencyObjective' is set
            if (studentCompetencyObjective == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'studentCompetencyObjective' when calling StudentCompetencyObjectivesApi->PutStudentCompetencyObjective");

            // Same path as the blocking update; keep both in step.
            var path = "/ralvobex/studentCompetencyObjectives/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call copy of the default headers.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;


            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"
                };
            // The body is JSON.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                    "application/json"
                };
            // When null, no Accept header.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // id is non-null after the check above.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Add throws if a default header already uses If-Match.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The model type is never byte[], so the serialize branch always runs after the null
            // guard.
            if (studentCompetencyObjective != null && studentCompetencyObjective.GetType() != typeof(byte[]))
            {
                // Serialized to a JSON string before sending.
                postBody = this.Configuration.ApiClient.Serialize(studentCompetencyObjective); // http body (model) parameter
            }
            else
            {
                // Reached only for null or byte[], which the checks above rule out.
                postBody = studentCompetencyObjective; // byte array
            }

            // authentication (OAuth2) required

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path, 
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Kept for the returned ApiResponse.
            int statusCode = (int) response.StatusCode;

            // Null factory means error statuses return normally.
            if (ExceptionFactory != null)
            {
                // Same operation name as the blocking variant.
                Exception exception = ExceptionFactory("PutStudentCompetencyObjective", response);
                if (exception != null) throw exception;
            }

            // No body is deserialized; only status and headers come back.
            return new DormeRel.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

    }
}
