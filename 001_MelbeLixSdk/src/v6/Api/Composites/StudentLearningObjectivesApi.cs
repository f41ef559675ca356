/*
 * Wraps the HTTP operations under /ralvobex/studentLearningObjectives. Each operation has four
 * methods: sync and async forms that return only the payload (or nothing), and WithHttpInfo forms
 * that also return the status code and response headers. Every WithHttpInfo method takes the same
 * path. It checks required arguments and copies the configuration's default headers. It then adds
 * Accept, optional headers, path or query values, a request body and a bearer token, and sends the
 * request through Configuration.ApiClient. The response goes to ExceptionFactory before the body
 * is deserialized. Instances built with a null configuration share Client.Configuration.Default,
 * so header and token changes made through one of them reach the others.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class StudentLearningObjectivesApi : IStudentLearningObjectivesApi, IApiAccessor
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
            // Reads the address from the RestClient inside the configuration's ApiClient, which is
            // the ApiClient object every request method here calls. It is not read from a stored
            // string. SetBasePath above leaves this value untouched, so moving to another address
            // means changing Configuration or its ApiClient instead.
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
                // Invoking a multicast delegate that returns a value yields only the last
                // handler's result, so a factory combined with += could silently drop another
                // handler's exception; the getter refuses that case. The setter accepts any
                // delegate, and each request method reads this property only after the response
                // has arrived. So a combined factory makes every call send its request first and
                // then throw InvalidOperationException.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1) 
                { 
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported."); 
                } 
                // May return null if a caller assigned null; every request method tests for null
                // before invoking the factory.
                return _exceptionFactory; 
            }
            // Any delegate is accepted here, including null. With null, the request methods skip
            // the error check entirely and deserialize whatever body arrived, whatever its status
            // code.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Starts as a factory that returns null for every response, which means no exception is
        /// raised. Both constructors below overwrite it with
        /// Client.Configuration.DefaultExceptionFactory before any request method can read it.
        /// </summary>
        private Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="StudentLearningObjectivesApi"/> class
        /// </summary>
        public StudentLearningObjectivesApi(String basePath)
        {
            // Builds a fresh Configuration object for this instance instead of using
            // Client.Configuration.Default. Only BasePath is set here, and every other setting
            // keeps whatever value a new Configuration starts with.
            this.Configuration = new Configuration { BasePath = basePath };

            // Assigned through the property, not the field. The getter's multicast check runs only
            // on reads, so this assignment itself cannot throw.
            ExceptionFactory = Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StudentLearningObjectivesApi"/>
        /// class using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        public StudentLearningObjectivesApi(Configuration configuration = null)
        {
            // A null argument, which includes calling with no argument at all, binds this instance
            // to the shared Client.Configuration.Default object by reference. Default headers or
            // an AccessToken set through this instance's Configuration are then seen by every
            // other API object built the same way.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = Client.Configuration.Default;
            else
                this.Configuration = configuration;

            // Same factory as the other constructor, so responses are checked the same way
            // whichever constructor was used, until a caller replaces ExceptionFactory.
            ExceptionFactory = Client.Configuration.DefaultExceptionFactory;
        }

        /// <returns>Dictionary of HTTP header</returns>
        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // Wraps the configuration's header dictionary rather than copying it. Later changes
            // made through Configuration therefore show up in the returned view, while writes
            // through the view itself throw NotSupportedException.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        [Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            // Writes into the configuration's default headers, which each request method copies at
            // the start of every call. On an instance bound to the shared default configuration,
            // the new header reaches all API objects sharing it.
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        public void DeleteStudentLearningObjectiveById (string id, string ifMatch = null)
        {
             // Discards the ApiResponse, so the status code and headers are lost. Exceptions from
             // argument validation, from the request or from ExceptionFactory still reach the
             // caller.
             DeleteStudentLearningObjectiveByIdWithHttpInfo(id, ifMatch);
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public MelbeLix.Sdk.Client.ApiResponse<Object> DeleteStudentLearningObjectiveByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentLearningObjectivesApi->DeleteStudentLearningObjectiveById");

            // The {id} placeholder is paired by name with the "id" key added to pathParams below.
            // Renaming one without the other breaks that pairing.
            var path_ = "/ralvobex/studentLearningObjectives/{id}";
            
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copies the default headers into a new dictionary for this call only, so the Accept,
            // If-Match and Authorization entries added below never leak back into
            // Configuration.DefaultHeader. The copy is taken at call time, so default headers
            // added later apply to later calls.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // Only application/json is offered. The choice returned by SelectHeaderContentType is
            // passed to CallApi even though this DELETE carries no body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            // Accept is added with Add, not the indexer. If the copied default headers already
            // hold a key spelled exactly "Accept", this line throws ArgumentException before any
            // request goes out. A null selection leaves Accept out.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // A null id was rejected at the top of the method, so this branch always runs and the
            // record id always passes through ParameterToString before it reaches the URL.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only when supplied. Like Accept it uses Add, so a default header
            // with exactly the same name causes ArgumentException. The value is passed as given,
            // with no quoting added here.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            
            // The token is added only when it is neither null nor empty, in the form "Bearer
            // <token>". The indexer is used here, so an Authorization entry copied from the
            // default headers is replaced rather than raising a duplicate-key error.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Captured before the factory check so it is ready for the returned ApiResponse. The
            // cast gives the numeric HTTP code; for example, HttpStatusCode.NoContent becomes 204.
            int statusCode = (int) response.StatusCode;
            
            // The factory sees every response, successful or not, and decides alone whether it
            // counts as a failure; this method applies no status test of its own. With a null
            // factory, any status, including an error, returns normally.
            if (ExceptionFactory != null)
            {
                // The exception is thrown as returned, so the caller receives whatever type the
                // factory builds, not necessarily ApiException.
                Exception exception = ExceptionFactory("DeleteStudentLearningObjectiveById", response);
                if (exception != null) throw exception;
            }

            
            // Data is always null for this operation, so only the status code and headers carry
            // information. Header names become dictionary keys, so two response headers with
            // exactly the same name make ToDictionary throw ArgumentException.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteStudentLearningObjectiveByIdAsync (string id, string ifMatch = null)
        {
             // Awaits the WithHttpInfo variant and drops its result. Because both methods are
             // async, a null id does not throw at the call itself; the ApiException faults the
             // returned Task and surfaces when it is awaited.
             await DeleteStudentLearningObjectiveByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> DeleteStudentLearningObjectiveByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentLearningObjectivesApi->DeleteStudentLearningObjectiveById");

            // Builds the same request as the synchronous delete; only the transport differs,
            // awaiting CallApiAsync. Any change to headers, path or validation has to be made in
            // both methods to keep them in step.
            var path_ = "/ralvobex/studentLearningObjectives/{id}";
            
            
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
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Read once the await completes. From here on, the async method runs the same factory
            // check and builds the same result as its sync counterpart.
            int statusCode = (int) response.StatusCode;
            
            if (ExceptionFactory != null)
            {
                // The async variant passes the same operation name as the sync one, so a factory
                // cannot tell the two apart from this string.
                Exception exception = ExceptionFactory("DeleteStudentLearningObjectiveById", response);
                if (exception != null) throw exception;
            }

            
            // As in the sync form, Data is null; for a delete, only the status code and headers
            // are returned.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexStudentLearningObjectiveDelete&gt;</returns>
        public List<TrackedChangesRalvoBexStudentLearningObjectiveDelete> DeletesStudentLearningObjectives (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Returns only the deserialized list. The status code and response headers are
             // dropped, so callers that need them use the WithHttpInfo form.
             MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentLearningObjectiveDelete>> localVarResponse = DeletesStudentLearningObjectivesWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStudentLearningObjectiveDelete&gt;</returns>
        public MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentLearningObjectiveDelete>> DeletesStudentLearningObjectivesWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // A fixed path with no placeholder, so pathParams stays empty for this operation and
            // every filter travels as a query pair or a header.
            var path_ = "/ralvobex/studentLearningObjectives/deletes";
            
            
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

            // Each optional filter is appended only when non-null, in this fixed order. For offset
            // = 100 and limit = 25 with the rest left null, the query holds just an offset pair
            // followed by a limit pair. Nothing here checks ranges, so a negative offset or a zero
            // limit is sent as given.
            if (offset != null) {queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); } // query parameter
            if (limit != null) {queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); } // query parameter
            if (minChangeVersion != null) {queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); } // query parameter
            // minChangeVersion and maxChangeVersion are added independently; nothing here checks
            // that the minimum does not exceed the maximum.
            if (maxChangeVersion != null) {queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); } // query parameter
            // The test is for null, not for true, so totalCount = false still adds a totalCount
            // pair. In the same way, offset = 0 or limit = 0 on the lines above are sent.
            if (totalCount != null) {queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); } // query parameter
            // The snapshot identifier travels in a Snapshot-Identifier header, not in the query
            // string. Because it uses Add, a default header with that exact name throws
            // ArgumentException.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            
            // The token is read from Configuration on every call, so a token replaced on a shared
            // configuration is used by the next request without rebuilding this object.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;
            
            if (ExceptionFactory != null)
            {
                // The factory receives this operation name and the raw response before anything is
                // deserialized. A failure it reports therefore stops the body from being parsed at
                // all.
                Exception exception = ExceptionFactory("DeletesStudentLearningObjectives", response);
                if (exception != null) throw exception;
            }

            
            // Deserialize is asked for a list of delete records, and its result is cast to that
            // list type and stored as Data. This happens only after the factory has let the
            // response through.
            return new MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentLearningObjectiveDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentLearningObjectiveDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentLearningObjectiveDelete>)));
            
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStudentLearningObjectiveDelete&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentLearningObjectiveDelete>> DeletesStudentLearningObjectivesAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Unwraps Data after awaiting. An ApiException or factory exception raised by the
             // inner call is rethrown here when the Task is awaited.
             ApiResponse<List<TrackedChangesRalvoBexStudentLearningObjectiveDelete>> localVarResponse = await DeletesStudentLearningObjectivesAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStudentLearningObjectiveDelete&gt;)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentLearningObjectiveDelete>>> DeletesStudentLearningObjectivesAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // Shares the path and parameter handling of the sync deletes method, so a filter added
            // to one has to be added to the other.
            var path_ = "/ralvobex/studentLearningObjectives/deletes";
            
            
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

            // Same null-only filtering and order as the sync version. For example,
            // minChangeVersion = 10 and maxChangeVersion = 20 with nothing else set add exactly
            // those two pairs, min first.
            if (offset != null) {queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); } // query parameter
            if (limit != null) {queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); } // query parameter
            if (minChangeVersion != null) {queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); } // query parameter
            if (maxChangeVersion != null) {queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); } // query parameter
            if (totalCount != null) {queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); } // query parameter
            // A header rather than a query pair, as in the sync method, and subject to the same
            // duplicate-name ArgumentException from Add.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same operation name as the sync variant, so the factory treats both paths
                // identically.
                Exception exception = ExceptionFactory("DeletesStudentLearningObjectives", response);
                if (exception != null) throw exception;
            }

            
            // Data is the deserialized list. If Deserialize returns null, the cast passes null
            // through and Data is null.
            return new MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentLearningObjectiveDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentLearningObjectiveDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentLearningObjectiveDelete>)));
            
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="gradingPeriodDescriptor"> (optional)</param>
        /// <param name="gradingPeriodSequence"> (optional)</param>
        /// <param name="gradingPeriodSchoolId"> (optional)</param>
        /// <param name="gradingPeriodSchoolYear"> (optional)</param>
        /// <param name="learningObjectiveId"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="competencyLevelDescriptor"> (optional)</param>
        /// <param name="diagnosticStatement"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>List&lt;RalvoBexStudentLearningObjective&gt;</returns>
        public List<RalvoBexStudentLearningObjective> GetStudentLearningObjectives (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string gradingPeriodDescriptor = null, int? gradingPeriodSequence = null, int? gradingPeriodSchoolId = null, int? gradingPeriodSchoolYear = null, string learningObjectiveId = null, string _namespace = null, string studentUniqueId = null, string competencyLevelDescriptor = null, string diagnosticStatement = null, string id = null, string snapshotIdentifier = null)
        {
             // Forwards all sixteen optional filters by position, so the argument order here must
             // match the WithHttpInfo signature exactly. Several of them share the type string, so
             // a swapped pair would still compile.
             MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexStudentLearningObjective>> localVarResponse = GetStudentLearningObjectivesWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, gradingPeriodDescriptor, gradingPeriodSequence, gradingPeriodSchoolId, gradingPeriodSchoolYear, learningObjectiveId, _namespace, studentUniqueId, competencyLevelDescriptor, diagnosticStatement, id, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="gradingPeriodDescriptor"> (optional)</param>
        /// <param name="gradingPeriodSequence"> (optional)</param>
        /// <param name="gradingPeriodSchoolId"> (optional)</param>
        /// <param name="gradingPeriodSchoolYear"> (optional)</param>
        /// <param name="learningObjectiveId"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="competencyLevelDescriptor"> (optional)</param>
        /// <param name="diagnosticStatement"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexStudentLearningObjective&gt;</returns>
        public MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexStudentLearningObjective>> GetStudentLearningObjectivesWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string gradingPeriodDescriptor = null, int? gradingPeriodSequence = null, int? gradingPeriodSchoolId = null, int? gradingPeriodSchoolYear = null, string learningObjectiveId = null, string _namespace = null, string studentUniqueId = null, string competencyLevelDescriptor = null, string diagnosticStatement = null, string id = null, string snapshotIdentifier = null)
        {

            // The collection path has no {id}. Here an id, when given, is a query filter, unlike
            // the ById operation where it is a path segment.
            var path_ = "/ralvobex/studentLearningObjectives";
            
            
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

            // Each filter is included only when non-null, and the query keeps the order of these
            // lines. For example, gradingPeriodSequence = 2 plus studentUniqueId set gives a
            // gradingPeriodSequence pair first and a studentUniqueId pair second, even if the
            // caller thinks of them the other way round.
            if (offset != null) {queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); } // query parameter
            if (limit != null) {queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); } // query parameter
            if (minChangeVersion != null) {queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); } // query parameter
            if (maxChangeVersion != null) {queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); } // query parameter
            if (totalCount != null) {queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); } // query parameter
            if (gradingPeriodDescriptor != null) {queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "gradingPeriodDescriptor", gradingPeriodDescriptor)); } // query parameter
            if (gradingPeriodSequence != null) {queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "gradingPeriodSequence", gradingPeriodSequence)); } // query parameter
            if (gradingPeriodSchoolId != null) {queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "gradingPeriodSchoolId", gradingPeriodSchoolId)); } // query parameter
            if (gradingPeriodSchoolYear != null) {queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "gradingPeriodSchoolYear", gradingPeriodSchoolYear)); } // query parameter
            if (learningObjectiveId != null) {queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "learningObjectiveId", learningObjectiveId)); } // query parameter
            // The C# parameter is named _namespace because namespace is a reserved word; the query
            // key actually sent is plain "namespace".
            if (_namespace != null) {queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); } // query parameter
            if (studentUniqueId != null) {queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); } // query parameter
            if (competencyLevelDescriptor != null) {queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "competencyLevelDescriptor", competencyLevelDescriptor)); } // query parameter
            if (diagnosticStatement != null) {queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "diagnosticStatement", diagnosticStatement)); } // query parameter
            // id is optional here and is sent as a query pair. A null id just omits it, unlike the
            // ById methods, which reject null with ApiException(400).
            if (id != null) {queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); } // query parameter
            // Snapshot-Identifier is the only header parameter of this query, and it is added only
            // when non-null.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            
            // An empty AccessToken is treated like null: no Authorization header is added, and
            // whatever the copied default headers hold is sent unchanged.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;
            
            if (ExceptionFactory != null)
            {
                // Passes GetStudentLearningObjectives as the operation name for both this method
                // and its async counterpart.
                Exception exception = ExceptionFactory("GetStudentLearningObjectives", response);
                if (exception != null) throw exception;
            }

            
            // The body is deserialized into a list of student learning objective records and
            // becomes Data. Headers are flattened into a name-to-string dictionary by calling
            // ToString on each value.
            return new MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexStudentLearningObjective>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentLearningObjective>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentLearningObjective>)));
            
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="gradingPeriodDescriptor"> (optional)</param>
        /// <param name="gradingPeriodSequence"> (optional)</param>
        /// <param name="gradingPeriodSchoolId"> (optional)</param>
        /// <param name="gradingPeriodSchoolYear"> (optional)</param>
        /// <param name="learningObjectiveId"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="competencyLevelDescriptor"> (optional)</param>
        /// <param name="diagnosticStatement"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexStudentLearningObjective&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexStudentLearningObjective>> GetStudentLearningObjectivesAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string gradingPeriodDescriptor = null, int? gradingPeriodSequence = null, int? gradingPeriodSchoolId = null, int? gradingPeriodSchoolYear = null, string learningObjectiveId = null, string _namespace = null, string studentUniqueId = null, string competencyLevelDescriptor = null, string diagnosticStatement = null, string id = null, string snapshotIdentifier = null)
        {
             // Passes the sixteen filters in the same order as the sync wrapper. The Task
             // completes with Data, or faults with the exception raised by the inner call.
             ApiResponse<List<RalvoBexStudentLearningObjective>> localVarResponse = await GetStudentLearningObjectivesAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, gradingPeriodDescriptor, gradingPeriodSequence, gradingPeriodSchoolId, gradingPeriodSchoolYear, learningObjectiveId, _namespace, studentUniqueId, competencyLevelDescriptor, diagnosticStatement, id, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="gradingPeriodDescriptor"> (optional)</param>
        /// <param name="gradingPeriodSequence"> (optional)</param>
        /// <param name="gradingPeriodSchoolId"> (optional)</param>
        /// <param name="gradingPeriodSchoolYear"> (optional)</param>
        /// <param name="learningObjectiveId"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="competencyLevelDescriptor"> (optional)</param>
        /// <param name="diagnosticStatement"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexStudentLearningObjective&gt;)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexStudentLearningObjective>>> GetStudentLearningObjectivesAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string gradingPeriodDescriptor = null, int? gradingPeriodSequence = null, int? gradingPeriodSchoolId = null, int? gradingPeriodSchoolYear = null, string learningObjectiveId = null, string _namespace = null, string studentUniqueId = null, string competencyLevelDescriptor = null, string diagnosticStatement = null, string id = null, string snapshotIdentifier = null)
        {

            // Mirrors the sync collection query; the only difference is the awaited CallApiAsync,
            // so both must be edited together.
            var path_ = "/ralvobex/studentLearningObjectives";
            
            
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

            // Null-only filtering as in the sync method, so totalCount = false or offset = 0 are
            // still sent.
            if (offset != null) {queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); } // query parameter
            if (limit != null) {queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); } // query parameter
            if (minChangeVersion != null) {queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); } // query parameter
            if (maxChangeVersion != null) {queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); } // query parameter
            if (totalCount != null) {queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); } // query parameter
            if (gradingPeriodDescriptor != null) {queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "gradingPeriodDescriptor", gradingPeriodDescriptor)); } // query parameter
            if (gradingPeriodSequence != null) {queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "gradingPeriodSequence", gradingPeriodSequence)); } // query parameter
            if (gradingPeriodSchoolId != null) {queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "gradingPeriodSchoolId", gradingPeriodSchoolId)); } // query parameter
            if (gradingPeriodSchoolYear != null) {queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "gradingPeriodSchoolYear", gradingPeriodSchoolYear)); } // query parameter
            if (learningObjectiveId != null) {queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "learningObjectiveId", learningObjectiveId)); } // query parameter
            // Sent under the key "namespace", matching the sync method.
            if (_namespace != null) {queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); } // query parameter
            if (studentUniqueId != null) {queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); } // query parameter
            if (competencyLevelDescriptor != null) {queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "competencyLevelDescriptor", competencyLevelDescriptor)); } // query parameter
            if (diagnosticStatement != null) {queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "diagnosticStatement", diagnosticStatement)); } // query parameter
            // An optional query filter here as well; a null id is simply left out.
            if (id != null) {queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); } // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The same operation name as the sync query reaches the factory.
                Exception exception = ExceptionFactory("GetStudentLearningObjectives", response);
                if (exception != null) throw exception;
            }

            
            // Deserialized the same way as the sync result; a null from Deserialize leaves Data
            // null.
            return new MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexStudentLearningObjective>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentLearningObjective>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentLearningObjective>)));
            
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>RalvoBexStudentLearningObjective</returns>
        public RalvoBexStudentLearningObjective GetStudentLearningObjectivesById (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // Returns a single deserialized record; status code and headers, including any entity
             // tag the server sends, are dropped.
             MelbeLix.Sdk.Client.ApiResponse<RalvoBexStudentLearningObjective> localVarResponse = GetStudentLearningObjectivesByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of RalvoBexStudentLearningObjective</returns>
        public MelbeLix.Sdk.Client.ApiResponse<RalvoBexStudentLearningObjective> GetStudentLearningObjectivesByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentLearningObjectivesApi->GetStudentLearningObjectivesById");

            // Same {id} template as the delete and put operations; here the placeholder names the
            // one record to fetch.
            var path_ = "/ralvobex/studentLearningObjectives/{id}";
            
            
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

            // Never null at this point because of the earlier check, so the record id is always
            // placed in the path after formatting by ParameterToString.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match is sent only when a value is supplied. Whatever the server answers,
            // this method deserializes any body the factory lets through.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Snapshot-Identifier joins the headers here too. Both header additions use Add, so
            // either name already present in the default headers throws ArgumentException.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;
            
            if (ExceptionFactory != null)
            {
                // The operation name the factory receives for this lookup, shared with the async
                // variant.
                Exception exception = ExceptionFactory("GetStudentLearningObjectivesById", response);
                if (exception != null) throw exception;
            }

            
            // Deserialized as a single object, not a list, unlike the collection query on the same
            // base path.
            return new MelbeLix.Sdk.Client.ApiResponse<RalvoBexStudentLearningObjective>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentLearningObjective) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentLearningObjective)));
            
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of RalvoBexStudentLearningObjective</returns>
        public async System.Threading.Tasks.Task<RalvoBexStudentLearningObjective> GetStudentLearningObjectivesByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // Awaits the by-id fetch and returns only the record. A null id faults the returned
             // Task with ApiException(400) instead of throwing at the call.
             ApiResponse<RalvoBexStudentLearningObjective> localVarResponse = await GetStudentLearningObjectivesByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexStudentLearningObjective)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<RalvoBexStudentLearningObjective>> GetStudentLearningObjectivesByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentLearningObjectivesApi->GetStudentLearningObjectivesById");

            // Async copy of the by-id fetch, so header names and the path have to stay in step
            // with the sync method.
            var path_ = "/ralvobex/studentLearningObjectives/{id}";
            
            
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
            // Same conditional If-None-Match and Snapshot-Identifier headers as the sync version,
            // each added only when its argument is non-null.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Factory check with the same name as the sync lookup; any exception it returns is
                // thrown before deserialization.
                Exception exception = ExceptionFactory("GetStudentLearningObjectivesById", response);
                if (exception != null) throw exception;
            }

            
            // A single record becomes Data, exactly as in the sync method.
            return new MelbeLix.Sdk.Client.ApiResponse<RalvoBexStudentLearningObjective>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentLearningObjective) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentLearningObjective)));
            
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexStudentLearningObjectiveKeyChange&gt;</returns>
        public List<TrackedChangesRalvoBexStudentLearningObjectiveKeyChange> KeyChangesStudentLearningObjectives (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Returns only the key-change list; call the WithHttpInfo form to see the status code
             // and headers.
             MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentLearningObjectiveKeyChange>> localVarResponse = KeyChangesStudentLearningObjectivesWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStudentLearningObjectiveKeyChange&gt;</returns>
        public MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentLearningObjectiveKeyChange>> KeyChangesStudentLearningObjectivesWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // Fixed keyChanges path. It takes the same six optional arguments as the deletes
            // operation and builds the request the same way, differing only in path and result
            // type.
            var path_ = "/ralvobex/studentLearningObjectives/keyChanges";
            
            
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

            // Example: offset = 0 and limit = 500 add both pairs, since 0 is not null, while a
            // totalCount left null adds nothing.
            if (offset != null) {queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); } // query parameter
            if (limit != null) {queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); } // query parameter
            if (minChangeVersion != null) {queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); } // query parameter
            if (maxChangeVersion != null) {queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); } // query parameter
            if (totalCount != null) {queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); } // query parameter
            // Header, not query pair, as in the other change-tracking operations.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;
            
            if (ExceptionFactory != null)
            {
                // The factory sees the operation name KeyChangesStudentLearningObjectives with the
                // raw response.
                Exception exception = ExceptionFactory("KeyChangesStudentLearningObjectives", response);
                if (exception != null) throw exception;
            }

            
            // Deserialized into a list of key-change records. An exception from the factory stops
            // execution before this line, so no parsing happens for a response the factory
            // rejects.
            return new MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentLearningObjectiveKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentLearningObjectiveKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentLearningObjectiveKeyChange>)));
            
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStudentLearningObjectiveKeyChange&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentLearningObjectiveKeyChange>> KeyChangesStudentLearningObjectivesAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Awaits the inner call and returns only Data; failures surface when the Task is
             // awaited.
             ApiResponse<List<TrackedChangesRalvoBexStudentLearningObjectiveKeyChange>> localVarResponse = await KeyChangesStudentLearningObjectivesAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStudentLearningObjectiveKeyChange&gt;)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentLearningObjectiveKeyChange>>> KeyChangesStudentLearningObjectivesAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // Async copy of the keyChanges request; keep its parameters in the same order as the
            // sync method.
            var path_ = "/ralvobex/studentLearningObjectives/keyChanges";
            
            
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

            // Same null-only filtering as the sync method; each non-null argument adds its pairs
            // in the order of these lines.
            if (offset != null) {queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); } // query parameter
            if (limit != null) {queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); } // query parameter
            if (minChangeVersion != null) {queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); } // query parameter
            if (maxChangeVersion != null) {queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); } // query parameter
            if (totalCount != null) {queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); } // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Read after the await; the rest of the method matches the sync version.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesStudentLearningObjectives", response);
                if (exception != null) throw exception;
            }

            
            // Same deserialization target as the sync keyChanges result.
            return new MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentLearningObjectiveKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentLearningObjectiveKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentLearningObjectiveKeyChange>)));
            
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void PostStudentLearningObjective (RalvoBexStudentLearningObjective studentLearningObjective)
        {
             // Posts the record and discards the response wrapper, so nothing about the created
             // record is returned from this method.
             PostStudentLearningObjectiveWithHttpInfo(studentLearningObjective);
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of Object(void)</returns>
        public MelbeLix.Sdk.Client.ApiResponse<Object> PostStudentLearningObjectiveWithHttpInfo (RalvoBexStudentLearningObjective studentLearningObjective)
        {
            // verify the required parameter 'studentLearningObjective' is set
            if (studentLearningObjective == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'studentLearningObjective' when calling StudentLearningObjectivesApi->PostStudentLearningObjective");

            // Same collection path as the GET query; the operation is distinguished only by
            // Method.POST below.
            var path_ = "/ralvobex/studentLearningObjectives";
            
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // Starts null and is replaced below by the serialized model. POST and PUT are the only
            // operations here that send a body.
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

            // The whole model is serialized into the request body. No path, query or extra header
            // values are added for a create, so the body alone carries the record.
            postBody = this.Configuration.ApiClient.Serialize(studentLearningObjective); // http body (model) parameter
            

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;
            
            if (ExceptionFactory != null)
            {
                // The factory receives PostStudentLearningObjective, and any exception it returns
                // is thrown after the request has already been sent.
                Exception exception = ExceptionFactory("PostStudentLearningObjective", response);
                if (exception != null) throw exception;
            }

            
            // The response body is not deserialized: Data is null, and only the status code and
            // headers are returned.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostStudentLearningObjectiveAsync (RalvoBexStudentLearningObjective studentLearningObjective)
        {
             // A null model faults the returned Task with ApiException(400) rather than throwing
             // synchronously.
             await PostStudentLearningObjectiveAsyncWithHttpInfo(studentLearningObjective);
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PostStudentLearningObjectiveAsyncWithHttpInfo (RalvoBexStudentLearningObjective studentLearningObjective)
        {
            // verify the required parameter 'studentLearningObjective' is set
            if (studentLearningObjective == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'studentLearningObjective' when calling StudentLearningObjectivesApi->PostStudentLearningObjective");

            // Async copy of the create request, differing only in the awaited CallApiAsync.
            var path_ = "/ralvobex/studentLearningObjectives";
            
            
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

            // Serialized the same way as in the sync method, before the Authorization header is
            // applied and the request is sent.
            postBody = this.Configuration.ApiClient.Serialize(studentLearningObjective); // http body (model) parameter
            

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same operation name as the sync create, so the factory cannot distinguish the
                // two.
                Exception exception = ExceptionFactory("PostStudentLearningObjective", response);
                if (exception != null) throw exception;
            }

            
            // As with the sync create, only the status code and headers are returned; Data is
            // null.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        public void PutStudentLearningObjective (string id, RalvoBexStudentLearningObjective studentLearningObjective, string ifMatch = null)
        {
             // Put needs both an id and a body. The URL is built from this id argument, and
             // nothing here compares it with any identifier held inside the model.
             PutStudentLearningObjectiveWithHttpInfo(id, studentLearningObjective, ifMatch);
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public MelbeLix.Sdk.Client.ApiResponse<Object> PutStudentLearningObjectiveWithHttpInfo (string id, RalvoBexStudentLearningObjective studentLearningObjective, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentLearningObjectivesApi->PutStudentLearningObjective");
            // verify the required parameter 'studentLearningObjective' is set
            if (studentLearningObjective == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'studentLearningObjective' when calling StudentLearningObjectivesApi->PutStudentLearningObjective");

            // Reached only after both checks above pass. Because id is checked first, a call with
            // both arguments null reports the missing 'id'.
            var path_ = "/ralvobex/studentLearningObjectives/{id}";
            
            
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

            // Always added, since null was rejected earlier; this id fills the {id} placeholder of
            // the path.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Optional If-Match header, added with Add, so a default header of the same exact name
            // throws ArgumentException.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The full model becomes the PUT body after the path and header values have been set;
            // the order among these three lines does not affect the request.
            postBody = this.Configuration.ApiClient.Serialize(studentLearningObjective); // http body (model) parameter
            
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;
            
            if (ExceptionFactory != null)
            {
                // The factory sees PutStudentLearningObjective; with a null factory, any status
                // returns normally.
                Exception exception = ExceptionFactory("PutStudentLearningObjective", response);
                if (exception != null) throw exception;
            }

            
            // No body is read back for an update; Data is null.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutStudentLearningObjectiveAsync (string id, RalvoBexStudentLearningObjective studentLearningObjective, string ifMatch = null)
        {
             // Awaits the update and drops the wrapper. Validation failures for id or body fault
             // the returned Task.
             await PutStudentLearningObjectiveAsyncWithHttpInfo(id, studentLearningObjective, ifMatch);
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PutStudentLearningObjectiveAsyncWithHttpInfo (string id, RalvoBexStudentLearningObjective studentLearningObjective, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentLearningObjectivesApi->PutStudentLearningObjective");
            // verify the required parameter 'studentLearningObjective' is set
            if (studentLearningObjective == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'studentLearningObjective' when calling StudentLearningObjectivesApi->PutStudentLearningObjective");

            // Async copy of the update, with the same id-then-body validation order as the sync
            // method.
            var path_ = "/ralvobex/studentLearningObjectives/{id}";
            
            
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

            // Same path value and conditional If-Match header as the sync update.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // Serialized exactly as in the sync update and sent with Method.PUT.
            postBody = this.Configuration.ApiClient.Serialize(studentLearningObjective); // http body (model) parameter
            
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same operation name as the sync update reaches the factory after the awaited
                // call.
                Exception exception = ExceptionFactory("PutStudentLearningObjective", response);
                if (exception != null) throw exception;
            }

            
            // Returns the status code and a header dictionary, with null Data, matching the sync
            // update.
            return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

    }
}
