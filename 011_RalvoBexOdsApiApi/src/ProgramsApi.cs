using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class ProgramsApi : IProgramsApi, RalvoBex.OdsApi.Client.IApiAccessor
    {
        /// <summary>
        /// This factory never returns an exception. Both constructors replace it with
        /// Configuration.DefaultExceptionFactory, so it only applies if a subclass or caller sets
        /// the property back.
        /// </summary>
        private RalvoBex.OdsApi.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="ProgramsApi"/> class
        /// using the given base path.
        /// </summary>
        /// <param name="basePath">The base path of the API.</param>
        public ProgramsApi(string basePath)
        {
            // A fresh Configuration is built here, so this instance does not use
            // Configuration.Default. Only BasePath is set, so headers and token start as that
            // type's defaults.
            this.Configuration = new RalvoBex.OdsApi.Client.Configuration { BasePath = basePath };

            ExceptionFactory = RalvoBex.OdsApi.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProgramsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        /// <returns></returns>
        public ProgramsApi(RalvoBex.OdsApi.Client.Configuration configuration = null)
        {
            // With no argument, this uses the object from Configuration.Default instead of
            // building a new one. Base path, headers and token then come from there.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = RalvoBex.OdsApi.Client.Configuration.Default;
            else
                this.Configuration = configuration;

            ExceptionFactory = RalvoBex.OdsApi.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // This reads the URL from the RestClient inside ApiClient, not from
            // Configuration.BasePath. If the two have been set apart, this value is the one
            // requests actually use.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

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
        public RalvoBex.OdsApi.Client.Configuration Configuration { get; set; }

        /// <summary>
        /// Provides a factory method hook for the creation of exceptions.
        /// </summary>
        public RalvoBex.OdsApi.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // A delegate with more than one target is refused because only one exception could
                // come back from a multicast call. The check runs on every read, so each API call
                // below throws InvalidOperationException if such a delegate was assigned.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            // Null is accepted and turns off error mapping. Each call then returns whatever status
            // came back without throwing.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Gets the default header.
        /// </summary>
        /// <returns>Dictionary of HTTP header</returns>
        [System.Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // The wrapper is read-only, but it sits over the live dictionary, so later changes to
            // Configuration.DefaultHeader still show through it.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Add default header.
        /// </summary>
        /// <param name="key">Header field name</param>
        /// <param name="value">Header field value</param>
        /// <returns></returns>
        [System.Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            // This writes into the shared Configuration, so every later request made through it
            // carries the header, from this API class and any other.
            this.Configuration.AddDefaultHeader(key, value);
        }


        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>  
        /// <exception cref="RalvoBex.OdsApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param> 
        /// <param name="ifMatch"></param> 
        /// <returns></returns>
        public void DeleteProgramById(string id, string ifMatch = null)
        {
             // The status and headers are thrown away; call the WithHttpInfo form to inspect them.
             DeleteProgramByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>  
        /// <exception cref="RalvoBex.OdsApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        public RalvoBex.OdsApi.Client.ApiResponse<Object> DeleteProgramByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new RalvoBex.OdsApi.Client.ApiException(400, "Missing required parameter 'id' when calling ProgramsApi->DeleteProgramById");
             
            var path = "/ralvobex/programs/{id}"; 
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Each request copies the default headers into its own dictionary, so the per-call
            // headers added below never leak into Configuration.DefaultHeader. Adding "Accept" or
            // "If-Match" with Add throws ArgumentException if the defaults already hold that exact
            // name.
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
            // If no Accept value is chosen, the header is left out entirely rather than sent
            // empty.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

                    // The key "id" has to match the "{id}" placeholder in the path for the
                    // identifier to be put into the URL.
                    if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
                    // If-Match is sent only when a value is given. The server can use it to refuse
                    // the delete if the record's version has changed.
                    if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The indexer is used rather than Add, so a token here replaces any Authorization
                // entry from the default headers. A null or empty token leaves any default
                // Authorization header in place.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);
 

            // The status is read before the factory runs, so it is ready for the result even when
            // no exception is raised.
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name passed here is what the factory reports in any error. The
                // async variant passes the same name, so errors look the same either way.
                Exception exception = ExceptionFactory("DeleteProgramById", response);
                // A null result means the response counts as success and the method goes on to
                // build the result.
                if (exception != null) throw exception;
            }
             
            // Delete returns no body, so Data is always null. ToDictionary throws
            // ArgumentException if the response repeats a header name.
            return new RalvoBex.OdsApi.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                    null);
                
        }
              
        /// <summary>
        /// This mirrors DeleteProgramById through CallApiAsync, so changes to request building must
        /// be made in both.
        /// </summary>
        public async System.Threading.Tasks.Task DeleteProgramByIdAsync(string id, string ifMatch = null)
        {
                       await DeleteProgramByIdAsyncWithHttpInfo(id, ifMatch);
                     
        }

        /// <summary>
        /// The checks, headers and error handling copy the synchronous version step for step, apart
        /// from awaiting CallApiAsync.
        /// </summary>
        public async System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<Object>> DeleteProgramByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new RalvoBex.OdsApi.Client.ApiException(400, "Missing required parameter 'id' when calling ProgramsApi->DeleteProgramById");
             
            var path = "/ralvobex/programs/{id}"; 
            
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

                                                                     // The path key must stay "id" to fill the "{id}"
                                                                     // segment of the path.
                                                                     if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
                                                                       // This is sent only when given, as in the
                                                                       // synchronous delete.
                                                                       if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
                                                        

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // This replaces any default Authorization header when a token is set. With no
                // token, the defaults are left alone.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);
            // This is taken before the factory check so the status is set even on success.
            int localVarStatusCode = (int) localVarResponse.StatusCode;
            
            if (ExceptionFactory != null)
            {
                // The operation name matches the synchronous call so errors are reported the same
                // way.
                Exception exception = ExceptionFactory("DeleteProgramById", localVarResponse);
                if (exception != null) throw exception;
            }

            // Data is null for delete, whatever body came back.
            return new RalvoBex.OdsApi.Client.ApiResponse<Object>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
                   }
            
        /// <summary>
        /// Retrieves deleted resources based on change version.  &lt;p/&gt;If snapshots are in use, you must provide a snapshot identifier in the 'Snapshot-Identifier' header. 
        /// </summary>  
        /// <exception cref="RalvoBex.OdsApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the version identifier of the snapshot being requested. (optional)</param>
        /// <returns>List&lt;DeletedResource&gt;</returns>
        public List<DeletedResource> DeletesPrograms (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {
             // Only Data is passed back. Paging headers and status are dropped, so use the
             // WithHttpInfo form when they are needed.
             ApiResponse<List<DeletedResource>> localVarResponse = DeletesProgramsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.  &lt;p/&gt;If snapshots are in use, you must provide a snapshot identifier in the 'Snapshot-Identifier' header. 
        /// </summary>  
        /// <exception cref="RalvoBex.OdsApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results.</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results.</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion</param>
        /// <param name="snapshotIdentifier">Indicates the version identifier of the snapshot being requested.</param>
        /// <returns>ApiResponse of List&lt;DeletedResource&gt;</returns>
        public RalvoBex.OdsApi.Client.ApiResponse< List<DeletedResource> > DeletesProgramsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {
             
            // This fixed path has no placeholders, so pathParams stays empty.
            var path = "/ralvobex/programs/deletes"; 
            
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

                    // Null options are left out of the query entirely, so the server applies its
                    // own defaults; a zero offset is still sent. The empty first argument is
                    // passed unchanged to ParameterToKeyValuePairs.
                    if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
                    if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
                    // The change-version bounds are sent only when set. With one given and not the
                    // other, the range is open on that side.
                    if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
                    if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
                // The snapshot identifier goes in a header, not the query. It is added with Add,
                // so a default header with the same name throws.
                if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // When a token is set, this replaces any default Authorization header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);
 

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // "DeletesPrograms" is the name the factory reports. The async form uses the same
                // name.
                Exception exception = ExceptionFactory("DeletesPrograms", response);
                if (exception != null) throw exception;
            }
             
            // The body is deserialized as a list of DeletedResource. The cast throws
            // InvalidCastException if Deserialize returns another type.
            return new RalvoBex.OdsApi.Client.ApiResponse<List<DeletedResource>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<DeletedResource>) this.Configuration.ApiClient.Deserialize(response, typeof(List<DeletedResource>)));
                
        }
              
        /// <summary>
        /// This returns only the list from the async WithHttpInfo call; status and headers are not
        /// kept.
        /// </summary>
        public async System.Threading.Tasks.Task<List<DeletedResource>> DeletesProgramsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {
             ApiResponse<List<DeletedResource>> localVarResponse = await DeletesProgramsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// This mirrors DeletesProgramsWithHttpInfo; keep the parameter names and order in step
        /// with it.
        /// </summary>
        public async System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<List<DeletedResource>>> DeletesProgramsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {
             
            var path = "/ralvobex/programs/deletes"; 
            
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

                                                        // As in the synchronous form, only non-null options
                                                        // are put in the query.
                                                        if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
                                                                  if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
                                                                  if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
                                                                  if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
                                            // This goes in a header, added with Add, so a
                                            // same-named default header throws.
                                            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
                                                        

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);
            int localVarStatusCode = (int) localVarResponse.StatusCode;
            
            if (ExceptionFactory != null)
            {
                // The error name is the same as in the synchronous call.
                Exception exception = ExceptionFactory("DeletesPrograms", localVarResponse);
                if (exception != null) throw exception;
            }

            // The cast must match the type passed to Deserialize, or it throws at run time.
            return new RalvoBex.OdsApi.Client.ApiResponse<List<DeletedResource>>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<DeletedResource>) this.Configuration.ApiClient.Deserialize(localVarResponse, typeof(List<DeletedResource>)));
                   }
            /// <summary>
        /// For faster retrieval of the full data set, it is highly recommended that Offset and Limit values be set. Successive reads for subsequent “chunks” and skips involved significant processing in the database, &amp; the recommendation is to use change versioning for incremental reads.  &lt;p/&gt;If snapshots are in use, you must provide a snapshot identifier in the &#39;Snapshot-Identifier&#39; header. 
        /// </summary>  
        /// <exception cref="RalvoBex.OdsApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  Defaults to False. (optional)</param>
        /// <param name="programTypeDescriptor"> (optional)</param>
        /// <param name="programName"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="programId"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the version identifier of the snapshot being requested. (optional)</param>
        /// <returns>List&lt;RalvoBexProgram&gt;</returns>
        public List<RalvoBexProgram> GetPrograms (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string programTypeDescriptor = null, string programName = null, int? educationOrganizationId = null, string id = null, string programId = null, string snapshotIdentifier = null)
        {
             // The arguments are passed in the same order as declared; adding a filter means
             // extending both this call and the WithHttpInfo signature.
             ApiResponse<List<RalvoBexProgram>> localVarResponse = GetProgramsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, programTypeDescriptor, programName, educationOrganizationId, id, programId, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// For faster retrieval of the full data set, it is highly recommended that Offset and Limit values be set. Successive reads for subsequent “chunks” and skips involved significant processing in the database, &amp; the recommendation is to use change versioning for incremental reads.  &lt;p/&gt;If snapshots are in use, you must provide a snapshot identifier in the &#39;Snapshot-Identifier&#39; header. 
        /// </summary>  
        /// <exception cref="RalvoBex.OdsApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results.</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results.</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  Defaults to False.</param>
        /// <param name="programTypeDescriptor"></param>
        /// <param name="programName"></param>
        /// <param name="educationOrganizationId"></param>
        /// <param name="id"></param>
        /// <param name="programId"></param>
        /// <param name="snapshotIdentifier">Indicates the version identifier of the snapshot being requested.</param>
        /// <returns>ApiResponse of List&lt;RalvoBexProgram&gt;</returns>
        public RalvoBex.OdsApi.Client.ApiResponse< List<RalvoBexProgram> > GetProgramsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string programTypeDescriptor = null, string programName = null, int? educationOrganizationId = null, string id = null, string programId = null, string snapshotIdentifier = null)
        {
             
            // Filters go in the query string; this path never carries an identifier.
            var path = "/ralvobex/programs"; 
            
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

                    // Each filter is sent only when non-null, so an empty string is still sent as
                    // a filter while null leaves it out.
                    if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
                    if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
                    if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
                    if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
                    // totalCount is sent only when set. Any count comes back in a response header,
                    // which the plain GetPrograms call throws away.
                    if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
                    if (programTypeDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programTypeDescriptor", programTypeDescriptor)); // query parameter
                    if (programName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programName", programName)); // query parameter
                    // educationOrganizationId is an int, so zero is a value that gets sent, not
                    // one that is left out.
                    if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
                    // Here id is an optional query filter, unlike the required path segment in
                    // GetProgramsById.
                    if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
                    if (programId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programId", programId)); // query parameter
                // The snapshot identifier is a header, added with Add, so a default header with
                // this name throws.
                if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // When a token is set, this replaces any default Authorization header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);
 

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // This operation name is shared with the async form.
                Exception exception = ExceptionFactory("GetPrograms", response);
                if (exception != null) throw exception;
            }
             
            // Response headers, such as any total count, reach the caller only through this
            // ApiResponse.
            return new RalvoBex.OdsApi.Client.ApiResponse<List<RalvoBexProgram>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexProgram>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexProgram>)));
                
        }
              
        /// <summary>
        /// Only the deserialized list is returned; call GetProgramsAsyncWithHttpInfo to get headers
        /// such as the total count.
        /// </summary>
        public async System.Threading.Tasks.Task<List<RalvoBexProgram>> GetProgramsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string programTypeDescriptor = null, string programName = null, int? educationOrganizationId = null, string id = null, string programId = null, string snapshotIdentifier = null)
        {
             ApiResponse<List<RalvoBexProgram>> localVarResponse = await GetProgramsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, programTypeDescriptor, programName, educationOrganizationId, id, programId, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// This mirrors GetProgramsWithHttpInfo; both take the filter arguments in the same order.
        /// </summary>
        public async System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<List<RalvoBexProgram>>> GetProgramsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string programTypeDescriptor = null, string programName = null, int? educationOrganizationId = null, string id = null, string programId = null, string snapshotIdentifier = null)
        {
             
            var path = "/ralvobex/programs"; 
            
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

                                                        // Only non-null filters are sent, the same as in the
                                                        // synchronous list call.
                                                        if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
                                                                  if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
                                                                  if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
                                                                  if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
                                                                  if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
                                                                  if (programTypeDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programTypeDescriptor", programTypeDescriptor)); // query parameter
                                                                  if (programName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programName", programName)); // query parameter
                                                                  if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
                                                                  if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
                                                                  if (programId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programId", programId)); // query parameter
                                            // This is a header parameter and must not also be
                                            // present in DefaultHeader.
                                            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
                                                        

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);
            int localVarStatusCode = (int) localVarResponse.StatusCode;
            
            if (ExceptionFactory != null)
            {
                // The error name matches the synchronous call.
                Exception exception = ExceptionFactory("GetPrograms", localVarResponse);
                if (exception != null) throw exception;
            }

            // Deserialize is asked for the same type that is then cast to, so the two must change
            // together.
            return new RalvoBex.OdsApi.Client.ApiResponse<List<RalvoBexProgram>>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexProgram>) this.Configuration.ApiClient.Deserialize(localVarResponse, typeof(List<RalvoBexProgram>)));
                   }
            /// <summary>
        /// Retrieves a specific resource using the resource identifier.  &lt;p/&gt;If snapshots are in use, you must provide a snapshot identifier in the &#39;Snapshot-Identifier&#39; header. 
        /// </summary>  
        /// <exception cref="RalvoBex.OdsApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the version identifier of the snapshot being requested. (optional)</param>
        /// <returns>RalvoBexProgram</returns>
        public RalvoBexProgram GetProgramsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // Only Data is returned, so a conditional response's status is not visible here.
             ApiResponse<RalvoBexProgram> localVarResponse = GetProgramsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves a specific resource using the resource identifier.  &lt;p/&gt;If snapshots are in use, you must provide a snapshot identifier in the &#39;Snapshot-Identifier&#39; header. 
        /// </summary>  
        /// <exception cref="RalvoBex.OdsApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"></param>
        /// <param name="snapshotIdentifier">Indicates the version identifier of the snapshot being requested.</param>
        /// <returns>ApiResponse of RalvoBexProgram</returns>
        public RalvoBex.OdsApi.Client.ApiResponse< RalvoBexProgram > GetProgramsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new RalvoBex.OdsApi.Client.ApiException(400, "Missing required parameter 'id' when calling ProgramsApi->GetProgramsById");
             
            // "{id}" is filled from pathParams using the key "id".
            var path = "/ralvobex/programs/{id}"; 
            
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

                    // The identifier becomes a path segment. It was checked for null above, so
                    // this branch always runs.
                    if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
                    // If-None-Match is sent only when given, so the server can answer that the
                    // record has not changed since that version.
                    if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
                // This is added with Add, so the default headers must not already contain
                // "Snapshot-Identifier".
                if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // When a token is set, this replaces any default Authorization header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);
 

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The name reported on failure is shared with the async form.
                Exception exception = ExceptionFactory("GetProgramsById", response);
                if (exception != null) throw exception;
            }
             
            // The body is deserialized as one RalvoBexProgram. A response with no usable body
            // leaves whatever Deserialize produces as Data.
            return new RalvoBex.OdsApi.Client.ApiResponse<RalvoBexProgram>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexProgram) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexProgram)));
                
        }
              
        /// <summary>
        /// Only the record is returned; status and headers are dropped.
        /// </summary>
        public async System.Threading.Tasks.Task<RalvoBexProgram> GetProgramsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             ApiResponse<RalvoBexProgram> localVarResponse = await GetProgramsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// This mirrors GetProgramsByIdWithHttpInfo, including the client-side null check on id.
        /// </summary>
        public async System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<RalvoBexProgram>> GetProgramsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new RalvoBex.OdsApi.Client.ApiException(400, "Missing required parameter 'id' when calling ProgramsApi->GetProgramsById");
             
            var path = "/ralvobex/programs/{id}"; 
            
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

                                                                     // The path key must stay "id" to match the path.
                                                                     if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
                                                                       // This is sent only when a version value is
                                                                       // supplied.
                                                                       if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
                                            // This is a header parameter, added with Add.
                                            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
                                                        

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);
            int localVarStatusCode = (int) localVarResponse.StatusCode;
            
            if (ExceptionFactory != null)
            {
                // The error name matches the synchronous call.
                Exception exception = ExceptionFactory("GetProgramsById", localVarResponse);
                if (exception != null) throw exception;
            }

            // This is deserialized as a single program, not a list.
            return new RalvoBex.OdsApi.Client.ApiResponse<RalvoBexProgram>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexProgram) this.Configuration.ApiClient.Deserialize(localVarResponse, typeof(RalvoBexProgram)));
                   }
            /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  &lt;p/&gt;**Note** For the Sandbox environment *only*, a new database is seeded with default data on the first operation using the API and you can alter that data to suit your needs.
        /// </summary>  
        /// <exception cref="RalvoBex.OdsApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="program">The JSON representation of the \&quot;program\&quot; resource to be created or updated.</param>
        /// <returns></returns>
        public void PostProgram (RalvoBexProgram program)
        {
             // No data comes back; status and headers are available only through
             // PostProgramWithHttpInfo.
             PostProgramWithHttpInfo(program);
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  &lt;p/&gt;**Note** For the Sandbox environment *only*, a new database is seeded with default data on the first operation using the API and you can alter that data to suit your needs.
        /// </summary>  
        /// <exception cref="RalvoBex.OdsApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="program">The JSON representation of the \&quot;program\&quot; resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public RalvoBex.OdsApi.Client.ApiResponse<Object> PostProgramWithHttpInfo (RalvoBexProgram program)
        {
            // verify the required parameter 'program' is set
            if (program == null)
                throw new RalvoBex.OdsApi.Client.ApiException(400, "Missing required parameter 'program' when calling ProgramsApi->PostProgram");
             
            // POST goes to the collection path with no identifier. The server matches on the
            // record's natural key values to decide whether to create or update.
            var path = "/ralvobex/programs"; 
            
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

                                        // The whole model is serialized as the body. Because a
                                        // null model is refused above, a body is always sent.
                                        postBody = this.Configuration.ApiClient.Serialize(program); // http body (model) parameter
            
             // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // When a token is set, this replaces any default Authorization header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);
 

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // "PostProgram" is the name reported on failure, in both the sync and async forms.
                Exception exception = ExceptionFactory("PostProgram", response);
                if (exception != null) throw exception;
            }
             
            // Data is always null for this call; any id or version the server sends back is only
            // in the returned headers.
            return new RalvoBex.OdsApi.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                    null);
                
        }
              
        /// <summary>
        /// This mirrors PostProgram through the async path.
        /// </summary>
        public async System.Threading.Tasks.Task PostProgramAsync(RalvoBexProgram program)
        {
                       await PostProgramAsyncWithHttpInfo(program);
                     
        }

        /// <summary>
        /// This copies PostProgramWithHttpInfo step for step; change both together.
        /// </summary>
        public async System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<Object>> PostProgramAsyncWithHttpInfo(RalvoBexProgram program)
        {
            // verify the required parameter 'program' is set
            if (program == null)
                throw new RalvoBex.OdsApi.Client.ApiException(400, "Missing required parameter 'program' when calling ProgramsApi->PostProgram");
             
            var path = "/ralvobex/programs"; 
            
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

                                        // The body is serialized before the token header is set.
                                        // The order does not matter, because neither step reads
                                        // the other.
                                        postBody = this.Configuration.ApiClient.Serialize(program); // http body (model) parameter
                                
                                                         // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);
            int localVarStatusCode = (int) localVarResponse.StatusCode;
            
            if (ExceptionFactory != null)
            {
                // The error name matches the synchronous call.
                Exception exception = ExceptionFactory("PostProgram", localVarResponse);
                if (exception != null) throw exception;
            }

            // Data is null; only status and headers are returned.
            return new RalvoBex.OdsApi.Client.ApiResponse<Object>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
                   }
            /// <summary>
        /// Updates a resource based on the resource identifier.  &lt;p/&gt;**Note** For the Sandbox environment *only*, a new database is seeded with default data on the first operation using the API and you can alter that data to suit your needs.
        /// </summary>  
        /// <exception cref="RalvoBex.OdsApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="program">The JSON representation of the \&quot;program\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        public void PutProgram (string id, RalvoBexProgram program, string ifMatch = null)
        {
             // Both id and program are required, and a null in either throws before any request is
             // sent.
             PutProgramWithHttpInfo(id, program, ifMatch);
        }

        /// <summary>
        /// Updates a resource based on the resource identifier.  &lt;p/&gt;**Note** For the Sandbox environment *only*, a new database is seeded with default data on the first operation using the API and you can alter that data to suit your needs.
        /// </summary>  
        /// <exception cref="RalvoBex.OdsApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="program">The JSON representation of the \&quot;program\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        public RalvoBex.OdsApi.Client.ApiResponse<Object> PutProgramWithHttpInfo (string id, RalvoBexProgram program, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new RalvoBex.OdsApi.Client.ApiException(400, "Missing required parameter 'id' when calling ProgramsApi->PutProgram");
            // verify the required parameter 'program' is set
            if (program == null)
                throw new RalvoBex.OdsApi.Client.ApiException(400, "Missing required parameter 'program' when calling ProgramsApi->PutProgram");
             
            // PUT targets one record by identifier, unlike POST, which matches on natural key
            // values.
            var path = "/ralvobex/programs/{id}"; 
            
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

                    // The identifier fills the "{id}" path segment. It was checked for null above.
                    if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
                    // If-Match is sent only when given. The server can use it to refuse the update
                    // if the record's version has changed.
                    if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
                                        // The body is the full serialized model, and the
                                        // identifier in the URL is sent separately from it.
                                        postBody = this.Configuration.ApiClient.Serialize(program); // http body (model) parameter
            
             // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // When a token is set, this replaces any default Authorization header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);
 

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The name reported on failure is shared with the async form.
                Exception exception = ExceptionFactory("PutProgram", response);
                if (exception != null) throw exception;
            }
             
            // Data is always null for PUT.
            return new RalvoBex.OdsApi.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                    null);
                
        }
              
        /// <summary>
        /// This mirrors PutProgram through the async path.
        /// </summary>
        public async System.Threading.Tasks.Task PutProgramAsync(string id, RalvoBexProgram program, string ifMatch = null)
        {
                       await PutProgramAsyncWithHttpInfo(id, program, ifMatch);
                     
        }

        /// <summary>
        /// This copies PutProgramWithHttpInfo, including both null checks, which throw before any
        /// request is sent.
        /// </summary>
        public async System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<Object>> PutProgramAsyncWithHttpInfo(string id, RalvoBexProgram program, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new RalvoBex.OdsApi.Client.ApiException(400, "Missing required parameter 'id' when calling ProgramsApi->PutProgram");
            // verify the required parameter 'program' is set
            if (program == null)
                throw new RalvoBex.OdsApi.Client.ApiException(400, "Missing required parameter 'program' when calling ProgramsApi->PutProgram");
             
            var path = "/ralvobex/programs/{id}"; 
            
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

                                                                     // The key must match the "{id}" placeholder.
                                                                     if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
                                                                       // If-Match is sent only when supplied.
                                                                       if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
                                        // The model is serialized as the request body.
                                        postBody = this.Configuration.ApiClient.Serialize(program); // http body (model) parameter
                                
                                                         // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);
            int localVarStatusCode = (int) localVarResponse.StatusCode;
            
            if (ExceptionFactory != null)
            {
                // The error name matches the synchronous call.
                Exception exception = ExceptionFactory("PutProgram", localVarResponse);
                if (exception != null) throw exception;
            }

            // Data is null; only status and headers are returned.
            return new RalvoBex.OdsApi.Client.ApiResponse<Object>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
                   }
            }
}
