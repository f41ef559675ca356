using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models;
using MelbeLix.Sdk.Models.Descriptors;




namespace MelbeLix.Sdk.Api.Descriptors
{    
    public partial class DisabilityDeterminationSourceTypeDescriptorsApi : IDisabilityDeterminationSourceTypeDescriptorsApi, IApiAccessor
    {
        public MelbeLix.Sdk.Client.Configuration Configuration { get; set; }
        public void DeleteDisabilityDeterminationSourceTypeDescriptorById(string id, string ifMatch = null) { DeleteDisabilityDeterminationSourceTypeDescriptorByIdWithHttpInfo(id, ifMatch); }
        public void PostDisabilityDeterminationSourceTypeDescriptor(RalvoBexDisabilityDeterminationSourceTypeDescriptor disabilityDeterminationSourceTypeDescriptor) { PostDisabilityDeterminationSourceTypeDescriptorWithHttpInfo(disabilityDeterminationSourceTypeDescriptor); }
        public void PutDisabilityDeterminationSourceTypeDescriptor(string id, RalvoBexDisabilityDeterminationSourceTypeDescriptor disabilityDeterminationSourceTypeDescriptor, string ifMatch = null) { PutDisabilityDeterminationSourceTypeDescriptorWithHttpInfo(id, disabilityDeterminationSourceTypeDescriptor, ifMatch); }
        /// <summary>
        /// The default factory returns null, so no response is turned into an exception. Both
        /// constructors replace it with Configuration.DefaultExceptionFactory, so this value only
        /// matters if a caller sets ExceptionFactory back to this behaviour.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Each instance built from a base path gets its own Configuration. Changes to its headers
        /// or token do not reach other instances.
        /// </summary>
        public DisabilityDeterminationSourceTypeDescriptorsApi(String basePath)
        {
            // Only BasePath is set here. The token, default headers and ApiClient come from the
            // Configuration defaults.
            this.Configuration = new Configuration { BasePath = basePath };

            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// When no configuration is passed, the shared Configuration.Default is used. Changing its
        /// headers or token then affects every instance built this way.
        /// </summary>
        public DisabilityDeterminationSourceTypeDescriptorsApi(Configuration configuration = null)
        {
            if (configuration == null)
                this.Configuration = Configuration.Default;
            else
                this.Configuration = configuration;

            // This overwrites any factory set earlier, so a custom factory must be assigned after
            // construction.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        public String GetBasePath()
        {
            // This reads the URL held by the REST client, not the BasePath property, so it reports
            // the address requests are actually sent to.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        public ExceptionFactory ExceptionFactory
        {
            get
            {
                // Every request method reads this getter, so a factory combined with += makes
                // every call throw InvalidOperationException before any response is checked. Only
                // one exception can be returned per response, which is why a multicast delegate is
                // rejected instead of being invoked in turn.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            // Setting null is allowed. Every request method checks for null and then returns the
            // raw response for any status code, including errors.
            set { _exceptionFactory = value; }
        }

        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // ReadOnlyDictionary wraps the configuration's dictionary without copying it. Later
            // changes to Configuration.DefaultHeader show through the returned view, but callers
            // cannot write to it.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// This is a synchronous DELETE of one descriptor by id. The returned ApiResponse carries
        /// the status code and headers, and its Data is always null.
        /// </summary>
        public ApiResponse<Object> DeleteDisabilityDeterminationSourceTypeDescriptorByIdWithHttpInfo (string id, string ifMatch = null) {

            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling DisabilityDeterminationSourceTypeDescriptorsApi->DeleteDisabilityDeterminationSourceTypeDescriptorById");

            // The {id} placeholder is filled from pathParams by the ApiClient. If the placeholder
            // name is renamed, the "id" key added below must be renamed with it.
            var path = "/ralvobex/disabilityDeterminationSourceTypeDescriptors/{id}";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The default headers are copied into a new dictionary for each call, so the headers
            // added below never change the shared configuration. Because Add is used, a
            // DefaultHeader that already holds Accept or If-Match makes this call throw
            // ArgumentException.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // JSON is the only content type offered, so the ApiClient's choice is fixed to it. A
            // DELETE sends no body, so this value only labels the request.
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
                // to determine the Accept header
                        String[] httpHeaderAccepts = new String[] {
                                        "application/json"
                        };
                        // A null result means no Accept header is sent at all.
                        String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
                        if (httpHeaderAccept != null)
                                        headerParams.Add("Accept", httpHeaderAccept);

                        
            // "id" is a path parameter
                            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id));

                // header parameter
                if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch));

                
                                    // The indexer is used instead of Add, so this token replaces
                                    // any Authorization entry copied from DefaultHeader. A null or
                                    // empty token sends no Authorization header, and any default
                                    // one is kept as it is.
                                    if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path, 
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is read before the factory runs, so the returned ApiResponse always
            // reflects the raw HTTP status, even one the factory lets pass.
            int statusCode = (int) response.StatusCode;

            // The factory alone decides which statuses count as failures. If it returns null, the
            // call returns normally, even for 4xx or 5xx responses.
            if (ExceptionFactory != null)
            {
                // The name passed here is the operation name without the WithHttpInfo suffix. The
                // async variant passes the same name, so a factory's messages are the same for
                // both paths.
                Exception exception = ExceptionFactory("DeleteDisabilityDeterminationSourceTypeDescriptorById", response);
                if (exception != null) {
                    throw exception;
                }
            }

            // Header names become dictionary keys. ToDictionary throws ArgumentException if the
            // response repeats a header name, so such a response fails here even after passing the
            // factory.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Deletes an existing resource using the resource &#39;id&#39;.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception> 
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed since the last GET.</param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task DeleteDisabilityDeterminationSourceTypeDescriptorByIdAsync(string id, string ifMatch = null) {
        
             // The ApiResponse is discarded. Callers who need the status code or an ETag header
             // must call the WithHttpInfo variant.
             await DeleteDisabilityDeterminationSourceTypeDescriptorByIdAsyncWithHttpInfo(id, ifMatch);
            

        }

        /// <summary>
        /// Deletes an existing resource using the resource &#39;id&#39;.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception> 
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed since the last GET.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteDisabilityDeterminationSourceTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null) {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling DisabilityDeterminationSourceTypeDescriptorsApi->DeleteDisabilityDeterminationSourceTypeDescriptorById");

            // This mirrors the synchronous delete step for step. Only the awaited CallApiAsync
            // differs, so changes to either method must be made in both.
            var path = "/ralvobex/disabilityDeterminationSourceTypeDescriptors/{id}";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This is a per-call copy of the default headers. A duplicate Accept or If-Match
            // already in the defaults makes Add throw here as well.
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
                        String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
                        if (httpHeaderAccept != null)
                                        headerParams.Add("Accept", httpHeaderAccept);

                        
            // "id" is a path parameter
                            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id));

