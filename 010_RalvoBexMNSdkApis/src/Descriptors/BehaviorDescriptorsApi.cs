/*
 * Wraps seven REST operations on the /ralvobex/behaviorDescriptors resources: delete by id, fetch
 * by id, list, create, replace, and two lists read from the deletes and keyChanges sub-paths. Each
 * operation comes in four forms: a plain call, a WithHttpInfo call that also returns status and
 * headers, and async versions of both. The plain forms delegate to the WithHttpInfo forms and keep
 * only Data. Every WithHttpInfo method copies the configuration's default headers, adds Accept,
 * the optional parameters and a Bearer token, and hands the pieces to Configuration.ApiClient.
 * ExceptionFactory then sees the response before an ApiResponse is built. The only state shared
 * between calls is the Configuration instance and the exception-factory delegate.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Holds no per-request state besides Configuration and the exception-factory delegate, so each
    /// method rebuilds its path, headers, query pairs and body from nothing on every call.
    /// </summary>
    public class BehaviorDescriptorsApi : IBehaviorDescriptorsApi, IApiAccessor
    {
        /// <summary>
        /// Initial delegate that returns null for any operation name and response, meaning no
        /// exception is raised. Both constructors replace it with
        /// Configuration.DefaultExceptionFactory before any request method can run.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Creates a new Configuration whose BasePath is the given string, so this instance does
        /// not work on the object that Configuration.Default returns.
        /// </summary>
        public BehaviorDescriptorsApi(String basePath)
        {
            // Only BasePath is set here; AccessToken and DefaultHeader keep whatever values a new
            // Configuration starts with until the caller sets them.
            Configuration = new Configuration { BasePath = basePath };

            // From here on DefaultExceptionFactory decides, for every response, whether it becomes
            // an exception.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        
        /// <summary>
        /// Passing null, or nothing, selects whatever Configuration.Default returns. Otherwise the
        /// given object is kept by reference, so later changes to its AccessToken, DefaultHeader or
        /// ApiClient are seen by the next request made through this instance.
        /// </summary>
        public BehaviorDescriptorsApi(Configuration configuration = null)
        {
            if (configuration == null) // use the default one in Configuration
                Configuration = Configuration.Default;
            else
                Configuration = configuration;

            // Same choice as the other constructor: the null-returning initial delegate is
            // replaced by the configuration's default factory.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        
        /// <summary>
        /// Reads the URL back from the RestSharp client held in Configuration.ApiClient, not from a
        /// stored string, so the result follows whichever ApiClient the configuration holds at the
        /// time of the call.
        /// </summary>
        public String GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        
        [Obsolete("SetBasePath is deprecated, please do 'Configuration.ApiClient = new ApiClient(\"http://new-path\")' instead.")]
        public void SetBasePath(String basePath)
        {
           
        }

        
        /// <summary>
        /// Each request method reads Configuration afresh for headers, token and client, so
        /// assigning another instance affects every call started afterwards.
        /// </summary>
        public Configuration Configuration {get; set;}

        
        /// <summary>
        /// Each request reads this property twice, once for the null test and once to invoke the
        /// delegate. Setting it to null turns response checking off, and the ApiResponse is then
        /// built whatever the status code.
        /// </summary>
        public ExceptionFactory ExceptionFactory
        {
            get
            {
                // A multicast delegate would run every target but hand back only the last target's
                // exception, so an invocation list longer than one is refused. The check runs when
                // the delegate is read, not when it is set: a combined delegate can be stored but
                // makes the next request throw InvalidOperationException.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }

        
        /// <summary>
        /// Returns a ReadOnlyDictionary wrapped around Configuration.DefaultHeader, not a copy.
        /// Callers cannot change the headers through this view, but headers added later through
        /// Configuration appear in it.
        /// </summary>
        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        
        /// <summary>
        /// Forwards to Configuration.AddDefaultHeader. The header goes into the configuration that
        /// any other API object using the same instance also reads, and it is copied into every
        /// later request from this class.
        /// </summary>
        [Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            this.Configuration.AddDefaultHeader(key, value);
        }

        
        /// <summary>
        /// Synchronous DELETE that discards the ApiResponse. Failures reach the caller only as
        /// exceptions, from the id check or from ExceptionFactory.
        /// </summary>
        public void DeleteBehaviorDescriptorById (string id, string ifMatch = null)
        {
             DeleteBehaviorDescriptorByIdWithHttpInfo(id, ifMatch);
        }

        
        /// <summary>
        /// Sends DELETE to the {id} path and returns the status code and headers with Data left
        /// null, because no reply body is read. A null id is rejected locally with
        /// ApiException(400) before any network traffic. Only null is rejected, so an empty string
        /// passes this check.
        /// </summary>
        public ApiResponse<Object> DeleteBehaviorDescriptorByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling BehaviorDescriptorsApi->DeleteBehaviorDescriptorById");

            // The placeholder name matches the "id" key that is added to pathParams further down.
            var path = "/ralvobex/behaviorDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copies Configuration.DefaultHeader into a new dictionary, so headers added for this
            // one request never reach the shared defaults. Later steps use Add, so a default
            // header already named Accept or If-Match makes this call throw ArgumentException.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"            };
            // ApiClient picks the Content-Type from a single candidate. It is computed even though
            // DELETE sends no body, and it is passed to CallApi as it is.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"            };
            // When SelectHeaderAccept returns null, no Accept header is added and the request goes
            // out without one.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // ParameterToString produces the text stored under "id", so every pathParams value is
            // a string by the time CallApi receives it.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is an HTTP conditional header: it asks the server to delete only if the
            // resource's current entity tag equals the given value. When ifMatch is null the
            // header is left out and the delete is unconditional.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The indexer, unlike Add, overwrites any Authorization entry copied from
                // DefaultHeader, so a non-empty AccessToken takes precedence. For example, token
                // "abc" gives "Bearer abc". A null or empty token adds nothing, and any default
                // Authorization value stays in place.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Casts RestSharp's HttpStatusCode enum to its numeric value for the ApiResponse; for
            // example, NoContent becomes 204.
            int statusCode = (int) response.StatusCode;

            // The factory receives the operation name and the raw response. A null return means
            // the response is accepted and the method goes on to build its result.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteBehaviorDescriptorById", response);
                if (exception != null) throw exception;
            }

            // Data is null because DELETE replies are not deserialized. Headers are flattened by
            // name with ToDictionary, which throws ArgumentException if the response carries the
            // same header name twice.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        
        /// <summary>
        /// Async form of the plain delete. It awaits the WithHttpInfo form and drops its result, so
        /// only exceptions reach the caller.
        /// </summary>
        public async System.Threading.Tasks.Task DeleteBehaviorDescriptorByIdAsync (string id, string ifMatch = null)
        {
             await DeleteBehaviorDescriptorByIdAsyncWithHttpInfo(id, ifMatch);

        }

        
        /// <summary>
        /// Builds the same request as the synchronous delete and only awaits CallApiAsync instead.
        /// Because this is an async method, the ApiException for a null id is stored in the
        /// returned task and surfaces when the task is awaited, not when the method is called.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteBehaviorDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling BehaviorDescriptorsApi->DeleteBehaviorDescriptorById");

            var path = "/ralvobex/behaviorDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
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

            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status code is read and the exception check runs only after the awaited response
            // arrives, in the same order as in the synchronous version.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Uses the same operation name as the synchronous method, so a factory cannot tell
                // sync and async calls apart by name.
                Exception exception = ExceptionFactory("DeleteBehaviorDescriptorById", response);
                if (exception != null) throw exception;
            }

            // The result matches the synchronous delete: status code, flattened headers and null
            // Data.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        
        /// <summary>
        /// Returns only the deserialized list; the status code and headers produced by
        /// DeletesBehaviorDescriptorsWithHttpInfo are discarded.
        /// </summary>
        public List<TrackedChangesRalvoBexBehaviorDescriptorDelete> DeletesBehaviorDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             ApiResponse<List<TrackedChangesRalvoBexBehaviorDescriptorDelete>> localVarResponse = DeletesBehaviorDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

        
        /// <summary>
        /// GET on the deletes sub-path. All six inputs are optional, and each one that is null is
        /// left out of the request entirely. Called with no arguments, it sends no query string and
        /// no Snapshot-Identifier header.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexBehaviorDescriptorDelete>> DeletesBehaviorDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // This path has no placeholder, so pathParams stays empty for this operation.
            var path = "/ralvobex/behaviorDescriptors/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A fresh copy of the defaults, as in every request method here, so adding Accept or
            // Snapshot-Identifier below cannot change the configuration.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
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

            // Query pairs are appended in code order and only for non-null values. For example,
            // offset 0 and limit 25 give two pairs, offset first and then limit. The 0 is still
            // sent because only null is skipped.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The change-version bounds are long? and each is added on its own, so a caller may
            // pass one bound without the other.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount is a bool? and is treated like the numeric values: false is still sent,
            // and only null leaves it out.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Snapshot-Identifier travels as a header, not as a query pair. Because Add is used, a
            // default header with the same name makes this call throw.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The bearer token is set last among the headers, after all optional headers, and
                // replaces any default Authorization entry.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The numeric status is kept for the caller of the WithHttpInfo form; the plain form
            // discards it.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // "DeletesBehaviorDescriptors" is the name a custom factory receives when it
                // decides how to report a failed listing.
                Exception exception = ExceptionFactory("DeletesBehaviorDescriptors", response);
                if (exception != null) throw exception;
            }

            // ApiClient.Deserialize returns object. The direct cast throws InvalidCastException if
            // it yields another type, while a null result passes through as null Data.
            return new ApiResponse<List<TrackedChangesRalvoBexBehaviorDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexBehaviorDescriptorDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexBehaviorDescriptorDelete>)));
            
        }

        
        /// <summary>
        /// Async list call that returns only Data from the awaited WithHttpInfo form.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexBehaviorDescriptorDelete>> DeletesBehaviorDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             ApiResponse<List<TrackedChangesRalvoBexBehaviorDescriptorDelete>> localVarResponse = await DeletesBehaviorDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;

        }

        
        /// <summary>
        /// Async version of the deletes listing. Its request assembly is identical to the
        /// synchronous method, so any change to how a parameter is sent has to be made in both.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexBehaviorDescriptorDelete>>> DeletesBehaviorDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // Same fixed path as the synchronous listing; no path parameters are added.
            var path = "/ralvobex/behaviorDescriptors/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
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

            // Same null-skipping, order-preserving query building as the synchronous form.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Header form of the snapshot value, sent only when it is non-null.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is read after the awaited call completes.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // A non-null exception from the factory is thrown here, so it surfaces through the
                // awaited task.
                Exception exception = ExceptionFactory("DeletesBehaviorDescriptors", response);
                if (exception != null) throw exception;
            }

            // Deserialized the same way as in the synchronous listing, after the awaited response
            // has passed the exception check.
            return new ApiResponse<List<TrackedChangesRalvoBexBehaviorDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexBehaviorDescriptorDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexBehaviorDescriptorDelete>)));
            
        }

        
        /// <summary>
        /// Plain list call. Besides the paging and change-version inputs of the deletes and
        /// keyChanges lists, it accepts behaviorDescriptorId as an extra filter.
        /// </summary>
        public List<RalvoBexBehaviorDescriptor> GetBehaviorDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? behaviorDescriptorId = null, string snapshotIdentifier = null)
        {
             ApiResponse<List<RalvoBexBehaviorDescriptor>> localVarResponse = GetBehaviorDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, behaviorDescriptorId, snapshotIdentifier);
             return localVarResponse.Data;
        }

        
        /// <summary>
        /// GET on the collection path with seven optional inputs: six become query pairs and
        /// snapshotIdentifier becomes a header.
        /// </summary>
        public ApiResponse<List<RalvoBexBehaviorDescriptor>> GetBehaviorDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? behaviorDescriptorId = null, string snapshotIdentifier = null)
        {

            // Same path as PostBehaviorDescriptor; only the HTTP method, GET here and POST there,
            // tells the two apart.
            var path = "/ralvobex/behaviorDescriptors";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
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

            // Each non-null paging or version value becomes query pairs through
            // ParameterToKeyValuePairs. For example, limit 50 alone gives exactly one pair.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // behaviorDescriptorId is an int sent in the query string. GetBehaviorDescriptorsById
            // instead puts a string id into the path.
            if (behaviorDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "behaviorDescriptorId", behaviorDescriptorId)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // A custom factory sees "GetBehaviorDescriptors" for this listing and can vary its
                // handling by operation.
                Exception exception = ExceptionFactory("GetBehaviorDescriptors", response);
                if (exception != null) throw exception;
            }

            // The reply is deserialized as List<RalvoBexBehaviorDescriptor>, and that list is what
            // the plain form returns.
            return new ApiResponse<List<RalvoBexBehaviorDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexBehaviorDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexBehaviorDescriptor>)));
            
        }

        
        /// <summary>
        /// Async list call. It returns Data from the awaited WithHttpInfo form and drops the status
        /// and headers.
        /// </summary>
        public async System.Threading.Tasks.Task<List<RalvoBexBehaviorDescriptor>> GetBehaviorDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? behaviorDescriptorId = null, string snapshotIdentifier = null)
        {
             ApiResponse<List<RalvoBexBehaviorDescriptor>> localVarResponse = await GetBehaviorDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, behaviorDescriptorId, snapshotIdentifier);
             return localVarResponse.Data;

        }

        
        /// <summary>
        /// Async copy of the collection GET. The seven inputs are handled exactly as in the
        /// synchronous method, and the two must be kept in step.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexBehaviorDescriptor>>> GetBehaviorDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? behaviorDescriptorId = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/behaviorDescriptors";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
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

            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The filter id goes into the query, as in the synchronous listing.
            if (behaviorDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "behaviorDescriptorId", behaviorDescriptorId)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetBehaviorDescriptors", response);
                if (exception != null) throw exception;
            }

            // The result is built only after the awaited response has passed the factory check.
            return new ApiResponse<List<RalvoBexBehaviorDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexBehaviorDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexBehaviorDescriptor>)));
            
        }

        
        /// <summary>
        /// Returns the single deserialized descriptor. Response headers can only be reached through
        /// the WithHttpInfo form.
        /// </summary>
        public RalvoBexBehaviorDescriptor GetBehaviorDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             ApiResponse<RalvoBexBehaviorDescriptor> localVarResponse = GetBehaviorDescriptorsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;
        }

        
        /// <summary>
        /// GET by string id. A null id is rejected with ApiException(400) before any request is
        /// sent. ifNoneMatch and snapshotIdentifier are optional headers, each sent only when it is
        /// non-null.
        /// </summary>
        public ApiResponse<RalvoBexBehaviorDescriptor> GetBehaviorDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling BehaviorDescriptorsApi->GetBehaviorDescriptorsById");

            // Same {id} template as the delete and put operations; the "id" path entry fills it.
            var path = "/ralvobex/behaviorDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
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

            // The id is converted with ParameterToString before it is stored in pathParams.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match asks the server for a 304 Not Modified reply when the resource still
            // has the given entity tag. By HTTP rules such a reply has no body; what the factory
            // and Deserialize make of it is up to them.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Both optional headers use Add, so a default header with either name makes this call
            // throw ArgumentException.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory receives "GetBehaviorDescriptorsById" to identify this single-item
                // fetch.
                Exception exception = ExceptionFactory("GetBehaviorDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // Deserialized into a single RalvoBexBehaviorDescriptor, not a list, because this path
            // addresses one resource.
            return new ApiResponse<RalvoBexBehaviorDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexBehaviorDescriptor) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexBehaviorDescriptor)));
            
        }

        
        /// <summary>
        /// Async single fetch that returns only the descriptor from the awaited WithHttpInfo form.
        /// </summary>
        public async System.Threading.Tasks.Task<RalvoBexBehaviorDescriptor> GetBehaviorDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             ApiResponse<RalvoBexBehaviorDescriptor> localVarResponse = await GetBehaviorDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;

        }

        
        /// <summary>
        /// Async version of the fetch by id. A null id fails the returned task with
        /// ApiException(400) instead of throwing at the call.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexBehaviorDescriptor>> GetBehaviorDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling BehaviorDescriptorsApi->GetBehaviorDescriptorsById");

            var path = "/ralvobex/behaviorDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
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

            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The conditional header is added only for a non-null value, as in the synchronous
            // fetch.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetBehaviorDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // A single descriptor is deserialized after the awaited response has passed the
            // factory check.
            return new ApiResponse<RalvoBexBehaviorDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexBehaviorDescriptor) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexBehaviorDescriptor)));
            
        }

        
        /// <summary>
        /// Plain call for the keyChanges listing; returns only the deserialized list of key-change
        /// entries.
        /// </summary>
        public List<TrackedChangesRalvoBexBehaviorDescriptorKeyChange> KeyChangesBehaviorDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             ApiResponse<List<TrackedChangesRalvoBexBehaviorDescriptorKeyChange>> localVarResponse = KeyChangesBehaviorDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

        
        /// <summary>
        /// GET on the keyChanges sub-path. It handles its six parameters like the deletes listing
        /// and differs only in path, operation name and result element type.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexBehaviorDescriptorKeyChange>> KeyChangesBehaviorDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // Fixed sub-path with no placeholder, so pathParams stays empty.
            var path = "/ralvobex/behaviorDescriptors/keyChanges";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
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

            // Only non-null inputs become query pairs, appended in the order written here.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot value is sent as a header, not in the query string.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // "KeyChangesBehaviorDescriptors" is the name the factory receives for this
                // listing.
                Exception exception = ExceptionFactory("KeyChangesBehaviorDescriptors", response);
                if (exception != null) throw exception;
            }

            // The reply is deserialized as a list of
            // TrackedChangesRalvoBexBehaviorDescriptorKeyChange and cast directly; a null result
            // becomes null Data.
            return new ApiResponse<List<TrackedChangesRalvoBexBehaviorDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexBehaviorDescriptorKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexBehaviorDescriptorKeyChange>)));
            
        }

        
        /// <summary>
        /// Async keyChanges call that returns only Data from the awaited WithHttpInfo form.
        /// </summary>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexBehaviorDescriptorKeyChange>> KeyChangesBehaviorDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             ApiResponse<List<TrackedChangesRalvoBexBehaviorDescriptorKeyChange>> localVarResponse = await KeyChangesBehaviorDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;

        }

        
        /// <summary>
        /// Async copy of the keyChanges request. Parameter handling matches the synchronous form
        /// line for line.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexBehaviorDescriptorKeyChange>>> KeyChangesBehaviorDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // Same keyChanges path as the synchronous method.
            var path = "/ralvobex/behaviorDescriptors/keyChanges";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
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

            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Header added only when snapshotIdentifier is non-null.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesBehaviorDescriptors", response);
                if (exception != null) throw exception;
            }

            // Deserialized after the awaited response has passed the exception check.
            return new ApiResponse<List<TrackedChangesRalvoBexBehaviorDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexBehaviorDescriptorKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexBehaviorDescriptorKeyChange>)));
            
        }

        
        /// <summary>
        /// Sends the descriptor as a POST body and discards the response; nothing from the reply is
        /// returned.
        /// </summary>
        public void PostBehaviorDescriptor (RalvoBexBehaviorDescriptor behaviorDescriptor)
        {
             PostBehaviorDescriptorWithHttpInfo(behaviorDescriptor);
        }

        
        /// <summary>
        /// A null descriptor is rejected locally with ApiException(400). Data in the returned
        /// ApiResponse is null because no reply body is deserialized, so anything the server sends
        /// back is available only through the status and headers.
        /// </summary>
        public ApiResponse<Object> PostBehaviorDescriptorWithHttpInfo (RalvoBexBehaviorDescriptor behaviorDescriptor)
        {
            // verify the required parameter 'behaviorDescriptor' is set
            if (behaviorDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'behaviorDescriptor' when calling BehaviorDescriptorsApi->PostBehaviorDescriptor");

            // Collection path with no placeholder. POST here creates a resource, while GET on the
            // same path lists them.
            var path = "/ralvobex/behaviorDescriptors";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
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

            // The model is passed through ApiClient.Serialize, and the result becomes the request
            // body sent with the Content-Type selected above.
            if (behaviorDescriptor != null && behaviorDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(behaviorDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = behaviorDescriptor; // byte array
            }

            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The bearer token is added after the body is prepared; the order does not matter,
                // because each step writes to its own variable.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The numeric status is kept so WithHttpInfo callers can inspect it, for example to
            // tell 200 from 201.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // "PostBehaviorDescriptor" is passed so the factory can tell a failed create from
                // other operations.
                Exception exception = ExceptionFactory("PostBehaviorDescriptor", response);
                if (exception != null) throw exception;
            }

            // Data stays null; only the status code and flattened headers come back.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        
        /// <summary>
        /// Async create that awaits the WithHttpInfo form and drops its result.
        /// </summary>
        public async System.Threading.Tasks.Task PostBehaviorDescriptorAsync (RalvoBexBehaviorDescriptor behaviorDescriptor)
        {
             await PostBehaviorDescriptorAsyncWithHttpInfo(behaviorDescriptor);

        }

        
        /// <summary>
        /// Async version of the create. A null descriptor faults the returned task with
        /// ApiException(400) instead of throwing at the call.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostBehaviorDescriptorAsyncWithHttpInfo (RalvoBexBehaviorDescriptor behaviorDescriptor)
        {
            // verify the required parameter 'behaviorDescriptor' is set
            if (behaviorDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'behaviorDescriptor' when calling BehaviorDescriptorsApi->PostBehaviorDescriptor");

            var path = "/ralvobex/behaviorDescriptors";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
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

            // Serialized the same way as in the synchronous create before being handed to
            // CallApiAsync.
            if (behaviorDescriptor != null && behaviorDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(behaviorDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = behaviorDescriptor; // byte array
            }

            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostBehaviorDescriptor", response);
                if (exception != null) throw exception;
            }

            // Same shape as the synchronous result: status code, headers and null Data.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        
        /// <summary>
        /// Replaces the descriptor at the given id with the supplied body and discards the
        /// response. ifMatch can make the replacement conditional.
        /// </summary>
        public void PutBehaviorDescriptor (string id, RalvoBexBehaviorDescriptor behaviorDescriptor, string ifMatch = null)
        {
             PutBehaviorDescriptorWithHttpInfo(id, behaviorDescriptor, ifMatch);
        }

        
        /// <summary>
        /// id and behaviorDescriptor are both required and are checked in that order, so with both
        /// null the exception message names id. The id fills the path and the serialized model
        /// forms the body.
        /// </summary>
        public ApiResponse<Object> PutBehaviorDescriptorWithHttpInfo (string id, RalvoBexBehaviorDescriptor behaviorDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling BehaviorDescriptorsApi->PutBehaviorDescriptor");
            // verify the required parameter 'behaviorDescriptor' is set
            if (behaviorDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'behaviorDescriptor' when calling BehaviorDescriptorsApi->PutBehaviorDescriptor");

            // Same {id} template as the fetch and delete; only the HTTP method differs.
            var path = "/ralvobex/behaviorDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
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

            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // With If-Match on a PUT, the server should apply the replacement only if the
            // resource's current entity tag matches, which keeps an edit made elsewhere from being
            // silently overwritten. When ifMatch is null the replace is unconditional.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The path entry, the header and the body go into separate collections, so the order
            // of these three steps does not change the request.
            if (behaviorDescriptor != null && behaviorDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(behaviorDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = behaviorDescriptor; // byte array
            }

            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is recorded for the ApiResponse before the factory may throw.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // "PutBehaviorDescriptor" identifies the replace operation to the factory.
                Exception exception = ExceptionFactory("PutBehaviorDescriptor", response);
                if (exception != null) throw exception;
            }

            // Data is null because no reply body is deserialized for a replace.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        
        /// <summary>
        /// Async replace that awaits the WithHttpInfo form and keeps none of its result.
        /// </summary>
        public async System.Threading.Tasks.Task PutBehaviorDescriptorAsync (string id, RalvoBexBehaviorDescriptor behaviorDescriptor, string ifMatch = null)
        {
             await PutBehaviorDescriptorAsyncWithHttpInfo(id, behaviorDescriptor, ifMatch);

        }

        
        /// <summary>
        /// Async version of the replace. Both required-argument checks fault the returned task
        /// instead of throwing when the method is called.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutBehaviorDescriptorAsyncWithHttpInfo (string id, RalvoBexBehaviorDescriptor behaviorDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling BehaviorDescriptorsApi->PutBehaviorDescriptor");
            // verify the required parameter 'behaviorDescriptor' is set
            if (behaviorDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'behaviorDescriptor' when calling BehaviorDescriptorsApi->PutBehaviorDescriptor");

            var path = "/ralvobex/behaviorDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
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

            // The id becomes the path entry and ifMatch an optional header, exactly as in the
            // synchronous replace.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The body is produced by ApiClient.Serialize, as in every body-carrying method here.
            if (behaviorDescriptor != null && behaviorDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(behaviorDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = behaviorDescriptor; // byte array
            }

            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutBehaviorDescriptor", response);
                if (exception != null) throw exception;
            }

            // Same result as the synchronous replace: status code, flattened headers and null
            // Data.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

    }
}
