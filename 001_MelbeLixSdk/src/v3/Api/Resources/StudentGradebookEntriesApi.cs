using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;
namespace MelbeLix.Sdk.v3.Api.Resources {
    
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class StudentGradebookEntriesApi : IStudentGradebookEntriesApi, IApiAccessor {
        /// <summary>
        /// The default hook returns null for every response, so no call would ever throw. Both
        /// constructors replace it with Configuration.DefaultExceptionFactory.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="StudentGradebookEntriesApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="basePath">The base path.</param>
        /// <returns></returns>
        public StudentGradebookEntriesApi(String basePath)
        { Configuration = new Configuration { BasePath = basePath };
            // Each instance built from a base path gets its own Configuration. Changes to it do
            // not reach other instances.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StudentGradebookEntriesApi"/> class
        /// using Configuration object
        /// </summary>
        /// <returns></returns>

        public StudentGradebookEntriesApi(Configuration configuration = null)
        {
            if (configuration == null) { // use the default one in Configuration
                // Every instance built without a configuration shares Configuration.Default. A
                // token or header set on one of them is seen by all of them.
                Configuration = Configuration.Default; }
            else {
                Configuration = configuration; }
            // This runs after Configuration is assigned, because the default hook is read from
            // whichever configuration was chosen.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        { return this.Configuration.ApiClient.RestClient.BaseUrl.ToString(); }

        /// <summary>
        /// Sets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        [System.Obsolete("SetBasePath is deprecated, please do 'Configuration.ApiClient = new ApiClient(\"http://new-path\")' instead.")]
        public void SetBasePath(String basePath)
        {
            // do nothing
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
                // The getter refuses a delegate with more than one target, because each call site
                // throws at most one exception. A combined delegate would return only its last
                // target's result and hide the others.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Gets the default header.
        /// </summary>
        /// <returns>Dictionary of HTTP header</returns>
        [System.Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // The wrapper blocks changes through the returned object. Later changes to
            // Configuration.DefaultHeader still show through it.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Add default header.
        /// </summary>
        /// <param name="key">Header field name.</param>
        /// <param name="value">Header field value.</param>
        /// <returns></returns>
        [System.Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            // This writes into the shared configuration, so the header is sent on every later call
            // that uses it, from any API class.
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Deletes StudentGradebookEntry Resource
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique id for the entity.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns></returns>
        public void DeleteStudentGradebookEntryById (string id, string ifMatch = null)
        {
             // The response and its status are discarded. Failures surface only as an exception
             // thrown from the hook.
             DeleteStudentGradebookEntryByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Deletes StudentGradebookEntry Resource
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique id for the entity.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> DeleteStudentGradebookEntryByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentGradebookEntriesApi->DeleteStudentGradebookEntryById");

            var path_ = "/ralvobex/studentGradebookEntries/{id}";
    
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copying the defaults lets each call add Accept, If-Match and Authorization without
            // changing Configuration.DefaultHeader. Dictionary.Add throws ArgumentException if a
            // default header already uses the same key, so Accept or If-Match must not appear
            // among the defaults.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

    
    
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // Only application/json is offered. The request is sent with whatever type the client
            // selects, including null.
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
    
            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            // Accept is added only when the client selects one, so a null result sends the request
            // without an Accept header.
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // The id was null-checked above, so this condition always holds here.
            // ParameterToString supplies the value that replaces {id} in the path.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only when given. Without it the delete does not depend on the
            // resource's current ETag.
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
    

            

            // authentication (oauth2) required
            
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                 // The indexer overwrites any Authorization entry copied from the default headers.
                 // A null or empty token leaves the defaults unchanged.
                 headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path_,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is captured before the hook runs, so the same code is reported whether or
            // not the hook throws.
            HttpStatusCode localVarStatusCode = response.StatusCode;
            
            // The hook decides what counts as failure. Any status it returns null for, including
            // error codes, falls through to a normal return.
            if (ExceptionFactory != null)
            {
                // The operation name passed here lets a single hook tell the calls apart. It must
                // match the name used by the async twin.
                Exception exception = ExceptionFactory("DeleteStudentGradebookEntryById", response);
                
                if (exception != null) throw exception;
            }

            // ToDictionary throws ArgumentException if the response repeats a header name. Delete
            // has no body, so the data is always null.
            return new ApiResponse<Object>((int)localVarStatusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Deletes StudentGradebookEntry Resource
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique id for the entity.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteStudentGradebookEntryByIdAsync (string id, string ifMatch = null)
        {
             // The async form mirrors the sync one step for step. Any change to one must be made
             // to the other.
             await DeleteStudentGradebookEntryByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// Deletes StudentGradebookEntry Resource
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique id for the entity.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentGradebookEntryByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentGradebookEntriesApi->DeleteStudentGradebookEntryById");

            // The path, headers and hook name below must stay identical to the sync delete.
            var path_ = "/ralvobex/studentGradebookEntries/{id}";
    
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This copy has the same duplicate-key rule as the sync delete: a default Accept or
            // If-Match makes Add throw.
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
            String localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
    

            

            // authentication (oauth2) required
            
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                 // The access token is read at call time, so a token changed between calls takes
                 // effect on the next request.
                 headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            HttpStatusCode localVarStatusCode = response.StatusCode;
            
            if (ExceptionFactory != null)
            {
                // The await has finished before this point, so the hook sees the completed
                // response, just as in the sync path.
                Exception exception = ExceptionFactory("DeleteStudentGradebookEntryById", response);
                
                if (exception != null) throw exception;
            }
            return new ApiResponse<Object>((int)localVarStatusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.  The deleted resources are considered to be those that have been deleted since the last &#39;since&#39; value was established.  The response body returns a link for the next set of &#39;deletes&#39;.  Clients should track the &#39;next&#39; link by tracking the last &#39;pendingSince&#39; token value returned, which will be used to track the current group of &#39;deletes&#39;.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results returned. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version. (optional)</param>
        /// <returns>List&lt;RalvoBexStudentGradebookEntry&gt;</returns>
        public List<RalvoBexStudentGradebookEntry> DeletesStudentGradebookEntries (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null)
        {
            // Only the data is returned. Status and headers, such as any tracking link, are
            // available only from the WithHttpInfo form.
            ApiResponse<List<RalvoBexStudentGradebookEntry>> localVarResponse = DeletesStudentGradebookEntriesWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.  The deleted resources are considered to be those that have been deleted since the last &#39;since&#39; value was established.  The response body returns a link for the next set of &#39;deletes&#39;.  Clients should track the &#39;next&#39; link by tracking the last &#39;pendingSince&#39; token value returned, which will be used to track the current group of &#39;deletes&#39;.
        /// A tracking URI to be used the next time the &#39;deletes&#39; resource is requested.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results returned. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexStudentGradebookEntry&gt;</returns>
        public ApiResponse< List<RalvoBexStudentGradebookEntry> > DeletesStudentGradebookEntriesWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null)
        {

            // This path is distinct from the by-id path, so it needs no path parameters.
            var path_ = "/ralvobex/studentGradebookEntries/deletes";
    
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
            String localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // A null parameter is left out of the query entirely. Zero is a value and is sent, so
            // offset=0 differs from no offset.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // Each change-version bound is sent independently, so either end of the range may be
            // left open.
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
    

            

            // authentication (oauth2) required
            
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                 headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            HttpStatusCode localVarStatusCode = response.StatusCode;
            
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesStudentGradebookEntries", response);
                
                if (exception != null) throw exception;
            }

            // The body is deserialized only after the hook has accepted the response. An empty or
            // unexpected body goes through Deserialize unchanged.
            return new ApiResponse<List<RalvoBexStudentGradebookEntry>>((int)localVarStatusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentGradebookEntry>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentGradebookEntry>)));
            
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.  The deleted resources are considered to be those that have been deleted since the last &#39;since&#39; value was established.  The response body returns a link for the next set of &#39;deletes&#39;.  Clients should track the &#39;next&#39; link by tracking the last &#39;pendingSince&#39; token value returned, which will be used to track the current group of &#39;deletes&#39;.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results returned. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexStudentGradebookEntry&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexStudentGradebookEntry>> DeletesStudentGradebookEntriesAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null)
        {
             // As in the sync form, status and headers are dropped here.
             ApiResponse<List<RalvoBexStudentGradebookEntry>> localVarResponse = await DeletesStudentGradebookEntriesAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves deleted resources based on change version.  The deleted resources are considered to be those that have been deleted since the last &#39;since&#39; value was established.  The response body returns a link for the next set of &#39;deletes&#39;.  Clients should track the &#39;next&#39; link by tracking the last &#39;pendingSince&#39; token value returned, which will be used to track the current group of &#39;deletes&#39;.
        /// A tracking URI to be used the next time the &#39;deletes&#39; resource is requested.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results returned. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexStudentGradebookEntry&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentGradebookEntry>>> DeletesStudentGradebookEntriesAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null)
        {

            var path_ = "/ralvobex/studentGradebookEntries/deletes";
    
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
            String localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // The query is built in the same order and with the same omission rule as in the sync
            // deletes.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
    

            

            // authentication (oauth2) required
            
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                 headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            HttpStatusCode localVarStatusCode = response.StatusCode;
            
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesStudentGradebookEntries", response);
                
                if (exception != null) throw exception;
            }
            // Deserialization happens after the await and the hook check, matching the sync form.
            return new ApiResponse<List<RalvoBexStudentGradebookEntry>>((int)localVarStatusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentGradebookEntry>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentGradebookEntry>)));
            
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the &#39;Get&#39; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results returned. (optional)</param>
        /// <param name="minChangeVersion">Indicates the first part of a range of change versions that clients wish to retrieve. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the last part of a range of change versions that clients wish to retrieve. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="dateAssigned">No description (optional)</param>
        /// <param name="gradebookEntryTitle">No description (optional)</param>
        /// <param name="localCourseCode">The local code assigned by the LEA that is used to uniquely identify the CourseOffering within the context of the School and SchoolYear. (optional)</param>
        /// <param name="schoolId">The identifier assigned to a school. (optional)</param>
        /// <param name="schoolYear">The identifier of the school year. (optional)</param>
        /// <param name="sectionIdentifier">The local identifier assigned to the section; e.g., the section number. (optional)</param>
        /// <param name="sessionName">The identifier for the name of the session. (optional)</param>
        /// <param name="beginDate">The month, day, and year on which an event begins. (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student. (optional)</param>
        /// <param name="competencyLevelDescriptor">No description (optional)</param>
        /// <param name="dateFulfilled">No description (optional)</param>
        /// <param name="diagnosticStatement">A statement that describes the degree to which the student mastered a competency or skill associated with this learning objective for the section.  The statement is a function of the individual teacher and the school and will relay the degree to which the necessary skills and knowledge were demonstrated on an entry in a task.  These statements are intended for one learning objective and a portfolio of skills. EXAMPLE to come. (optional)</param>
        /// <param name="id">No description (optional)</param>
        /// <param name="letterGradeEarned">The letter grade earned by a student for the section where grade earned is assigned to the student. (optional)</param>
        /// <param name="numericGradeEarned">The numeric grade earned by a student for the section where grade earned is assigned to the student. (optional)</param>
        /// <returns>List&lt;RalvoBexStudentGradebookEntry&gt;</returns>
        public List<RalvoBexStudentGradebookEntry> GetStudentGradebookEntries (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? dateAssigned = null, string gradebookEntryTitle = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, DateTime? beginDate = null, string studentUniqueId = null, string competencyLevelDescriptor = null, DateTime? dateFulfilled = null, string diagnosticStatement = null, string id = null, string letterGradeEarned = null, double? numericGradeEarned = null)
        {
            // The twenty arguments are passed by position. Reordering the parameter list on either
            // method silently sends values under the wrong query names.
            ApiResponse<List<RalvoBexStudentGradebookEntry>> localVarResponse = GetStudentGradebookEntriesWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, dateAssigned, gradebookEntryTitle, localCourseCode, schoolId, schoolYear, sectionIdentifier, sessionName, beginDate, studentUniqueId, competencyLevelDescriptor, dateFulfilled, diagnosticStatement, id, letterGradeEarned, numericGradeEarned);
            // The Total-Count header requested through totalCount is only available from the
            // WithHttpInfo form, since only data is returned here.
            return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the &#39;Get&#39; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results returned. (optional)</param>
        /// <param name="minChangeVersion">Indicates the first part of a range of change versions that clients wish to retrieve. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the last part of a range of change versions that clients wish to retrieve. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="dateAssigned">No description (optional)</param>
        /// <param name="gradebookEntryTitle">No description (optional)</param>
        /// <param name="localCourseCode">The local code assigned by the LEA that is used to uniquely identify the CourseOffering within the context of the School and SchoolYear. (optional)</param>
        /// <param name="schoolId">The identifier assigned to a school. (optional)</param>
        /// <param name="schoolYear">The identifier of the school year. (optional)</param>
        /// <param name="sectionIdentifier">The local identifier assigned to the section; e.g., the section number. (optional)</param>
        /// <param name="sessionName">The identifier for the name of the session. (optional)</param>
        /// <param name="beginDate">The month, day, and year on which an event begins. (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student. (optional)</param>
        /// <param name="competencyLevelDescriptor">No description (optional)</param>
        /// <param name="dateFulfilled">No description (optional)</param>
        /// <param name="diagnosticStatement">A statement that describes the degree to which the student mastered a competency or skill associated with this learning objective for the section.  The statement is a function of the individual teacher and the school and will relay the degree to which the necessary skills and knowledge were demonstrated on an entry in a task.  These statements are intended for one learning objective and a portfolio of skills. EXAMPLE to come. (optional)</param>
        /// <param name="id">No description (optional)</param>
        /// <param name="letterGradeEarned">The letter grade earned by a student for the section where grade earned is assigned to the student. (optional)</param>
        /// <param name="numericGradeEarned">The numeric grade earned by a student for the section where grade earned is assigned to the student. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexStudentGradebookEntry&gt;</returns>
        public ApiResponse< List<RalvoBexStudentGradebookEntry> > GetStudentGradebookEntriesWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? dateAssigned = null, string gradebookEntryTitle = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, DateTime? beginDate = null, string studentUniqueId = null, string competencyLevelDescriptor = null, DateTime? dateFulfilled = null, string diagnosticStatement = null, string id = null, string letterGradeEarned = null, double? numericGradeEarned = null)
        {

            var path_ = "/ralvobex/studentGradebookEntries";
    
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
            String localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // Every filter is optional and sent only when non-null, so calling with no arguments
            // asks for the unfiltered list.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount=false is sent as a value, which differs from leaving it out.
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Date filters are formatted by ParameterToKeyValuePairs. The format used is whatever
            // the client applies to DateTime values.
            if (dateAssigned != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "dateAssigned", dateAssigned)); // query parameter
            if (gradebookEntryTitle != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "gradebookEntryTitle", gradebookEntryTitle)); // query parameter
            if (localCourseCode != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "localCourseCode", localCourseCode)); // query parameter
            if (schoolId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (schoolYear != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolYear", schoolYear)); // query parameter
            if (sectionIdentifier != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "sectionIdentifier", sectionIdentifier)); // query parameter
            if (sessionName != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "sessionName", sessionName)); // query parameter
            if (beginDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (studentUniqueId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (competencyLevelDescriptor != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "competencyLevelDescriptor", competencyLevelDescriptor)); // query parameter
            if (dateFulfilled != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "dateFulfilled", dateFulfilled)); // query parameter
            if (diagnosticStatement != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "diagnosticStatement", diagnosticStatement)); // query parameter
            // Here id is an optional query filter. In the by-id calls it is a required path
            // segment.
            if (id != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (letterGradeEarned != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "letterGradeEarned", letterGradeEarned)); // query parameter
            // A numeric grade of 0 is sent, because only null is skipped.
            if (numericGradeEarned != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "numericGradeEarned", numericGradeEarned)); // query parameter
    

            

            // authentication (oauth2) required
            
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                 headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            HttpStatusCode localVarStatusCode = response.StatusCode;
            
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentGradebookEntries", response);
                
                if (exception != null) throw exception;
            }

            // The list comes from the body after the hook check. Paging headers stay in the
            // returned header map.
            return new ApiResponse<List<RalvoBexStudentGradebookEntry>>((int)localVarStatusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentGradebookEntry>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentGradebookEntry>)));
            
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the &#39;Get&#39; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results returned. (optional)</param>
        /// <param name="minChangeVersion">Indicates the first part of a range of change versions that clients wish to retrieve. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the last part of a range of change versions that clients wish to retrieve. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="dateAssigned">No description (optional)</param>
        /// <param name="gradebookEntryTitle">No description (optional)</param>
        /// <param name="localCourseCode">The local code assigned by the LEA that is used to uniquely identify the CourseOffering within the context of the School and SchoolYear. (optional)</param>
        /// <param name="schoolId">The identifier assigned to a school. (optional)</param>
        /// <param name="schoolYear">The identifier of the school year. (optional)</param>
        /// <param name="sectionIdentifier">The local identifier assigned to the section; e.g., the section number. (optional)</param>
        /// <param name="sessionName">The identifier for the name of the session. (optional)</param>
        /// <param name="beginDate">The month, day, and year on which an event begins. (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student. (optional)</param>
        /// <param name="competencyLevelDescriptor">No description (optional)</param>
        /// <param name="dateFulfilled">No description (optional)</param>
        /// <param name="diagnosticStatement">A statement that describes the degree to which the student mastered a competency or skill associated with this learning objective for the section.  The statement is a function of the individual teacher and the school and will relay the degree to which the necessary skills and knowledge were demonstrated on an entry in a task.  These statements are intended for one learning objective and a portfolio of skills. EXAMPLE to come. (optional)</param>
        /// <param name="id">No description (optional)</param>
        /// <param name="letterGradeEarned">The letter grade earned by a student for the section where grade earned is assigned to the student. (optional)</param>
        /// <param name="numericGradeEarned">The numeric grade earned by a student for the section where grade earned is assigned to the student. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexStudentGradebookEntry&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexStudentGradebookEntry>> GetStudentGradebookEntriesAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? dateAssigned = null, string gradebookEntryTitle = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, DateTime? beginDate = null, string studentUniqueId = null, string competencyLevelDescriptor = null, DateTime? dateFulfilled = null, string diagnosticStatement = null, string id = null, string letterGradeEarned = null, double? numericGradeEarned = null)
        {
             // The arguments are passed by position, as in the sync form, so both lists must keep
             // the same order.
             ApiResponse<List<RalvoBexStudentGradebookEntry>> localVarResponse = await GetStudentGradebookEntriesAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, dateAssigned, gradebookEntryTitle, localCourseCode, schoolId, schoolYear, sectionIdentifier, sessionName, beginDate, studentUniqueId, competencyLevelDescriptor, dateFulfilled, diagnosticStatement, id, letterGradeEarned, numericGradeEarned);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the &#39;Get&#39; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results returned. (optional)</param>
        /// <param name="minChangeVersion">Indicates the first part of a range of change versions that clients wish to retrieve. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the last part of a range of change versions that clients wish to retrieve. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="dateAssigned">No description (optional)</param>
        /// <param name="gradebookEntryTitle">No description (optional)</param>
        /// <param name="localCourseCode">The local code assigned by the LEA that is used to uniquely identify the CourseOffering within the context of the School and SchoolYear. (optional)</param>
        /// <param name="schoolId">The identifier assigned to a school. (optional)</param>
        /// <param name="schoolYear">The identifier of the school year. (optional)</param>
        /// <param name="sectionIdentifier">The local identifier assigned to the section; e.g., the section number. (optional)</param>
        /// <param name="sessionName">The identifier for the name of the session. (optional)</param>
        /// <param name="beginDate">The month, day, and year on which an event begins. (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student. (optional)</param>
        /// <param name="competencyLevelDescriptor">No description (optional)</param>
        /// <param name="dateFulfilled">No description (optional)</param>
        /// <param name="diagnosticStatement">A statement that describes the degree to which the student mastered a competency or skill associated with this learning objective for the section.  The statement is a function of the individual teacher and the school and will relay the degree to which the necessary skills and knowledge were demonstrated on an entry in a task.  These statements are intended for one learning objective and a portfolio of skills. EXAMPLE to come. (optional)</param>
        /// <param name="id">No description (optional)</param>
        /// <param name="letterGradeEarned">The letter grade earned by a student for the section where grade earned is assigned to the student. (optional)</param>
        /// <param name="numericGradeEarned">The numeric grade earned by a student for the section where grade earned is assigned to the student. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexStudentGradebookEntry&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentGradebookEntry>>> GetStudentGradebookEntriesAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? dateAssigned = null, string gradebookEntryTitle = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, DateTime? beginDate = null, string studentUniqueId = null, string competencyLevelDescriptor = null, DateTime? dateFulfilled = null, string diagnosticStatement = null, string id = null, string letterGradeEarned = null, double? numericGradeEarned = null)
        {

            var path_ = "/ralvobex/studentGradebookEntries";
    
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
            String localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // This block must stay in step with the sync list method, name for name.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (dateAssigned != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "dateAssigned", dateAssigned)); // query parameter
            if (gradebookEntryTitle != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "gradebookEntryTitle", gradebookEntryTitle)); // query parameter
            if (localCourseCode != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "localCourseCode", localCourseCode)); // query parameter
            if (schoolId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (schoolYear != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolYear", schoolYear)); // query parameter
            if (sectionIdentifier != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "sectionIdentifier", sectionIdentifier)); // query parameter
            if (sessionName != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "sessionName", sessionName)); // query parameter
            if (beginDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (studentUniqueId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (competencyLevelDescriptor != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "competencyLevelDescriptor", competencyLevelDescriptor)); // query parameter
            if (dateFulfilled != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "dateFulfilled", dateFulfilled)); // query parameter
            if (diagnosticStatement != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "diagnosticStatement", diagnosticStatement)); // query parameter
            if (id != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (letterGradeEarned != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "letterGradeEarned", letterGradeEarned)); // query parameter
            if (numericGradeEarned != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "numericGradeEarned", numericGradeEarned)); // query parameter
    

            

            // authentication (oauth2) required
            
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                 headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            HttpStatusCode localVarStatusCode = response.StatusCode;
            
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentGradebookEntries", response);
                
                if (exception != null) throw exception;
            }
            // This mirrors the sync list return, including the duplicate-header rule of
            // ToDictionary.
            return new ApiResponse<List<RalvoBexStudentGradebookEntry>>((int)localVarStatusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentGradebookEntry>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentGradebookEntry>)));
            
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the &#39;Get By Id&#39; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique id for the entity.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer when the data has not changed. (optional)</param>
        /// <returns>RalvoBexStudentGradebookEntry</returns>
        public RalvoBexStudentGradebookEntry GetStudentGradebookEntriesById (string id, string ifNoneMatch = null)
        {
            // The ETag of the result is only in the headers, so this form cannot give a caller an
            // If-Match value for later updates.
            ApiResponse<RalvoBexStudentGradebookEntry> localVarResponse = GetStudentGradebookEntriesByIdWithHttpInfo(id, ifNoneMatch);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the &#39;Get By Id&#39; pattern).
        /// The ETag header value of this result.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique id for the entity.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer when the data has not changed. (optional)</param>
        /// <returns>ApiResponse of RalvoBexStudentGradebookEntry</returns>
        public ApiResponse< RalvoBexStudentGradebookEntry > GetStudentGradebookEntriesByIdWithHttpInfo (string id, string ifNoneMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentGradebookEntriesApi->GetStudentGradebookEntriesById");

            var path_ = "/ralvobex/studentGradebookEntries/{id}";
    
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
            String localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // The id is required, so this always fills the {id} placeholder.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match lets the server answer without a body when the entry is unchanged. How
            // that status is treated depends on the hook.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
    

            

            // authentication (oauth2) required
            
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                 headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            HttpStatusCode localVarStatusCode = response.StatusCode;
            
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentGradebookEntriesById", response);
                
                if (exception != null) throw exception;
            }

            // With an If-None-Match match and no body, the deserialized entry may be empty, while
            // the status still reports what happened.
            return new ApiResponse<RalvoBexStudentGradebookEntry>((int)localVarStatusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentGradebookEntry) Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentGradebookEntry)));
            
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the &#39;Get By Id&#39; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique id for the entity.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer when the data has not changed. (optional)</param>
        /// <returns>Task of RalvoBexStudentGradebookEntry</returns>
        public async System.Threading.Tasks.Task<RalvoBexStudentGradebookEntry> GetStudentGradebookEntriesByIdAsync (string id, string ifNoneMatch = null)
        {
             // Only the data is returned, so the ETag is lost here as well.
             ApiResponse<RalvoBexStudentGradebookEntry> localVarResponse = await GetStudentGradebookEntriesByIdAsyncWithHttpInfo(id, ifNoneMatch);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the &#39;Get By Id&#39; pattern).
        /// The ETag header value of this result.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique id for the entity.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer when the data has not changed. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexStudentGradebookEntry)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentGradebookEntry>> GetStudentGradebookEntriesByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentGradebookEntriesApi->GetStudentGradebookEntriesById");

            var path_ = "/ralvobex/studentGradebookEntries/{id}";
    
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
            String localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Same conditional-request header as the sync by-id call.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
    

            

            // authentication (oauth2) required
            
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                 headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            HttpStatusCode localVarStatusCode = response.StatusCode;
            
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentGradebookEntriesById", response);
                
                if (exception != null) throw exception;
            }
            // This mirrors the sync by-id return.
            return new ApiResponse<RalvoBexStudentGradebookEntry>((int)localVarStatusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentGradebookEntry) Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentGradebookEntry)));
            
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentGradebookEntry">The JSON representation of the \&quot;studentGradebookEntry\&quot; resource to be created or updated.</param>
        /// <returns></returns>
        public void PostStudentGradebookEntry (RalvoBexStudentGradebookEntry studentGradebookEntry)
        {
             // Whether the entry is created or updated is decided by the server from its key
             // values. No id is sent.
             PostStudentGradebookEntryWithHttpInfo(studentGradebookEntry);
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentGradebookEntry">The JSON representation of the \&quot;studentGradebookEntry\&quot; resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PostStudentGradebookEntryWithHttpInfo (RalvoBexStudentGradebookEntry studentGradebookEntry)
        {
            // verify the required parameter 'studentGradebookEntry' is set
            if (studentGradebookEntry == null)
                throw new ApiException(400, "Missing required parameter 'studentGradebookEntry' when calling StudentGradebookEntriesApi->PostStudentGradebookEntry");

            var path_ = "/ralvobex/studentGradebookEntries";
    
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
            String localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            
            // The model is serialized to JSON before the request is made, so the body reflects the
            // object as it is at this point.
            if (studentGradebookEntry != null && studentGradebookEntry.GetType() != typeof(byte[]))
                {
                    postBody = Configuration.ApiClient.Serialize(studentGradebookEntry); // http body (model) parameter
                }
                else
                {
                    postBody = studentGradebookEntry; // byte array
                }

            // authentication (oauth2) required
            
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                 headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path_,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            HttpStatusCode localVarStatusCode = response.StatusCode;
            
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostStudentGradebookEntry", response);
                
                if (exception != null) throw exception;
            }

            // No body is read back, so the result carries only status and headers.
            return new ApiResponse<Object>((int)localVarStatusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentGradebookEntry">The JSON representation of the \&quot;studentGradebookEntry\&quot; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostStudentGradebookEntryAsync (RalvoBexStudentGradebookEntry studentGradebookEntry)
        {
             // The async post mirrors the sync one. Keep the hook name "PostStudentGradebookEntry"
             // the same in both.
             await PostStudentGradebookEntryAsyncWithHttpInfo(studentGradebookEntry);

        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentGradebookEntry">The JSON representation of the \&quot;studentGradebookEntry\&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentGradebookEntryAsyncWithHttpInfo (RalvoBexStudentGradebookEntry studentGradebookEntry)
        {
            // verify the required parameter 'studentGradebookEntry' is set
            if (studentGradebookEntry == null)
                throw new ApiException(400, "Missing required parameter 'studentGradebookEntry' when calling StudentGradebookEntriesApi->PostStudentGradebookEntry");

            var path_ = "/ralvobex/studentGradebookEntries";
    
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
            String localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            
            // Serialization happens before the await, so changes the caller makes to the object
            // after the call starts are not sent.
            if (studentGradebookEntry != null && studentGradebookEntry.GetType() != typeof(byte[]))
                {
                    postBody = Configuration.ApiClient.Serialize(studentGradebookEntry); // http body (model) parameter
                }
                else
                {
                    postBody = studentGradebookEntry; // byte array
                }

            // authentication (oauth2) required
            
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                 headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            HttpStatusCode localVarStatusCode = response.StatusCode;
            
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostStudentGradebookEntry", response);
                
                if (exception != null) throw exception;
            }
            return new ApiResponse<Object>((int)localVarStatusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique id for the entity.</param>
        /// <param name="studentGradebookEntry">The JSON representation of the \&quot;studentGradebookEntry\&quot; resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns></returns>
        public void PutStudentGradebookEntry (string id, RalvoBexStudentGradebookEntry studentGradebookEntry, string ifMatch = null)
        {
             // The id travels in the path and the entry in the body. Both are required.
             PutStudentGradebookEntryWithHttpInfo(id, studentGradebookEntry, ifMatch);
        }

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique id for the entity.</param>
        /// <param name="studentGradebookEntry">The JSON representation of the \&quot;studentGradebookEntry\&quot; resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PutStudentGradebookEntryWithHttpInfo (string id, RalvoBexStudentGradebookEntry studentGradebookEntry, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentGradebookEntriesApi->PutStudentGradebookEntry");
            // verify the required parameter 'studentGradebookEntry' is set
            if (studentGradebookEntry == null)
                throw new ApiException(400, "Missing required parameter 'studentGradebookEntry' when calling StudentGradebookEntriesApi->PutStudentGradebookEntry");

            var path_ = "/ralvobex/studentGradebookEntries/{id}";
    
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
            String localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // The path id chooses the resource to update, independently of any id inside the
            // serialized body.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // With If-Match, the update applies only if the entry still has that ETag. Without it,
            // the update applies regardless of the current version.
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
    

            if (studentGradebookEntry != null && studentGradebookEntry.GetType() != typeof(byte[]))
                {
                    // The body is the full serialized entry sent with PUT, not a partial change.
                    postBody = Configuration.ApiClient.Serialize(studentGradebookEntry); // http body (model) parameter
                }
                else
                {
                    postBody = studentGradebookEntry; // byte array
                }

            // authentication (oauth2) required
            
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                 headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path_,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            HttpStatusCode localVarStatusCode = response.StatusCode;
            
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutStudentGradebookEntry", response);
                
                if (exception != null) throw exception;
            }

            // As with post, the response body is not read.
            return new ApiResponse<Object>((int)localVarStatusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique id for the entity.</param>
        /// <param name="studentGradebookEntry">The JSON representation of the \&quot;studentGradebookEntry\&quot; resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutStudentGradebookEntryAsync (string id, RalvoBexStudentGradebookEntry studentGradebookEntry, string ifMatch = null)
        {
             // The async put mirrors the sync one step for step.
             await PutStudentGradebookEntryAsyncWithHttpInfo(id, studentGradebookEntry, ifMatch);

        }

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A unique id for the entity.</param>
        /// <param name="studentGradebookEntry">The JSON representation of the \&quot;studentGradebookEntry\&quot; resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentGradebookEntryAsyncWithHttpInfo (string id, RalvoBexStudentGradebookEntry studentGradebookEntry, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentGradebookEntriesApi->PutStudentGradebookEntry");
            // verify the required parameter 'studentGradebookEntry' is set
            if (studentGradebookEntry == null)
                throw new ApiException(400, "Missing required parameter 'studentGradebookEntry' when calling StudentGradebookEntriesApi->PutStudentGradebookEntry");

            var path_ = "/ralvobex/studentGradebookEntries/{id}";
    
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
            String localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // The id is required, so this always fills the {id} placeholder, as in the sync put.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // This is the same optional version check as the sync put.
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
    

            if (studentGradebookEntry != null && studentGradebookEntry.GetType() != typeof(byte[]))
                {
                    // Serialization happens before the await, as in the async post.
                    postBody = Configuration.ApiClient.Serialize(studentGradebookEntry); // http body (model) parameter
                }
                else
                {
                    postBody = studentGradebookEntry; // byte array
                }

            // authentication (oauth2) required
            
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                 headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            HttpStatusCode localVarStatusCode = response.StatusCode;
            
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutStudentGradebookEntry", response);
                
                if (exception != null) throw exception;
            }
            // This mirrors the sync put return.
            return new ApiResponse<Object>((int)localVarStatusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

    }
}