                // header parameter
                if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch));

                
                                    // The token is read at call time, so a token refreshed on the
                                    // Configuration between calls is used by the next request.
                                    if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path,
                    Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The same factory rules as the synchronous path apply. An exception is thrown
                // from the awaiting code, so it surfaces when the returned task is awaited.
                Exception exception = ExceptionFactory("DeleteDisabilityDeterminationSourceTypeDescriptorById", response);
                if (exception != null) {
                    throw exception;
                }
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// This returns only the deserialized list. Use the WithHttpInfo variant to read the
        /// Total-Count header requested through totalCount.
        /// </summary>
        public List<TrackedChangesRalvoBexDisabilityDeterminationSourceTypeDescriptorDelete> DeletesDisabilityDeterminationSourceTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null) {
             ApiResponse<List< TrackedChangesRalvoBexDisabilityDeterminationSourceTypeDescriptorDelete >> localVarResponse = DeletesDisabilityDeterminationSourceTypeDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// This is a GET of deleted entries between change versions. Every filter is optional here,
        /// and none of them is checked on the client side.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexDisabilityDeterminationSourceTypeDescriptorDelete>> DeletesDisabilityDeterminationSourceTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null) {
            
            // "deletes" is a fixed path segment, so no path parameters are filled for this call.
            var path = "/ralvobex/disabilityDeterminationSourceTypeDescriptors/deletes";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-call header copy. Use-Snapshot is added with Add, so a default Use-Snapshot
            // header makes this throw ArgumentException.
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
                        String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
                        if (httpHeaderAccept != null)
                                        headerParams.Add("Accept", httpHeaderAccept);

                        
 
                // Only non-null values become query parameters, so null means the server's default
                // applies, not zero. The empty prefix passes each name unchanged, e.g. offset 100
                // becomes offset=100.
                if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset));
                                    if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit));
                                    // The change-version bounds are sent only when both are given.
                                    // Nothing here checks that minChangeVersion is no greater than
                                    // maxChangeVersion.
                                    if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion));
                                    if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion));
                                    // totalCount only asks the server for a Total-Count header. It
                                    // does not change the list returned in the body.
                                    if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount));
                 // header parameter
                if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot));

                
                                    if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // This is the raw HTTP status, kept for the returned ApiResponse whatever the factory
            // decides.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesDisabilityDeterminationSourceTypeDescriptors", response);
                if (exception != null) {
                    throw exception;
                }
            }

            // The body is deserialized into the list type named here. Changing the model type
            // means changing both the typeof argument and the cast, or the cast throws at run
            // time.
            return new ApiResponse<List<TrackedChangesRalvoBexDisabilityDeterminationSourceTypeDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexDisabilityDeterminationSourceTypeDescriptorDelete>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexDisabilityDeterminationSourceTypeDescriptorDelete>)));
            
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to be returned. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound of change versions to be returned.</param>
        /// <param name="maxChangeVersion">Sets the upper bound of change versions to be returned.</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided.</param>
        /// <param name="useSnapshot">Indicates if an available Snapshot should be used.</param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexDisabilityDeterminationSourceTypeDescriptorDelete>> DeletesDisabilityDeterminationSourceTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null) {
        
             // This discards the headers, including Total-Count. Call the WithHttpInfo variant
             // when paging with totalCount.
             ApiResponse<List<TrackedChangesRalvoBexDisabilityDeterminationSourceTypeDescriptorDelete>> localVarResponse = await DeletesDisabilityDeterminationSourceTypeDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
            

        }

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to be returned. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound of change versions to be returned.</param>
        /// <param name="maxChangeVersion">Sets the upper bound of change versions to be returned.</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided.</param>
        /// <param name="useSnapshot">Indicates if an available Snapshot should be used.</param>
        /// <returns>Task of ApiResponse (List<TrackedChangesRalvoBexDisabilityDeterminationSourceTypeDescriptorDelete>)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexDisabilityDeterminationSourceTypeDescriptorDelete>>> DeletesDisabilityDeterminationSourceTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null) {

            // This is the async twin of the synchronous deletes call and must keep the same query
            // names and order.
            var path = "/ralvobex/disabilityDeterminationSourceTypeDescriptors/deletes";
            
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
                        String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
                        if (httpHeaderAccept != null)
                                        headerParams.Add("Accept", httpHeaderAccept);

                        
 
                // Query parameters are appended in this fixed order, and only for non-null values.
                if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset));
                                    if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit));
                                    if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion));
                                    if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion));
                                    if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount));
                 // header parameter
                if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot));

                
                                    if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path,
                    Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesDisabilityDeterminationSourceTypeDescriptors", response);
                if (exception != null) {
                    throw exception;
                }
            }

            // As in the synchronous path, the typeof argument and the cast must name the same list
            // type.
            return new ApiResponse<List<TrackedChangesRalvoBexDisabilityDeterminationSourceTypeDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexDisabilityDeterminationSourceTypeDescriptorDelete>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexDisabilityDeterminationSourceTypeDescriptorDelete>)));
            
        }

        /// <summary>
        /// This is the plain list call. Headers such as Total-Count are dropped, so use the
        /// WithHttpInfo variant to read them.
        /// </summary>
        public List<MelbeLix.Sdk.Models.Descriptors.RalvoBexDisabilityDeterminationSourceTypeDescriptor> GetDisabilityDeterminationSourceTypeDescriptors (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null) {
             ApiResponse<List< MelbeLix.Sdk.Models.Descriptors.RalvoBexDisabilityDeterminationSourceTypeDescriptor >> localVarResponse = GetDisabilityDeterminationSourceTypeDescriptorsWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// This lists descriptors with optional paging, change-version and field filters. Every
        /// argument is optional, and a call with none sends no query string at all.
        /// </summary>
        public ApiResponse<List<MelbeLix.Sdk.Models.Descriptors.RalvoBexDisabilityDeterminationSourceTypeDescriptor>> GetDisabilityDeterminationSourceTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null) {
            
            // Listing and creating share this path and differ only by HTTP method.
            var path = "/ralvobex/disabilityDeterminationSourceTypeDescriptors";
            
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
                        String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
                        if (httpHeaderAccept != null)
                                        headerParams.Add("Accept", httpHeaderAccept);

                        
 
                // offset/limit and pageToken/pageSize are both sent when given. Nothing here stops
                // a caller from mixing the two paging styles; that is left to the server.
                if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset));
                                    if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit));
                                    if (pageToken != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken));
                                    if (pageSize != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize));
                                    if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion));
                                    if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion));
                                    if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount));
                                    if (codeValue != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue));
                                    if (description != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description));
                                    // Dates are formatted by ParameterToString in the ApiClient,
                                    // so the wire format is set there, not here.
                                    if (effectiveBeginDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate));
                                    if (effectiveEndDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate));
                                    // Here id filters the list as a query value. In the by-id
                                    // methods it is a path segment instead.
                                    if (id != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id));
                                    // The C# parameter is named _namespace because namespace is a
                                    // keyword. The query name sent is still "namespace".
                                    if (_namespace != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace));
                                    if (shortDescription != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription));
                 // header parameter
                if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot));

                
                                    if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetDisabilityDeterminationSourceTypeDescriptors", response);
                if (exception != null) {
                    throw exception;
                }
            }

            // The cast and the typeof argument must stay the same type.
            return new ApiResponse<List<MelbeLix.Sdk.Models.Descriptors.RalvoBexDisabilityDeterminationSourceTypeDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<MelbeLix.Sdk.Models.Descriptors.RalvoBexDisabilityDeterminationSourceTypeDescriptor>) Configuration.ApiClient.Deserialize(response, typeof(List<MelbeLix.Sdk.Models.Descriptors.RalvoBexDisabilityDeterminationSourceTypeDescriptor>)));
            
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the &#39;Get&#39; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to be returned. (optional)</param>
        /// <param name="pageToken">Page continuation value retrieved from prior &#39;page-reset&#39;, &#39;page-forward&#39;, or &#39;page-backwards&#39; request.. (optional)</param>
        /// <param name="pageSize">Sets the number of items to be returned on each page of a retrieval result. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound of change versions to be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound of change versions to be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided.</param>
        /// <param name="codeValue"></param>
        /// <param name="description"></param>
        /// <param name="effectiveBeginDate"></param>
        /// <param name="effectiveEndDate"></param>
        /// <param name="id"></param>
        /// <param name="_namespace"></param>
        /// <param name="shortDescription"></param>
        /// <param name="useSnapshot">Indicates if an available Snapshot should be used.</param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<List<MelbeLix.Sdk.Models.Descriptors.RalvoBexDisabilityDeterminationSourceTypeDescriptor>> GetDisabilityDeterminationSourceTypeDescriptorsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null) {
        
             // This returns Data only. Response headers are lost.
             ApiResponse<List<MelbeLix.Sdk.Models.Descriptors.RalvoBexDisabilityDeterminationSourceTypeDescriptor>> localVarResponse = await GetDisabilityDeterminationSourceTypeDescriptorsAsyncWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
             return localVarResponse.Data;
            

        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the &#39;Get&#39; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to be returned. (optional)</param>
        /// <param name="pageToken">Page continuation value retrieved from prior &#39;page-reset&#39;, &#39;page-forward&#39;, or &#39;page-backwards&#39; request.. (optional)</param>
        /// <param name="pageSize">Sets the number of items to be returned on each page of a retrieval result. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound of change versions to be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound of change versions to be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided.</param>
        /// <param name="codeValue"></param>
        /// <param name="description"></param>
        /// <param name="effectiveBeginDate"></param>
        /// <param name="effectiveEndDate"></param>
        /// <param name="id"></param>
        /// <param name="_namespace"></param>
        /// <param name="shortDescription"></param>
        /// <param name="useSnapshot">Indicates if an available Snapshot should be used.</param>
        /// <returns>Task of ApiResponse (List<RalvoBexDisabilityDeterminationSourceTypeDescriptor>)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<MelbeLix.Sdk.Models.Descriptors.RalvoBexDisabilityDeterminationSourceTypeDescriptor>>> GetDisabilityDeterminationSourceTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null) {

            // This is the async twin of the list call and must keep the same parameter order and
            // query names.
            var path = "/ralvobex/disabilityDeterminationSourceTypeDescriptors";
            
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
                        String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
                        if (httpHeaderAccept != null)
                                        headerParams.Add("Accept", httpHeaderAccept);

                        
 
                // The same rule applies: null arguments are left out, and the rest are appended in
                // code order.
                if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset));
                                    if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit));
                                    if (pageToken != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken));
                                    if (pageSize != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize));
                                    if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion));
                                    if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion));
                                    if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount));
                                    if (codeValue != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue));
                                    if (description != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description));
                                    if (effectiveBeginDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate));
                                    if (effectiveEndDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate));
                                    if (id != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id));
                                    // The keyword-safe name _namespace is still sent as
                                    // "namespace".
                                    if (_namespace != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace));
                                    if (shortDescription != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription));
                 // header parameter
                if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot));

                
                                    if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path,
                    Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetDisabilityDeterminationSourceTypeDescriptors", response);
                if (exception != null) {
                    throw exception;
                }
            }

            return new ApiResponse<List<MelbeLix.Sdk.Models.Descriptors.RalvoBexDisabilityDeterminationSourceTypeDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<MelbeLix.Sdk.Models.Descriptors.RalvoBexDisabilityDeterminationSourceTypeDescriptor>) Configuration.ApiClient.Deserialize(response, typeof(List<MelbeLix.Sdk.Models.Descriptors.RalvoBexDisabilityDeterminationSourceTypeDescriptor>)));
            
        }

        /// <summary>
        /// This returns the descriptor only. Use the WithHttpInfo variant to read its ETag for a
        /// later If-Match.
        /// </summary>
        public MelbeLix.Sdk.Models.Descriptors.RalvoBexDisabilityDeterminationSourceTypeDescriptor GetDisabilityDeterminationSourceTypeDescriptorsById (string id, string ifNoneMatch = null, bool? useSnapshot = null) {
             ApiResponse<MelbeLix.Sdk.Models.Descriptors.RalvoBexDisabilityDeterminationSourceTypeDescriptor> localVarResponse = GetDisabilityDeterminationSourceTypeDescriptorsByIdWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// This is a GET of one descriptor. A null id throws ApiException with status 400 before
        /// any request is made. An empty id is not rejected here.
        /// </summary>
        public ApiResponse<MelbeLix.Sdk.Models.Descriptors.RalvoBexDisabilityDeterminationSourceTypeDescriptor> GetDisabilityDeterminationSourceTypeDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null) {

            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling DisabilityDeterminationSourceTypeDescriptorsApi->GetDisabilityDeterminationSourceTypeDescriptorsById");

            var path = "/ralvobex/disabilityDeterminationSourceTypeDescriptors/{id}";
            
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
                        String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
                        if (httpHeaderAccept != null)
                                        headerParams.Add("Accept", httpHeaderAccept);

                        
            // "id" is a path parameter
                            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id));

                            // header parameter
                if (ifNoneMatch != null) headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch));

                                // header parameter
                if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot));

                
                                    if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetDisabilityDeterminationSourceTypeDescriptorsById", response);
                if (exception != null) {
                    throw exception;
                }
            }

            // The single-item body is cast to the descriptor type. The cast and the typeof
            // argument must change together.
            return new ApiResponse<MelbeLix.Sdk.Models.Descriptors.RalvoBexDisabilityDeterminationSourceTypeDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (MelbeLix.Sdk.Models.Descriptors.RalvoBexDisabilityDeterminationSourceTypeDescriptor) Configuration.ApiClient.Deserialize(response, typeof(MelbeLix.Sdk.Models.Descriptors.RalvoBexDisabilityDeterminationSourceTypeDescriptor)));
            
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s property values (using the &#39;Get&#39; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer when the data has not changed.</param>
        /// <param name="useSnapshot">Indicates if an available Snapshot should be used.</param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Models.Descriptors.RalvoBexDisabilityDeterminationSourceTypeDescriptor> GetDisabilityDeterminationSourceTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null) {
        
             // Data only. The ETag header is not available from this overload.
             ApiResponse<MelbeLix.Sdk.Models.Descriptors.RalvoBexDisabilityDeterminationSourceTypeDescriptor> localVarResponse = await GetDisabilityDeterminationSourceTypeDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;
            

        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s property values (using the &#39;Get&#39; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer when the data has not changed.</param>
        /// <param name="useSnapshot">Indicates if an available Snapshot should be used.</param>
        /// <returns>Task of ApiResponse (RalvoBexDisabilityDeterminationSourceTypeDescriptor)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<MelbeLix.Sdk.Models.Descriptors.RalvoBexDisabilityDeterminationSourceTypeDescriptor>> GetDisabilityDeterminationSourceTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null) {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling DisabilityDeterminationSourceTypeDescriptorsApi->GetDisabilityDeterminationSourceTypeDescriptorsById");

            // This is the async twin of the by-id GET and must keep the same headers.
            var path = "/ralvobex/disabilityDeterminationSourceTypeDescriptors/{id}";
            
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
                        String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
                        if (httpHeaderAccept != null)
                                        headerParams.Add("Accept", httpHeaderAccept);

                        
            // "id" is a path parameter
                            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id));

                            // header parameter
                if (ifNoneMatch != null) headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch));

                                // header parameter
                if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot));

                
                                    if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path,
                    Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetDisabilityDeterminationSourceTypeDescriptorsById", response);
                if (exception != null) {
                    throw exception;
                }
            }

            return new ApiResponse<MelbeLix.Sdk.Models.Descriptors.RalvoBexDisabilityDeterminationSourceTypeDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (MelbeLix.Sdk.Models.Descriptors.RalvoBexDisabilityDeterminationSourceTypeDescriptor) Configuration.ApiClient.Deserialize(response, typeof(MelbeLix.Sdk.Models.Descriptors.RalvoBexDisabilityDeterminationSourceTypeDescriptor)));
            
        }

        /// <summary>
        /// This returns the partition summary only. Per the summary below, the server requires both
        /// change-version bounds, but this overload lets them be null.
        /// </summary>
        public MelbeLix.Sdk.Models.Descriptors.InlineResponse200 GetDisabilityDeterminationSourceTypeDescriptorsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null) {
             ApiResponse<MelbeLix.Sdk.Models.Descriptors.InlineResponse200> localVarResponse = GetDisabilityDeterminationSourceTypeDescriptorsPartitionsWithHttpInfo(number, minChangeVersion, maxChangeVersion, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// This is a GET of partition counts. number is sent as given and is not checked against
        /// the 1 to 32 range described in the documentation.
        /// </summary>
        public ApiResponse<MelbeLix.Sdk.Models.Descriptors.InlineResponse200> GetDisabilityDeterminationSourceTypeDescriptorsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null) {
            
            // "partitions" is a fixed segment, and no path parameters are used.
            var path = "/ralvobex/disabilityDeterminationSourceTypeDescriptors/partitions";
            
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
                        String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
                        if (httpHeaderAccept != null)
                                        headerParams.Add("Accept", httpHeaderAccept);

                        
 
                // The documentation caps the useful count at the smaller of number and
                // ceiling((max - min + 1) / 512). For example, versions 1 to 2048 give 2048 / 512
                // = 4, so number 10 yields at most 4 partitions.
                if (number != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number));
                                    if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion));
                                    if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion));
                                    // These field values narrow the counted set. Null values are
                                    // left out of the query.
                                    if (codeValue != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue));
                                    if (description != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description));
                                    if (effectiveBeginDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate));
                                    if (effectiveEndDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate));
                                    if (id != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id));
                                    if (_namespace != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace));
                                    if (shortDescription != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription));
                 // header parameter
                if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot));

                
                                    if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetDisabilityDeterminationSourceTypeDescriptorsPartitions", response);
                if (exception != null) {
                    throw exception;
                }
            }

            // The response model is InlineResponse200. The cast and the typeof argument must name
            // the same type.
            return new ApiResponse<MelbeLix.Sdk.Models.Descriptors.InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (MelbeLix.Sdk.Models.Descriptors.InlineResponse200) Configuration.ApiClient.Deserialize(response, typeof(MelbeLix.Sdk.Models.Descriptors.InlineResponse200)));
            
        }

        /// <summary>
        /// Retrieves specifically identified partitions resources, and the total number of items in each partition. This endpoint will return the actual number of items based upon any search filters and authorization scope. The minChangeVersion and maxChangeVersion parameters are always required.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Required parameter for partitioned endpoints, which sets the number of individual partitions. strong(Number of partitions or ceiling(MaxChangeVersion-MinChangeVersion+1)/512), whichever is smaller)(Range: 1 - 32)</param>
        /// <param name="minChangeVersion">Sets the lower bound of change versions to be returned.   </param>
        /// <param name="maxChangeVersion">Sets the upper bound of change versions to be returned.   </param>
        /// <param name="codeValue">Partition result set based on value in this field. (optional)</param>
        /// <param name="description">Partition result set based on value in this field. (optional)</param>
        /// <param name="effectiveBeginDate">Partition result set based on value in this field. (optional)</param>
        /// <param name="effectiveEndDate">Partition result set based on value in this field. (optional)</param>
        /// <param name="id">Partition result set based on value in this field. (optional)</param>
        /// <param name="_namespace">Partition result set based on value in this field. (optional)</param>
        /// <param name="shortDescription">Partition result set based on value in this field. (optional)</param>
        /// <param name="useSnapshot">Indicates if an available Snapshot should be used.</param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<InlineResponse200> GetDisabilityDeterminationSourceTypeDescriptorsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null) {
        
             // Data only. Response headers are discarded.
             ApiResponse<MelbeLix.Sdk.Models.Descriptors.InlineResponse200> localVarResponse = await GetDisabilityDeterminationSourceTypeDescriptorsPartitionsAsyncWithHttpInfo(number, minChangeVersion, maxChangeVersion, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
             return localVarResponse.Data;
            

        }

        /// <summary>
        /// Retrieves specifically identified partitions resources, and the total number of items in each partition. This endpoint will return the actual number of items based upon any search filters and authorization scope. The minChangeVersion and maxChangeVersion parameters are always required.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Required parameter for partitioned endpoints, which sets the number of individual partitions. strong(Number of partitions or ceiling(MaxChangeVersion-MinChangeVersion+1)/512), whichever is smaller)(Range: 1 - 32)</param>
        /// <param name="minChangeVersion">Sets the lower bound of change versions to be returned.   </param>
        /// <param name="maxChangeVersion">Sets the upper bound of change versions to be returned.   </param>
        /// <param name="codeValue">Partition result set based on value in this field. (optional)</param>
        /// <param name="description">Partition result set based on value in this field. (optional)</param>
        /// <param name="effectiveBeginDate">Partition result set based on value in this field. (optional)</param>
        /// <param name="effectiveEndDate">Partition result set based on value in this field. (optional)</param>
        /// <param name="id">Partition result set based on value in this field. (optional)</param>
        /// <param name="_namespace">Partition result set based on value in this field. (optional)</param>
        /// <param name="shortDescription">Partition result set based on value in this field. (optional)</param>
        /// <param name="useSnapshot">Indicates if an available Snapshot should be used.</param>
        /// <returns>Task of ApiResponse (InlineResponse200)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetDisabilityDeterminationSourceTypeDescriptorsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null) {

            // This is the async twin of the partitions call, with the same query order.
            var path = "/ralvobex/disabilityDeterminationSourceTypeDescriptors/partitions";
            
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
                        String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
                        if (httpHeaderAccept != null)
                                        headerParams.Add("Accept", httpHeaderAccept);

                        
 
                // The same rule applies: only non-null values are sent, and number is not
                // range-checked.
                if (number != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number));
                                    if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion));
                                    if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion));
                                    if (codeValue != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue));
                                    if (description != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description));
                                    if (effectiveBeginDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate));
                                    if (effectiveEndDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate));
                                    if (id != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id));
                                    if (_namespace != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace));
                                    if (shortDescription != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription));
                 // header parameter
                if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot));

                
                                    if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path,
                    Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetDisabilityDeterminationSourceTypeDescriptorsPartitions", response);
                if (exception != null) {
                    throw exception;
                }
            }

            return new ApiResponse<MelbeLix.Sdk.Models.Descriptors.InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (MelbeLix.Sdk.Models.Descriptors.InlineResponse200) Configuration.ApiClient.Deserialize(response, typeof(MelbeLix.Sdk.Models.Descriptors.InlineResponse200)));
            
        }

        /// <summary>
        /// This returns only the key-change list. Use the WithHttpInfo variant for Total-Count.
        /// </summary>
        public List<TrackedChangesRalvoBexDisabilityDeterminationSourceTypeDescriptorKeyChange> KeyChangesDisabilityDeterminationSourceTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null) {
             ApiResponse<List< TrackedChangesRalvoBexDisabilityDeterminationSourceTypeDescriptorKeyChange >> localVarResponse = KeyChangesDisabilityDeterminationSourceTypeDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// This is a GET of key changes between change versions. Its parameters and header handling
        /// match the deletes call except for the path and the result type.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexDisabilityDeterminationSourceTypeDescriptorKeyChange>> KeyChangesDisabilityDeterminationSourceTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null) {
            
            // "keyChanges" is a fixed path segment. Its casing must match the server route
            // exactly.
            var path = "/ralvobex/disabilityDeterminationSourceTypeDescriptors/keyChanges";
            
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
                        String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
                        if (httpHeaderAccept != null)
                                        headerParams.Add("Accept", httpHeaderAccept);

                        
 
                // Null arguments are left out of the query. Otherwise the order is offset, limit,
                // the two bounds, then totalCount.
                if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset));
                                    if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit));
                                    if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion));
                                    if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion));
                                    if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount));
                 // header parameter
                if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot));

                
                                    if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesDisabilityDeterminationSourceTypeDescriptors", response);
                if (exception != null) {
                    throw exception;
                }
            }

            // The list type in the cast and in typeof must match.
            return new ApiResponse<List<TrackedChangesRalvoBexDisabilityDeterminationSourceTypeDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexDisabilityDeterminationSourceTypeDescriptorKeyChange>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexDisabilityDeterminationSourceTypeDescriptorKeyChange>)));
            
        }

        /// <summary>
        /// Retrieves key changes based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to be returned. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound of change versions to be returned.</param>
        /// <param name="maxChangeVersion">Sets the upper bound of change versions to be returned.</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided.</param>
        /// <param name="useSnapshot">Indicates if an available Snapshot should be used.</param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexDisabilityDeterminationSourceTypeDescriptorKeyChange>> KeyChangesDisabilityDeterminationSourceTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null) {
        
             // Data only. Headers are dropped.
             ApiResponse<List<TrackedChangesRalvoBexDisabilityDeterminationSourceTypeDescriptorKeyChange>> localVarResponse = await KeyChangesDisabilityDeterminationSourceTypeDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
            

        }

        /// <summary>
        /// Retrieves key changes based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to be returned. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound of change versions to be returned.</param>
        /// <param name="maxChangeVersion">Sets the upper bound of change versions to be returned.</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided.</param>
        /// <param name="useSnapshot">Indicates if an available Snapshot should be used.</param>
        /// <returns>Task of ApiResponse (List<TrackedChangesRalvoBexDisabilityDeterminationSourceTypeDescriptorKeyChange>)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexDisabilityDeterminationSourceTypeDescriptorKeyChange>>> KeyChangesDisabilityDeterminationSourceTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null) {

            // This is the async twin of the key-changes call.
            var path = "/ralvobex/disabilityDeterminationSourceTypeDescriptors/keyChanges";
            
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
                        String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
                        if (httpHeaderAccept != null)
                                        headerParams.Add("Accept", httpHeaderAccept);

                        
 
                // This follows the same inclusion and order rules as the synchronous key-changes
                // call.
                if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset));
                                    if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit));
                                    if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion));
                                    if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion));
                                    if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount));
                 // header parameter
                if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot));

                
                                    if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path,
                    Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesDisabilityDeterminationSourceTypeDescriptors", response);
                if (exception != null) {
                    throw exception;
                }
            }

            return new ApiResponse<List<TrackedChangesRalvoBexDisabilityDeterminationSourceTypeDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexDisabilityDeterminationSourceTypeDescriptorKeyChange>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexDisabilityDeterminationSourceTypeDescriptorKeyChange>)));
            
        }

        /// <summary>
        /// This is a POST of one descriptor. A null model throws ApiException with status 400
        /// before any request is made. The returned Data is always null; the status code and
        /// headers, such as Location, are the result.
        /// </summary>
        public ApiResponse<Object> PostDisabilityDeterminationSourceTypeDescriptorWithHttpInfo (MelbeLix.Sdk.Models.Descriptors.RalvoBexDisabilityDeterminationSourceTypeDescriptor disabilityDeterminationSourceTypeDescriptor) {

            // verify the required parameter 'disabilityDeterminationSourceTypeDescriptor' is set
            if (disabilityDeterminationSourceTypeDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'disabilityDeterminationSourceTypeDescriptor' when calling DisabilityDeterminationSourceTypeDescriptorsApi->PostDisabilityDeterminationSourceTypeDescriptor");

            // This is the collection path shared with listing. POST here creates or updates by
            // natural key, not by id.
            var path = "/ralvobex/disabilityDeterminationSourceTypeDescriptors";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-call header copy. An Accept header already in the defaults makes Add throw.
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
                        String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
                        if (httpHeaderAccept != null)
                                        headerParams.Add("Accept", httpHeaderAccept);

                        
                                            // The model is serialized to a JSON string by the
                                            // ApiClient. That string, not the object, becomes the
                                            // request body.
                                            if (disabilityDeterminationSourceTypeDescriptor != null && disabilityDeterminationSourceTypeDescriptor.GetType() != typeof(byte[]))
                        {
                            postBody = Configuration.ApiClient.Serialize(disabilityDeterminationSourceTypeDescriptor); // http body (model) parameter
                        }
                        else
                        {
                            postBody = disabilityDeterminationSourceTypeDescriptor; // byte array
                        }
                
                                    // The token is checked on each call. An empty token sends the
                                    // POST without an Authorization header.
                                    if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path, 
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The raw status is kept, e.g. 200 or 201, and returned whether or not the factory
            // throws.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostDisabilityDeterminationSourceTypeDescriptor", response);
                if (exception != null) {
                    throw exception;
                }
            }

            // No body is deserialized for POST. Callers read the outcome from the status code and
            // headers.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The &#x27;id&#x27; field may not be used to identify the resource, but a web service may support using the &#x27;id&#x27; for update-only in the context of PUT (by requiring If-Match header). Either full or partial representations are supported depending on the resource definition and implementation capabilities.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="disabilityDeterminationSourceTypeDescriptor">The JSON representation of the &lt;i&gt;disabilityDeterminationSourceTypeDescriptor&lt;/i&gt; resource to be created or updated.</param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task PostDisabilityDeterminationSourceTypeDescriptorAsync(MelbeLix.Sdk.Models.Descriptors.RalvoBexDisabilityDeterminationSourceTypeDescriptor disabilityDeterminationSourceTypeDescriptor) {
        
             // This discards the ApiResponse, so the Location header of a new resource is not
             // available from this overload.
             await PostDisabilityDeterminationSourceTypeDescriptorAsyncWithHttpInfo(disabilityDeterminationSourceTypeDescriptor);
            

        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The &#x27;id&#x27; field may not be used to identify the resource, but a web service may support using the &#x27;id&#x27; for update-only in the context of PUT (by requiring If-Match header). Either full or partial representations are supported depending on the resource definition and implementation capabilities.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="disabilityDeterminationSourceTypeDescriptor">The JSON representation of the &lt;i&gt;disabilityDeterminationSourceTypeDescriptor&lt;/i&gt; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostDisabilityDeterminationSourceTypeDescriptorAsyncWithHttpInfo(MelbeLix.Sdk.Models.Descriptors.RalvoBexDisabilityDeterminationSourceTypeDescriptor disabilityDeterminationSourceTypeDescriptor) {
            // verify the required parameter 'disabilityDeterminationSourceTypeDescriptor' is set
            if (disabilityDeterminationSourceTypeDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'disabilityDeterminationSourceTypeDescriptor' when calling DisabilityDeterminationSourceTypeDescriptorsApi->PostDisabilityDeterminationSourceTypeDescriptor");

            // This is the async twin of the POST and must keep the same body handling.
            var path = "/ralvobex/disabilityDeterminationSourceTypeDescriptors";
            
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
                        String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
                        if (httpHeaderAccept != null)
                                        headerParams.Add("Accept", httpHeaderAccept);

                        
                                            // Serialization happens before the token is read, so a
                                            // serializer exception stops the call before any
                                            // header or network work.
                                            if (disabilityDeterminationSourceTypeDescriptor != null && disabilityDeterminationSourceTypeDescriptor.GetType() != typeof(byte[]))
                        {
                            postBody = Configuration.ApiClient.Serialize(disabilityDeterminationSourceTypeDescriptor); // http body (model) parameter
                        }
                        else
                        {
                            postBody = disabilityDeterminationSourceTypeDescriptor; // byte array
                        }
                
                                    if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path,
                    Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostDisabilityDeterminationSourceTypeDescriptor", response);
                if (exception != null) {
                    throw exception;
                }
            }

            // Data is always null here, as in the synchronous POST.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// This is a PUT by id. Both id and the model are required, and either being null throws
        /// ApiException with status 400. The id check runs first, so with both null the message
        /// names id.
        /// </summary>
        public ApiResponse<Object> PutDisabilityDeterminationSourceTypeDescriptorWithHttpInfo (string id, MelbeLix.Sdk.Models.Descriptors.RalvoBexDisabilityDeterminationSourceTypeDescriptor disabilityDeterminationSourceTypeDescriptor, string ifMatch = null) {

            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling DisabilityDeterminationSourceTypeDescriptorsApi->PutDisabilityDeterminationSourceTypeDescriptor");
            // verify the required parameter 'disabilityDeterminationSourceTypeDescriptor' is set
            if (disabilityDeterminationSourceTypeDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'disabilityDeterminationSourceTypeDescriptor' when calling DisabilityDeterminationSourceTypeDescriptorsApi->PutDisabilityDeterminationSourceTypeDescriptor");

            // The {id} placeholder is filled from pathParams. The model's own id field does not
            // choose the target.
            var path = "/ralvobex/disabilityDeterminationSourceTypeDescriptors/{id}";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-call header copy. An Accept or If-Match header already in the defaults makes
            // Add throw ArgumentException.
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
                        String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
                        if (httpHeaderAccept != null)
                                        headerParams.Add("Accept", httpHeaderAccept);

                        
            // "id" is a path parameter
                            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id));

                 // header parameter
                if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch));

                                
                                            // The model is sent as a serialized JSON string in the
                                            // body.
                                            if (disabilityDeterminationSourceTypeDescriptor != null && disabilityDeterminationSourceTypeDescriptor.GetType() != typeof(byte[]))
                        {
                            postBody = Configuration.ApiClient.Serialize(disabilityDeterminationSourceTypeDescriptor); // http body (model) parameter
                        }
                        else
                        {
                            postBody = disabilityDeterminationSourceTypeDescriptor; // byte array
                        }
                
                                    // This replaces any Authorization header from the defaults
                                    // whenever a token is set.
                                    if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path, 
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutDisabilityDeterminationSourceTypeDescriptor", response);
                if (exception != null) {
                    throw exception;
                }
            }

            // No body is read for PUT. Data is always null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Updates a resource based on the resource &#x27;id&#x27;. The &#x27;id&#x27; must be retrieved by the consumer from the Location header on a POST response (or similar process)
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="disabilityDeterminationSourceTypeDescriptor">The JSON representation of the &lt;i&gt;disabilityDeterminationSourceTypeDescriptor&lt;/i&gt; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed since the last GET.</param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task PutDisabilityDeterminationSourceTypeDescriptorAsync(string id, MelbeLix.Sdk.Models.Descriptors.RalvoBexDisabilityDeterminationSourceTypeDescriptor disabilityDeterminationSourceTypeDescriptor, string ifMatch = null) {
        
             // This discards the ApiResponse, including any new ETag from the update.
             await PutDisabilityDeterminationSourceTypeDescriptorAsyncWithHttpInfo(id, disabilityDeterminationSourceTypeDescriptor, ifMatch);
            

        }

        /// <summary>
        /// Updates a resource based on the resource &#x27;id&#x27;. The &#x27;id&#x27; must be retrieved by the consumer from the Location header on a POST response (or similar process)
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="disabilityDeterminationSourceTypeDescriptor">The JSON representation of the &lt;i&gt;disabilityDeterminationSourceTypeDescriptor&lt;/i&gt; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed since the last GET.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutDisabilityDeterminationSourceTypeDescriptorAsyncWithHttpInfo(string id, MelbeLix.Sdk.Models.Descriptors.RalvoBexDisabilityDeterminationSourceTypeDescriptor disabilityDeterminationSourceTypeDescriptor, string ifMatch = null) {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling DisabilityDeterminationSourceTypeDescriptorsApi->PutDisabilityDeterminationSourceTypeDescriptor");
            // verify the required parameter 'disabilityDeterminationSourceTypeDescriptor' is set
            if (disabilityDeterminationSourceTypeDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'disabilityDeterminationSourceTypeDescriptor' when calling DisabilityDeterminationSourceTypeDescriptorsApi->PutDisabilityDeterminationSourceTypeDescriptor");

            // This is the async twin of the PUT and must keep the same checks and headers.
            var path = "/ralvobex/disabilityDeterminationSourceTypeDescriptors/{id}";
            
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
                        String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
                        if (httpHeaderAccept != null)
                                        headerParams.Add("Accept", httpHeaderAccept);

                        
            // "id" is a path parameter
                            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id));

                 // header parameter
                if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch));

                                
                                            // The body is the model serialized to a JSON string by
                                            // the ApiClient.
                                            if (disabilityDeterminationSourceTypeDescriptor != null && disabilityDeterminationSourceTypeDescriptor.GetType() != typeof(byte[]))
                        {
                            postBody = Configuration.ApiClient.Serialize(disabilityDeterminationSourceTypeDescriptor); // http body (model) parameter
                        }
                        else
                        {
                            postBody = disabilityDeterminationSourceTypeDescriptor; // byte array
                        }
                
                                    if (!String.IsNullOrEmpty(this.Configuration.AccessToken)) headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path,
                    Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutDisabilityDeterminationSourceTypeDescriptor", response);
                if (exception != null) {
                    throw exception;
                }
            }

            // Data is always null. The status code and headers carry the result.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

    }
}
