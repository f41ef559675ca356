namespace MelbeLix.Sdk.v3.Api.Resources
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using RestSharp;
    using MelbeLix.Sdk.Client;
    using System.Threading.Tasks;
    using MelbeLix.Sdk.v3.Models.Resources;
    
    /// <summary>
    /// Client for the student programme attendance event resource. Every operation comes in four
    /// forms: a synchronous call that returns only the data, a synchronous WithHttpInfo call that
    /// also returns the status code and headers, and async versions of both. Each request is built
    /// from the shared Configuration at call time, so changes to the token or default headers apply
    /// to the next call, not to calls already running.
    /// </summary>
    public class StudentProgramAttendanceEventsApi : IStudentProgramAttendanceEventsApi, MelbeLix.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// Starts as a factory that returns null, meaning "no exception". Both constructors replace
        /// it with Configuration.DefaultExceptionFactory, so this initial value only applies if
        /// that assignment is skipped.
        /// </summary>
        private MelbeLix.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Builds a private Configuration from basePath alone. Unlike the other constructor, this
        /// instance does not share token or header settings with Configuration.Default.
        /// </summary>
        public StudentProgramAttendanceEventsApi(string basePath)
        {
            // A new Configuration per instance, so setting AccessToken or default headers here
            // affects only this API object.
            this.Configuration = new MelbeLix.Sdk.Client.Configuration() { BasePath = basePath };

            ExceptionFactory = MelbeLix.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// A null configuration means the process-wide Configuration.Default is used. Any change to
        /// that shared object, such as its token or default headers, is seen by every API object
        /// built this way.
        /// </summary>
        public StudentProgramAttendanceEventsApi(MelbeLix.Sdk.Client.Configuration configuration = null)
        {
            // The default is shared, not copied, so two instances built without arguments send the
            // same token and headers.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = MelbeLix.Sdk.Client.Configuration.Default;
            else
                this.Configuration = configuration;

            // Set after Configuration so the factory is in place before any request can run.
            ExceptionFactory = MelbeLix.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Reads the address from the RestSharp client inside ApiClient, so it reflects the client
        /// actually used for requests rather than a separately stored string.
        /// </summary>
        public String GetBasePath()
        {
            // BaseUrl is a Uri, and ToString gives its normalised text form.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        [System.Obsolete("SetBasePath is deprecated, please do 'Configuration.ApiClient = new ApiClient(\"http://new-path\")' instead.")]
        public void SetBasePath(String basePath)
        {
            // do nothing
        }

        /// <summary>
        /// Read on every call when building a request, so it must not be null once a request method
        /// runs; every method dereferences it without a check.
        /// </summary>
        public MelbeLix.Sdk.Client.Configuration Configuration { get; set; }

        /// <summary>
        /// Called after every response with the operation name and the raw response. A non-null
        /// return value is thrown; null lets the method continue and return the result.
        /// </summary>
        public MelbeLix.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get {
                // Only a single-target delegate is allowed. Invoking a delegate combined from
                // several would run all of them but return only the last one's result, so an
                // exception chosen by an earlier one would be silently lost. The check runs on
                // every read, so each request method throws InvalidOperationException before using
                // a combined factory.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    // Thrown from the getter, so it surfaces at the request's error check, after
                    // the HTTP call has already been made.
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            // No check on set. Null is accepted and turns off exception mapping in every method,
            // which then return whatever status came back.
            set { _exceptionFactory = value; }
        }

        [System.Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public System.Collections.Generic.IDictionary<String, String> DefaultHeader()
        {
            // Wraps the live dictionary rather than a snapshot, so later AddDefaultHeader calls
            // show through this view, but callers cannot change it.
            return new System.Collections.ObjectModel.ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        [System.Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            // Stores the header in Configuration, so it is sent by every API object sharing that
            // Configuration, not just this one.
            this.Configuration.AddDefaultHeader(key, value);
        }
        
        /// <summary>
        /// Discards the response. Failures only surface as exceptions from ExceptionFactory.
        /// </summary>
        public void DeleteStudentProgramAttendanceEventById (string id, string ifMatch = null)
        {
             // The status code and headers returned here are dropped.
             DeleteStudentProgramAttendanceEventByIdWithHttpInfo(id, ifMatch);
        }
        
        /// <summary>
        /// Sends DELETE to the resource with the given id. ifMatch, when given, goes out as the
        /// If-Match header so the server can refuse the delete if the stored version has changed.
        /// </summary>
        public MelbeLix.Sdk.Client.ApiResponse<Object> DeleteStudentProgramAttendanceEventByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentProgramAttendanceEventsApi->DeleteStudentProgramAttendanceEventById");
    
            // {id} is a template slot filled from pathParams under the key "id". The key must
            // match the placeholder text exactly.
            var path = "/ralvobex/studentProgramAttendanceEvents/{id}";
    
            // path parameters
            var pathParams = new System.Collections.Generic.Dictionary<String, String>();           

            // query params
            var queryParams = new System.Collections.Generic.List<KeyValuePair<String, String>>();
            // header params
            var headerParams = new System.Collections.Generic.Dictionary<String, String>(this.Configuration.DefaultHeader);
            // form params
            var formParams = new System.Collections.Generic.Dictionary<String, String>();
            // file params
            var fileParams = new System.Collections.Generic.Dictionary<String, FileParameter>();
            // DELETE sends no body, so it stays null. The Content-Type below is still passed to
            // CallApi.
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"            };
            // The ApiClient picks one type from the list. With only "application/json" offered,
            // that choice is fixed.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            // A null result means no Accept header is added, and the defaults copied above decide
            // it.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
                                            // id is already known to be non-null here, so the
                                            // guard always passes. ParameterToString turns it into
                                            // the text placed in the path.
                                            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
             // Absent when ifMatch is null, so the delete is unconditional.
             if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // A null or empty token adds nothing, so any Authorization entry copied from the
            // default headers is left in place. A non-empty token uses the indexer and overwrites
            // such an entry instead of throwing on the duplicate key.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) {
                // For example, a token of "abc" produces the header value "Bearer abc".
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path, Method.DELETE,
                queryParams, postBody, headerParams, formParams, fileParams, pathParams,
                httpContentType);

                        

            // The enum is cast to its numeric HTTP value, for example NotFound gives 404.
            int statusCode = (int) response.StatusCode;

            // Reading the property re-runs the multicast check, so a combined delegate throws
            // here, after the request has gone out.
            if (ExceptionFactory != null)
            {
                // The name given here is the operation name, not the WithHttpInfo method name, so
                // one factory can map errors the same way for all four forms of a call.
                Exception exception = ExceptionFactory("DeleteStudentProgramAttendanceEventById", response);
                if (exception != null) throw exception;
            }

                 // DELETE returns no data, so Data is always null. ToDictionary throws
                 // ArgumentException if the response has two headers with the same Name, and each
                 // value is flattened with ToString.
                 return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),                
                null
            );
            
        }

        /// <summary>
        /// Async form of the delete. It awaits the WithHttpInfo variant and discards its result, so
        /// failures surface only as exceptions from the awaited task.
        /// </summary>
        public async System.Threading.Tasks.Task DeleteStudentProgramAttendanceEventByIdAsync (string id, string ifMatch = null)
        {
             await DeleteStudentProgramAttendanceEventByIdAsyncWithHttpInfo(id, ifMatch);

        }
        
        /// <summary>
        /// Same request as the synchronous delete, except the HTTP call is awaited. The null check
        /// on id still throws synchronously, before any await.
        /// </summary>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> DeleteStudentProgramAttendanceEventByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentProgramAttendanceEventsApi->DeleteStudentProgramAttendanceEventById");
    
            // Same template as the synchronous form. The "id" key in pathParams fills it.
            var path = "/ralvobex/studentProgramAttendanceEvents/{id}";
    
            // path parameters
            var pathParams = new System.Collections.Generic.Dictionary<String, String>();           

            // query params
            var queryParams = new System.Collections.Generic.List<KeyValuePair<String, String>>();
            // header params
            var headerParams = new System.Collections.Generic.Dictionary<String, String>(this.Configuration.DefaultHeader);
            // form params
            var formParams = new System.Collections.Generic.Dictionary<String, String>();
            // file params
            var fileParams = new System.Collections.Generic.Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
                                            // Always true after the null check above. The value
                                            // goes into the path slot.
                                            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
             if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // Empty or null token leaves the default Authorization entry untouched. Otherwise the
            // indexer replaces it.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

                        

            int statusCode = (int) response.StatusCode;

            // Checked after the awaited response, so mapped errors are thrown from the task rather
            // than synchronously.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteStudentProgramAttendanceEventById", response);
                if (exception != null) throw exception;
            }

                 // Data is always null for DELETE. Duplicate header names make ToDictionary throw.
                 return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),                
                null
            );
            
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions to be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions to be returned. (optional)</param>
        /// <returns>List&lt;RalvoBexStudentProgramAttendanceEvent&gt;</returns>
        public List<RalvoBexStudentProgramAttendanceEvent> DeletesStudentProgramAttendanceEvents (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null)
        {
             // Only the deserialized list is returned. The status code and headers are discarded.
             return DeletesStudentProgramAttendanceEventsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion).Data;
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions to be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions to be returned. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexStudentProgramAttendanceEvent&gt;</returns>
        public MelbeLix.Sdk.Client.ApiResponse< List<RalvoBexStudentProgramAttendanceEvent> > DeletesStudentProgramAttendanceEventsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null)
        {

            // A fixed path with no template slots, so pathParams stays empty.
            var path = "/ralvobex/studentProgramAttendanceEvents/deletes";
    
            // path parameters
            var pathParams = new System.Collections.Generic.Dictionary<String, String>();           

            // query params
            var queryParams = new System.Collections.Generic.List<KeyValuePair<String, String>>();
            // header params
            var headerParams = new System.Collections.Generic.Dictionary<String, String>(this.Configuration.DefaultHeader);
            // form params
            var formParams = new System.Collections.Generic.Dictionary<String, String>();
            // file params
            var fileParams = new System.Collections.Generic.Dictionary<String, FileParameter>();
            // GET sends no body.
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            // Accept is added only when the ApiClient returns a value.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
            
         // Each filter is sent only when non-null. A null filter is left out entirely, so the
         // server's own defaults apply (offset 0, limit 25 as documented above), rather than a
         // value being sent. The empty first argument passes no collection format, so each value
         // becomes one key/value pair. Pairs are appended in the order of these lines.
         if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
 if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
 // The change version bounds are independent. Either one, both or neither may be sent, and nothing
 // here checks that the minimum is not above the maximum.
 if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
 if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
                         // Runs after the query is built. Order does not matter, since the header
                         // and query collections are separate.
                         if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path, Method.GET,
                queryParams, postBody, headerParams, formParams, fileParams, pathParams,
                httpContentType);

                        

            // Read before the error check so the same value goes into the returned ApiResponse.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Mapping runs before deserialization, so an error body is never cast to the list
                // type when the factory throws.
                Exception exception = ExceptionFactory("DeletesStudentProgramAttendanceEvents", response);
                if (exception != null) throw exception;
            }

            // The cast assumes Deserialize returns a List of this model or null. Duplicate header
            // names make ToDictionary throw.
            return new MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexStudentProgramAttendanceEvent>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentProgramAttendanceEvent>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentProgramAttendanceEvent>))
                );

        }

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions to be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions to be returned. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexStudentProgramAttendanceEvent&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexStudentProgramAttendanceEvent>> DeletesStudentProgramAttendanceEventsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null)
        {
             // The async form returns only Data, matching the synchronous
             // DeletesStudentProgramAttendanceEvents.
             ApiResponse<List<RalvoBexStudentProgramAttendanceEvent>> localVarResponse = await DeletesStudentProgramAttendanceEventsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions to be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions to be returned. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexStudentProgramAttendanceEvent&gt;)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexStudentProgramAttendanceEvent>>> DeletesStudentProgramAttendanceEventsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null)
        {

            // The same fixed deletes path as the synchronous form.
            var path = "/ralvobex/studentProgramAttendanceEvents/deletes";
    
            // path parameters
            var pathParams = new System.Collections.Generic.Dictionary<String, String>();           

            // query params
            var queryParams = new System.Collections.Generic.List<KeyValuePair<String, String>>();
            // header params
            var headerParams = new System.Collections.Generic.Dictionary<String, String>(this.Configuration.DefaultHeader);
            // form params
            var formParams = new System.Collections.Generic.Dictionary<String, String>();
            // file params
            var fileParams = new System.Collections.Generic.Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
            
             // Null filters are omitted rather than sent empty. Pairs are appended in line order.
             if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
 if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
 if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
 if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
                         // Empty or null token means the copied defaults decide Authorization.
                         if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

                        

            int statusCode = (int) response.StatusCode;

            // Runs after the awaited call, so the exception comes out of the task.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesStudentProgramAttendanceEvents", response);
                if (exception != null) throw exception;
            }

            // Deserialized straight into the list type. Duplicate header names throw in
            // ToDictionary.
            return new MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexStudentProgramAttendanceEvent>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentProgramAttendanceEvent>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentProgramAttendanceEvent>)));
                
        }
        
        /// <summary>
        /// Retrieves specific resources using the resource&#x27;s property values.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions to be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions to be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="attendanceEventCategoryDescriptor">A categorization of the reason for the absence. In California, this is typically used for excused and unexcused kinds of absences, such as sick, truancy, authorized activity, etc. (optional)</param>
        /// <param name="eventDate">The date associated with the program attendance event. (optional)</param>
        /// <param name="educationOrganizationId">The identifier assigned to an education organization. (optional)</param>
        /// <param name="programEducationOrganizationId">The identifier assigned to an education organization. (optional)</param>
        /// <param name="programName">The name of the program. (optional)</param>
        /// <param name="programTypeDescriptor">The type of program. (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student.     (optional)</param>
        /// <param name="educationalEnvironmentDescriptor">An setting in which learning experiences can take place. (optional)</param>
        /// <param name="attendanceEventReason">The event reason value.       (optional)</param>
        /// <param name="eventDuration">The amount of time missed in a day due to a particular event e.g. absence of 30 mins (0.5 of hours).         (optional)</param>
        /// <param name="id">id (optional)</param>
        /// <param name="programAttendanceDuration">The amount of time the student attends the program on a school day.       (optional)</param>
        /// <returns>List&lt;RalvoBexStudentProgramAttendanceEvent&gt;</returns>
        public List<RalvoBexStudentProgramAttendanceEvent> GetStudentProgramAttendanceEvents (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, DateTime? eventDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string attendanceEventReason = null, double? eventDuration = null, string id = null, int? programAttendanceDuration = null)
        {
             // Returns only the deserialized page. Use the WithHttpInfo form to read headers such
             // as Total-Count.
             return GetStudentProgramAttendanceEventsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, attendanceEventCategoryDescriptor, eventDate, educationOrganizationId, programEducationOrganizationId, programName, programTypeDescriptor, studentUniqueId, educationalEnvironmentDescriptor, attendanceEventReason, eventDuration, id, programAttendanceDuration).Data;
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#x27;s property values.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions to be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions to be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="attendanceEventCategoryDescriptor">A categorization of the reason for the absence. In California, this is typically used for excused and unexcused kinds of absences, such as sick, truancy, authorized activity, etc. (optional)</param>
        /// <param name="eventDate">The date associated with the program attendance event. (optional)</param>
        /// <param name="educationOrganizationId">The identifier assigned to an education organization. (optional)</param>
        /// <param name="programEducationOrganizationId">The identifier assigned to an education organization. (optional)</param>
        /// <param name="programName">The name of the program. (optional)</param>
        /// <param name="programTypeDescriptor">The type of program. (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student.     (optional)</param>
        /// <param name="educationalEnvironmentDescriptor">An setting in which learning experiences can take place. (optional)</param>
        /// <param name="attendanceEventReason">The event reason value.       (optional)</param>
        /// <param name="eventDuration">The amount of time missed in a day due to a particular event e.g. absence of 30 mins (0.5 of hours).         (optional)</param>
        /// <param name="id">id (optional)</param>
        /// <param name="programAttendanceDuration">The amount of time the student attends the program on a school day.       (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexStudentProgramAttendanceEvent&gt;</returns>
        public MelbeLix.Sdk.Client.ApiResponse< List<RalvoBexStudentProgramAttendanceEvent> > GetStudentProgramAttendanceEventsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, DateTime? eventDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string attendanceEventReason = null, double? eventDuration = null, string id = null, int? programAttendanceDuration = null)
        {

            // The collection path. Every filter goes in the query string, never in the path.
            var path = "/ralvobex/studentProgramAttendanceEvents";
    
            // path parameters
            var pathParams = new System.Collections.Generic.Dictionary<String, String>();           

            // query params
            var queryParams = new System.Collections.Generic.List<KeyValuePair<String, String>>();
            // header params
            var headerParams = new System.Collections.Generic.Dictionary<String, String>(this.Configuration.DefaultHeader);
            // form params
            var formParams = new System.Collections.Generic.Dictionary<String, String>();
            // file params
            var fileParams = new System.Collections.Generic.Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
            
         // Every filter below is sent only when non-null, so passing null removes the filter
         // instead of matching on an empty value. An empty string is not null and is sent as an
         // empty value.
         if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
 if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
 if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
 if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
 // Sent as a query value. The Total-Count header it asks for is returned only through the
 // WithHttpInfo forms, which keep the response headers.
 if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
 if (attendanceEventCategoryDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "attendanceEventCategoryDescriptor", attendanceEventCategoryDescriptor)); // query parameter
 // The DateTime is turned into text by ParameterToString, so the date format on the wire is set by
 // ApiClient, not here.
 if (eventDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "eventDate", eventDate)); // query parameter
 if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
 if (programEducationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programEducationOrganizationId", programEducationOrganizationId)); // query parameter
 if (programName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programName", programName)); // query parameter
 if (programTypeDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programTypeDescriptor", programTypeDescriptor)); // query parameter
 if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
 if (educationalEnvironmentDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationalEnvironmentDescriptor", educationalEnvironmentDescriptor)); // query parameter
 if (attendanceEventReason != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "attendanceEventReason", attendanceEventReason)); // query parameter
 // A double filter. Its text form also comes from ApiClient's formatting.
 if (eventDuration != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "eventDuration", eventDuration)); // query parameter
 // Here id is an ordinary query filter. It is not the path slot used by the ById, Put and Delete
 // calls.
 if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
 if (programAttendanceDuration != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programAttendanceDuration", programAttendanceDuration)); // query parameter
                         // Added after all query parameters. A null or empty token adds no header.
                         if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path, Method.GET,
                queryParams, postBody, headerParams, formParams, fileParams, pathParams,
                httpContentType);

                        

            int statusCode = (int) response.StatusCode;

            // The operation name passed is GetStudentProgramAttendanceEvents for both the sync and
            // async forms.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentProgramAttendanceEvents", response);
                if (exception != null) throw exception;
            }

            // Total-Count, when the server sends it, is in the headers dictionary. Duplicate
            // header names throw.
            return new MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexStudentProgramAttendanceEvent>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentProgramAttendanceEvent>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentProgramAttendanceEvent>))
                );

        }

        /// <summary>
        /// Retrieves specific resources using the resource&#x27;s property values.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions to be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions to be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="attendanceEventCategoryDescriptor">A categorization of the reason for the absence. In California, this is typically used for excused and unexcused kinds of absences, such as sick, truancy, authorized activity, etc. (optional)</param>
        /// <param name="eventDate">The date associated with the program attendance event. (optional)</param>
        /// <param name="educationOrganizationId">The identifier assigned to an education organization. (optional)</param>
        /// <param name="programEducationOrganizationId">The identifier assigned to an education organization. (optional)</param>
        /// <param name="programName">The name of the program. (optional)</param>
        /// <param name="programTypeDescriptor">The type of program. (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student.     (optional)</param>
        /// <param name="educationalEnvironmentDescriptor">An setting in which learning experiences can take place. (optional)</param>
        /// <param name="attendanceEventReason">The event reason value.       (optional)</param>
        /// <param name="eventDuration">The amount of time missed in a day due to a particular event e.g. absence of 30 mins (0.5 of hours).         (optional)</param>
        /// <param name="id">id (optional)</param>
        /// <param name="programAttendanceDuration">The amount of time the student attends the program on a school day.       (optional)</param>
        /// <returns>Task of List&lt;RalvoBexStudentProgramAttendanceEvent&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexStudentProgramAttendanceEvent>> GetStudentProgramAttendanceEventsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, DateTime? eventDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string attendanceEventReason = null, double? eventDuration = null, string id = null, int? programAttendanceDuration = null)
        {
             // Returns only Data, so Total-Count is lost in this form.
             ApiResponse<List<RalvoBexStudentProgramAttendanceEvent>> localVarResponse = await GetStudentProgramAttendanceEventsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, attendanceEventCategoryDescriptor, eventDate, educationOrganizationId, programEducationOrganizationId, programName, programTypeDescriptor, studentUniqueId, educationalEnvironmentDescriptor, attendanceEventReason, eventDuration, id, programAttendanceDuration);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves specific resources using the resource&#x27;s property values.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions to be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions to be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="attendanceEventCategoryDescriptor">A categorization of the reason for the absence. In California, this is typically used for excused and unexcused kinds of absences, such as sick, truancy, authorized activity, etc. (optional)</param>
        /// <param name="eventDate">The date associated with the program attendance event. (optional)</param>
        /// <param name="educationOrganizationId">The identifier assigned to an education organization. (optional)</param>
        /// <param name="programEducationOrganizationId">The identifier assigned to an education organization. (optional)</param>
        /// <param name="programName">The name of the program. (optional)</param>
        /// <param name="programTypeDescriptor">The type of program. (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student.     (optional)</param>
        /// <param name="educationalEnvironmentDescriptor">An setting in which learning experiences can take place. (optional)</param>
        /// <param name="attendanceEventReason">The event reason value.       (optional)</param>
        /// <param name="eventDuration">The amount of time missed in a day due to a particular event e.g. absence of 30 mins (0.5 of hours).         (optional)</param>
        /// <param name="id">id (optional)</param>
        /// <param name="programAttendanceDuration">The amount of time the student attends the program on a school day.       (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexStudentProgramAttendanceEvent&gt;)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexStudentProgramAttendanceEvent>>> GetStudentProgramAttendanceEventsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, DateTime? eventDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string attendanceEventReason = null, double? eventDuration = null, string id = null, int? programAttendanceDuration = null)
        {

            // The same collection path as the synchronous form.
            var path = "/ralvobex/studentProgramAttendanceEvents";
    
            // path parameters
            var pathParams = new System.Collections.Generic.Dictionary<String, String>();           

            // query params
            var queryParams = new System.Collections.Generic.List<KeyValuePair<String, String>>();
            // header params
            var headerParams = new System.Collections.Generic.Dictionary<String, String>(this.Configuration.DefaultHeader);
            // form params
            var formParams = new System.Collections.Generic.Dictionary<String, String>();
            // file params
            var fileParams = new System.Collections.Generic.Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
            
             // The same null-means-omitted rule and the same parameter order as the synchronous
             // form.
             if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
 if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
 if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
 if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
 if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
 if (attendanceEventCategoryDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "attendanceEventCategoryDescriptor", attendanceEventCategoryDescriptor)); // query parameter
 // Formatting of the date is left to ApiClient.
 if (eventDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "eventDate", eventDate)); // query parameter
 if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
 if (programEducationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programEducationOrganizationId", programEducationOrganizationId)); // query parameter
 if (programName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programName", programName)); // query parameter
 if (programTypeDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programTypeDescriptor", programTypeDescriptor)); // query parameter
 if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
 if (educationalEnvironmentDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationalEnvironmentDescriptor", educationalEnvironmentDescriptor)); // query parameter
 if (attendanceEventReason != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "attendanceEventReason", attendanceEventReason)); // query parameter
 if (eventDuration != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "eventDuration", eventDuration)); // query parameter
 // A query filter, not the path id.
 if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
 if (programAttendanceDuration != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programAttendanceDuration", programAttendanceDuration)); // query parameter
                         // An empty token sends no Authorization of its own.
                         if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

                        

            int statusCode = (int) response.StatusCode;

            // The exception is raised from the task after the response arrives.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentProgramAttendanceEvents", response);
                if (exception != null) throw exception;
            }

            // Headers, including any Total-Count, are kept. Duplicate names make ToDictionary
            // throw.
            return new MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexStudentProgramAttendanceEvent>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentProgramAttendanceEvent>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentProgramAttendanceEvent>)));
                
        }
        
        /// <summary>
        /// Retrieves a specific resource using the resource&#x27;s identifier (the &#x27;id&#x27; field).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">ETag version received previously from a Get, Post or Put that can be used by the server to indicate if the client already has the latest version. (optional)</param>
        /// <returns>RalvoBexStudentProgramAttendanceEvent</returns>
        public RalvoBexStudentProgramAttendanceEvent GetStudentProgramAttendanceEventsById (string id, string ifNoneMatch = null)
        {
             // Returns only the record. With ifNoneMatch, a not-modified reply leaves no body to
             // read, so what Data holds then depends on Deserialize.
             return GetStudentProgramAttendanceEventsByIdWithHttpInfo(id, ifNoneMatch).Data;
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#x27;s identifier (the &#x27;id&#x27; field).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">ETag version received previously from a Get, Post or Put that can be used by the server to indicate if the client already has the latest version. (optional)</param>
        /// <returns>ApiResponse of RalvoBexStudentProgramAttendanceEvent</returns>
        public MelbeLix.Sdk.Client.ApiResponse< RalvoBexStudentProgramAttendanceEvent > GetStudentProgramAttendanceEventsByIdWithHttpInfo (string id, string ifNoneMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentProgramAttendanceEventsApi->GetStudentProgramAttendanceEventsById");
    
            // {id} is filled from pathParams. The value comes from ParameterToString, not from raw
            // concatenation.
            var path = "/ralvobex/studentProgramAttendanceEvents/{id}";
    
            // path parameters
            var pathParams = new System.Collections.Generic.Dictionary<String, String>();           

            // query params
            var queryParams = new System.Collections.Generic.List<KeyValuePair<String, String>>();
            // header params
            var headerParams = new System.Collections.Generic.Dictionary<String, String>(this.Configuration.DefaultHeader);
            // form params
            var formParams = new System.Collections.Generic.Dictionary<String, String>();
            // file params
            var fileParams = new System.Collections.Generic.Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
                                            // Always true after the null check. The id fills the
                                            // path slot.
                                            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
             // Sends the ETag the caller already holds, so the server can answer that nothing
             // changed instead of sending the record again.
             if (ifNoneMatch != null) headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // A null or empty token leaves Authorization to the defaults. Otherwise it is
            // overwritten.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path, Method.GET,
                queryParams, postBody, headerParams, formParams, fileParams, pathParams,
                httpContentType);

                        

            int statusCode = (int) response.StatusCode;

            // Whether a not-modified status is thrown or returned is decided by the factory.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentProgramAttendanceEventsById", response);
                if (exception != null) throw exception;
            }

            // The raw response is deserialized into the single model type. An ETag returned by the
            // server is available in the headers dictionary.
            return new MelbeLix.Sdk.Client.ApiResponse<RalvoBexStudentProgramAttendanceEvent>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentProgramAttendanceEvent) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentProgramAttendanceEvent))
                );

        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#x27;s identifier (the &#x27;id&#x27; field).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">ETag version received previously from a Get, Post or Put that can be used by the server to indicate if the client already has the latest version. (optional)</param>
        /// <returns>Task of RalvoBexStudentProgramAttendanceEvent</returns>
        public async System.Threading.Tasks.Task<RalvoBexStudentProgramAttendanceEvent> GetStudentProgramAttendanceEventsByIdAsync (string id, string ifNoneMatch = null)
        {
             // Only the record is returned, so the ETag header for later If-None-Match or If-Match
             // calls is lost. Use the WithHttpInfo form to keep it.
             ApiResponse<RalvoBexStudentProgramAttendanceEvent> localVarResponse = await GetStudentProgramAttendanceEventsByIdAsyncWithHttpInfo(id, ifNoneMatch);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#x27;s identifier (the &#x27;id&#x27; field).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">ETag version received previously from a Get, Post or Put that can be used by the server to indicate if the client already has the latest version. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexStudentProgramAttendanceEvent)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<RalvoBexStudentProgramAttendanceEvent>> GetStudentProgramAttendanceEventsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentProgramAttendanceEventsApi->GetStudentProgramAttendanceEventsById");
    
            // The same path template as the synchronous form.
            var path = "/ralvobex/studentProgramAttendanceEvents/{id}";
    
            // path parameters
            var pathParams = new System.Collections.Generic.Dictionary<String, String>();           

            // query params
            var queryParams = new System.Collections.Generic.List<KeyValuePair<String, String>>();
            // header params
            var headerParams = new System.Collections.Generic.Dictionary<String, String>(this.Configuration.DefaultHeader);
            // form params
            var formParams = new System.Collections.Generic.Dictionary<String, String>();
            // file params
            var fileParams = new System.Collections.Generic.Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
                                            // Always true after the null check.
                                            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
             // Omitted when null, so the full record is always requested.
             if (ifNoneMatch != null) headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

                        

            int statusCode = (int) response.StatusCode;

            // Raised from the task after the awaited response.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentProgramAttendanceEventsById", response);
                if (exception != null) throw exception;
            }

            // Headers include any ETag the server returned.
            return new MelbeLix.Sdk.Client.ApiResponse<RalvoBexStudentProgramAttendanceEvent>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentProgramAttendanceEvent) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentProgramAttendanceEvent)));
                
        }
        
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentProgramAttendanceEvent">The JSON representation of the \&quot;studentProgramAttendanceEvent\&quot; resource to be created or updated.</param>
        /// <returns></returns>
        public void PostStudentProgramAttendanceEvent (RalvoBexStudentProgramAttendanceEvent studentProgramAttendanceEvent)
        {
             // Status and headers are dropped, so no ETag or location from the reply is returned.
             PostStudentProgramAttendanceEventWithHttpInfo(studentProgramAttendanceEvent);
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentProgramAttendanceEvent">The JSON representation of the \&quot;studentProgramAttendanceEvent\&quot; resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public MelbeLix.Sdk.Client.ApiResponse<Object> PostStudentProgramAttendanceEventWithHttpInfo (RalvoBexStudentProgramAttendanceEvent studentProgramAttendanceEvent)
        {
            // verify the required parameter 'studentProgramAttendanceEvent' is set
            if (studentProgramAttendanceEvent == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'studentProgramAttendanceEvent' when calling StudentProgramAttendanceEventsApi->PostStudentProgramAttendanceEvent");
    
            // The collection path with no id. The record's own key values decide which record is
            // touched.
            var path = "/ralvobex/studentProgramAttendanceEvents";
    
            // path parameters
            var pathParams = new System.Collections.Generic.Dictionary<String, String>();           

            // query params
            var queryParams = new System.Collections.Generic.List<KeyValuePair<String, String>>();
            // header params
            var headerParams = new System.Collections.Generic.Dictionary<String, String>(this.Configuration.DefaultHeader);
            // form params
            var formParams = new System.Collections.Generic.Dictionary<String, String>();
            // file params
            var fileParams = new System.Collections.Generic.Dictionary<String, FileParameter>();
            // Replaced below by the serialized model.
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
            
                        // A non-null model is serialized by ApiClient before sending, so the JSON
                        // shape follows the model's serializer settings.
                        if (studentProgramAttendanceEvent != null && studentProgramAttendanceEvent.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(studentProgramAttendanceEvent); // http body (model) parameter
            }
            else
            {
                postBody = studentProgramAttendanceEvent; // byte array
            }

                         // Set after the body is built. The order only matters in that both must
                         // be ready before CallApi.
                         if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path, Method.POST,
                queryParams, postBody, headerParams, formParams, fileParams, pathParams,
                httpContentType);

                        

            int statusCode = (int) response.StatusCode;

            // The factory sees the response before any result is built, so server validation
            // errors surface here.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostStudentProgramAttendanceEvent", response);
                if (exception != null) throw exception;
            }

                 // POST returns no data, so Data is always null. Duplicate header names make
                 // ToDictionary throw.
                 return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),                
                null
            );
            
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentProgramAttendanceEvent">The JSON representation of the \&quot;studentProgramAttendanceEvent\&quot; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostStudentProgramAttendanceEventAsync (RalvoBexStudentProgramAttendanceEvent studentProgramAttendanceEvent)
        {
             // Awaits the WithHttpInfo form and discards its result.
             await PostStudentProgramAttendanceEventAsyncWithHttpInfo(studentProgramAttendanceEvent);

        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentProgramAttendanceEvent">The JSON representation of the \&quot;studentProgramAttendanceEvent\&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PostStudentProgramAttendanceEventAsyncWithHttpInfo (RalvoBexStudentProgramAttendanceEvent studentProgramAttendanceEvent)
        {
            // verify the required parameter 'studentProgramAttendanceEvent' is set
            if (studentProgramAttendanceEvent == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'studentProgramAttendanceEvent' when calling StudentProgramAttendanceEventsApi->PostStudentProgramAttendanceEvent");
    
            // Same collection path as the synchronous POST.
            var path = "/ralvobex/studentProgramAttendanceEvents";
    
            // path parameters
            var pathParams = new System.Collections.Generic.Dictionary<String, String>();           

            // query params
            var queryParams = new System.Collections.Generic.List<KeyValuePair<String, String>>();
            // header params
            var headerParams = new System.Collections.Generic.Dictionary<String, String>(this.Configuration.DefaultHeader);
            // form params
            var formParams = new System.Collections.Generic.Dictionary<String, String>();
            // file params
            var fileParams = new System.Collections.Generic.Dictionary<String, FileParameter>();
            // Replaced below with the serialized model.
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
            
                        // A non-null model goes through ApiClient.Serialize.
                        if (studentProgramAttendanceEvent != null && studentProgramAttendanceEvent.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(studentProgramAttendanceEvent); // http body (model) parameter
            }
            else
            {
                postBody = studentProgramAttendanceEvent; // byte array
            }

                         // A null or empty token adds no header of its own.
                         if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

                        

            int statusCode = (int) response.StatusCode;

            // Raised from the task once the awaited response is in.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostStudentProgramAttendanceEvent", response);
                if (exception != null) throw exception;
            }

                 // Data is always null for POST.
                 return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),                
                null
            );
            
        }
        
        /// <summary>
        /// Updates a resource based on the resource&#x27;s identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource.</param>
        /// <param name="studentProgramAttendanceEvent">The updated JSON representation of the \&quot;studentProgramAttendanceEvent\&quot; resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed since last retrieved. (optional)</param>
        /// <returns></returns>
        public void PutStudentProgramAttendanceEvent (string id, RalvoBexStudentProgramAttendanceEvent studentProgramAttendanceEvent, string ifMatch = null)
        {
             // Only exceptions report failure. The reply's status and headers are discarded.
             PutStudentProgramAttendanceEventWithHttpInfo(id, studentProgramAttendanceEvent, ifMatch);
        }

        /// <summary>
        /// Updates a resource based on the resource&#x27;s identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource.</param>
        /// <param name="studentProgramAttendanceEvent">The updated JSON representation of the \&quot;studentProgramAttendanceEvent\&quot; resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed since last retrieved. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public MelbeLix.Sdk.Client.ApiResponse<Object> PutStudentProgramAttendanceEventWithHttpInfo (string id, RalvoBexStudentProgramAttendanceEvent studentProgramAttendanceEvent, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentProgramAttendanceEventsApi->PutStudentProgramAttendanceEvent");
            // verify the required parameter 'studentProgramAttendanceEvent' is set
            if (studentProgramAttendanceEvent == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'studentProgramAttendanceEvent' when calling StudentProgramAttendanceEventsApi->PutStudentProgramAttendanceEvent");
    
            // {id} comes from pathParams.
            var path = "/ralvobex/studentProgramAttendanceEvents/{id}";
    
            // path parameters
            var pathParams = new System.Collections.Generic.Dictionary<String, String>();           

            // query params
            var queryParams = new System.Collections.Generic.List<KeyValuePair<String, String>>();
            // header params
            var headerParams = new System.Collections.Generic.Dictionary<String, String>(this.Configuration.DefaultHeader);
            // form params
            var formParams = new System.Collections.Generic.Dictionary<String, String>();
            // file params
            var fileParams = new System.Collections.Generic.Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
                                                        // Always true after the null checks above.
                                                        if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
             // Without it the update is unconditional.
             if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
                                    // The non-null model is serialized to the body.
                                    if (studentProgramAttendanceEvent != null && studentProgramAttendanceEvent.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(studentProgramAttendanceEvent); // http body (model) parameter
            }
            else
            {
                postBody = studentProgramAttendanceEvent; // byte array
            }

                         // Applied after the body is built. An empty token defers to the defaults.
                         if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path, Method.PUT,
                queryParams, postBody, headerParams, formParams, fileParams, pathParams,
                httpContentType);

                        

            int statusCode = (int) response.StatusCode;

            // A refused If-Match reply is mapped or ignored by the factory, not here.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutStudentProgramAttendanceEvent", response);
                if (exception != null) throw exception;
            }

                 // PUT returns no data, so Data is always null. Duplicate header names throw.
                 return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),                
                null
            );
            
        }

        /// <summary>
        /// Updates a resource based on the resource&#x27;s identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource.</param>
        /// <param name="studentProgramAttendanceEvent">The updated JSON representation of the \&quot;studentProgramAttendanceEvent\&quot; resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed since last retrieved. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutStudentProgramAttendanceEventAsync (string id, RalvoBexStudentProgramAttendanceEvent studentProgramAttendanceEvent, string ifMatch = null)
        {
             // Awaits and discards the WithHttpInfo result.
             await PutStudentProgramAttendanceEventAsyncWithHttpInfo(id, studentProgramAttendanceEvent, ifMatch);

        }

        /// <summary>
        /// Updates a resource based on the resource&#x27;s identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the resource.</param>
        /// <param name="studentProgramAttendanceEvent">The updated JSON representation of the \&quot;studentProgramAttendanceEvent\&quot; resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed since last retrieved. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PutStudentProgramAttendanceEventAsyncWithHttpInfo (string id, RalvoBexStudentProgramAttendanceEvent studentProgramAttendanceEvent, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentProgramAttendanceEventsApi->PutStudentProgramAttendanceEvent");
            // verify the required parameter 'studentProgramAttendanceEvent' is set
            if (studentProgramAttendanceEvent == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'studentProgramAttendanceEvent' when calling StudentProgramAttendanceEventsApi->PutStudentProgramAttendanceEvent");
    
            // The same path template as the synchronous PUT.
            var path = "/ralvobex/studentProgramAttendanceEvents/{id}";
    
            // path parameters
            var pathParams = new System.Collections.Generic.Dictionary<String, String>();           

            // query params
            var queryParams = new System.Collections.Generic.List<KeyValuePair<String, String>>();
            // header params
            var headerParams = new System.Collections.Generic.Dictionary<String, String>(this.Configuration.DefaultHeader);
            // form params
            var formParams = new System.Collections.Generic.Dictionary<String, String>();
            // file params
            var fileParams = new System.Collections.Generic.Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
                                                        // Always true after the null checks.
                                                        if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
             // Omitted when null, making the update unconditional.
             if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
                                    // The model is serialized before sending.
                                    if (studentProgramAttendanceEvent != null && studentProgramAttendanceEvent.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(studentProgramAttendanceEvent); // http body (model) parameter
            }
            else
            {
                postBody = studentProgramAttendanceEvent; // byte array
            }

                         // An empty or null token sends no Authorization of its own.
                         if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

                        

            int statusCode = (int) response.StatusCode;

            // Raised from the task after the response.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutStudentProgramAttendanceEvent", response);
                if (exception != null) throw exception;
            }

                 // Data is always null for PUT.
                 return new MelbeLix.Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),                
                null
            );
            
        }
        
    }
}
