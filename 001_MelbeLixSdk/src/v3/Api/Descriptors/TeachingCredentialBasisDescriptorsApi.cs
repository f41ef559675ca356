/*
 * Wraps the HTTP operations under /ralvobex/teachingCredentialBasisDescriptors in typed C# calls:
 * delete by id, list from the deletes path, list with paging and filters, fetch one by id, create,
 * and replace by id. Each operation has a sync pair and an async pair, and the short method in
 * each pair only forwards to its WithHttpInfo method and returns that response's Data or nothing.
 * Every WithHttpInfo method checks its required arguments and builds fresh path, query and header
 * collections from Configuration. It then sends through Configuration.ApiClient, hands the raw
 * response to ExceptionFactory, and wraps the status, headers and deserialized body in an
 * ApiResponse. The Configuration object and the exception-factory delegate are the only state the
 * operations share, and each call reads them again.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// The instance holds only a Configuration and an exception-factory delegate, and no request
    /// method writes to either. Each call builds its own collections, so nothing from one request
    /// is carried into the next through this object.
    /// </summary>
    public class TeachingCredentialBasisDescriptorsApi : ITeachingCredentialBasisDescriptorsApi, IApiAccessor
    {
        /// <summary>
        /// This placeholder returns null for every response, so under it no response would become
        /// an exception. Both constructors overwrite it before any request can run, so it matters
        /// only until construction finishes.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        public TeachingCredentialBasisDescriptorsApi(String basePath)
        {
            // Builds a new Configuration that carries the given base path. Every other setting
            // comes from that type's own initial values, and no other API object receives this
            // instance unless it is passed along.
            Configuration = new Client.Configuration { BasePath = basePath };

            // The factory is read from the configuration just built, so error handling follows
            // that configuration's default rather than the null-returning placeholder.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        public TeachingCredentialBasisDescriptorsApi(Client.Configuration configuration = null)
        {
            // A null argument, which is also what the parameterless form passes, falls back to
            // Client.Configuration.Default instead of building a new object. A caller-supplied
            // configuration is stored by reference, so later changes to it are seen by this
            // instance.
            if (configuration == null) 
                Configuration = Client.Configuration.Default;
            else
                Configuration = configuration;

            // Assigned after Configuration is chosen, because it reads DefaultExceptionFactory
            // from whichever configuration was picked.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        public String GetBasePath()
        {
            // Reports the base URL of the RestClient inside Configuration.ApiClient rather than a
            // stored string, so the result follows whatever client the configuration holds at the
            // moment of the call.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        [Obsolete("SetBasePath is deprecated, please do 'Configuration.ApiClient = new ApiClient(\"http://new-path\")' instead.")]
        public void SetBasePath(String basePath)
        {
            // do nothing
        }

        /// <summary>
        /// Every request method reaches ApiClient, DefaultHeader and AccessToken through this
        /// property at call time. Assigning a different Configuration therefore changes where, and
        /// with what headers and token, later requests are sent.
        /// </summary>
        public Client.Configuration Configuration { get; set; }

        public Client.ExceptionFactory ExceptionFactory
        {
            // Delegates combined with + or += run every target, but the call returns only the last
            // target's result. Exceptions built by the earlier factories would be dropped without
            // notice, so a combined delegate is rejected instead.
            get
            {
                // GetInvocationList().Length is 1 for a plain delegate. For f1 + f2 it is 2, which
                // makes this read throw, while a null field skips the check and is returned as is.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    // The error is raised when the property is read, which happens at the next
                    // request's error check. It is not raised when the combined delegate is
                    // assigned through the setter.
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            // The setter accepts any value. Null makes every request skip the error check and
            // return an ApiResponse whatever its status, and a multicast value fails only on a
            // later read.
            set { _exceptionFactory = value; }
        }
        
        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // Returns a read-only wrapper around the configuration's live header dictionary, not a
            // snapshot. Headers added later show through it, but callers cannot add or remove
            // entries via the wrapper.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        [Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            // Writes to the configuration's defaults. Each request starts by copying
            // Configuration.DefaultHeader, so the header goes out on every later request from any
            // API object sharing this Configuration.
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        public void DeleteTeachingCredentialBasisDescriptorById(string id, string ifMatch = null)
        {
             // The ApiResponse is discarded. Failures still surface, because the WithHttpInfo
             // method throws for a null id and when ExceptionFactory returns an exception.
             DeleteTeachingCredentialBasisDescriptorByIdWithHttpInfo(id, ifMatch);
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public MelbeLix.Sdk.Client.ApiResponse<Object> DeleteTeachingCredentialBasisDescriptorByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling TeachingCredentialBasisDescriptorsApi->DeleteTeachingCredentialBasisDescriptorById");

            // The {id} placeholder stays in the string here; the value travels separately in
            // pathParams under the key "id". A null id has already been turned into an
            // ApiException with code 400 before this point, so no request was attempted.
            var path_ = "/ralvobex/teachingCredentialBasisDescriptors/{id}";
    
            // path (url segment) parameters
            var pathParams = new Dictionary<String, String>();

            // query parameters
            var queryParams = new List<KeyValuePair<String, String>>();

            // header parameters
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);

            // form parameters
            var formParams = new Dictionary<String, String>();

            // file parameters
            var fileParams = new Dictionary<String, FileParameter>();

            // body parameter
            Object postBody = null;

            // make the HTTP request
            var contentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] {"application/json"});
            // Only application/json is offered for both Content-Type and Accept. A null result
            // from SelectHeaderAccept means the request goes out with no Accept header at all.
            var accept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] {"application/json"});
            // headerParams is a copy of the defaults, so entries added here stay local to this
            // request. Dictionary.Add throws ArgumentException on a duplicate key, so the default
            // headers must not already contain Accept.
            if (accept != null)
                headerParams.Add("Accept", accept);
                
            // id is known to be non-null after the earlier check, so this entry is always added.
            // ParameterToString produces the text that fills {id} in path_.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only when a value is given. Under HTTP conditional rules a server
            // can answer 412 Precondition Failed when the tag no longer matches; without the
            // header the delete carries no precondition.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // add bearer access token
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path_, 
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);

            // HttpStatusCode values are the numeric HTTP codes, so the (Int32) cast below turns
            // NoContent into 204 and NotFound into 404.
            var statusCode = response.StatusCode;

            // This is false only if a caller assigned null to ExceptionFactory. In that case no
            // status is turned into an exception here, and even a 500 comes back wrapped in an
            // ApiResponse.
            if (ExceptionFactory != null)
            {
                // The operation name lets one shared factory label its exception. The factory
                // alone decides which responses count as failures.
                var exception = ExceptionFactory("DeleteTeachingCredentialBasisDescriptorById", response);
                // A null result accepts the response. A non-null exception is thrown before any
                // ApiResponse is built, so a rejected response never reaches the caller as a
                // return value.
                if (exception != null) throw exception;
            }

            // A delete returns no model, so Data is null. Headers are flattened by name with each
            // value converted by ToString, and LINQ ToDictionary throws ArgumentException if two
            // headers share a name.
            return new ApiResponse<Object>((Int32)statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
            
        }
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteTeachingCredentialBasisDescriptorByIdAsync(string id, string ifMatch = null)
        {
             // Awaits the full-response method and drops its result. The returned Task faults with
             // the same exceptions the sync path would throw.
             await DeleteTeachingCredentialBasisDescriptorByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> DeleteTeachingCredentialBasisDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling TeachingCredentialBasisDescriptorsApi->DeleteTeachingCredentialBasisDescriptorById");

            // Because this method is async, a missing id becomes an ApiException stored in the
            // returned Task rather than thrown at the call site. It surfaces when the Task is
            // awaited, and no request is sent.
            var path_ = "/ralvobex/teachingCredentialBasisDescriptors/{id}";
    
            // path (url segment) parameters
            var pathParams = new Dictionary<String, String>();

            // query parameters
            var queryParams = new List<KeyValuePair<String, String>>();

            // header parameters
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);

            // form parameters
            var formParams = new Dictionary<String, String>();

            // file parameters
            var fileParams = new Dictionary<String, FileParameter>();

            // body parameter
            Object postBody = null;

            // make the HTTP request
            var contentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] {"application/json"});
            // Negotiation matches the sync delete: JSON is offered for both Content-Type and
            // Accept. A null Accept choice leaves the header out.
            var accept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] {"application/json"});
            // As in the sync path, a default header named Accept would make this Add throw
            // ArgumentException.
            if (accept != null)
                headerParams.Add("Accept", accept);
                
            // The key "id" must match the {id} placeholder in path_. The sync and async variants
            // use the same key and must be kept in step.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The optional concurrency tag goes in a header, never in the path or query. Omitting
            // it sends an unconditional delete.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // add bearer access token
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);

            // The awaited CallApiAsync result is cast to IRestResponse, and status and headers are
            // read from it exactly as in the sync path.
            var statusCode = response.StatusCode;

            // The same null-factory rule applies: with no factory, every response, whatever its
            // status, is returned as an ApiResponse.
            if (ExceptionFactory != null)
            {
                // Uses the same operation name as the sync variant, so a factory cannot tell the
                // two call styles apart by name.
                var exception = ExceptionFactory("DeleteTeachingCredentialBasisDescriptorById", response);
                // Throwing inside the async method faults the returned Task, so the caller sees
                // the exception when awaiting.
                if (exception != null) throw exception;
            }

            // Builds the same status-and-headers result as the sync delete, with Data left null.
            return new ApiResponse<Object>((Int32)statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
            
        }


        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <returns>List&lt;RalvoBexTeachingCredentialBasisDescriptor&gt;</returns>
        public List<RalvoBexTeachingCredentialBasisDescriptor> DeletesTeachingCredentialBasisDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null)
        {
             // Returns only the deserialized list and drops status and headers; call the
             // WithHttpInfo variant when those are needed.
             ApiResponse<List<RalvoBexTeachingCredentialBasisDescriptor>> localVarResponse = DeletesTeachingCredentialBasisDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion);
             return localVarResponse.Data;
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexTeachingCredentialBasisDescriptor&gt;</returns>
        public MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexTeachingCredentialBasisDescriptor>> DeletesTeachingCredentialBasisDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null)
        {

            // A fixed path with no placeholders, so pathParams stays empty. The call is a GET even
            // though the path segment is named deletes.
            var path_ = "/ralvobex/teachingCredentialBasisDescriptors/deletes";
    
            // path (url segment) parameters
            var pathParams = new Dictionary<String, String>();

            // query parameters
            var queryParams = new List<KeyValuePair<String, String>>();

            // header parameters
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);

            // form parameters
            var formParams = new Dictionary<String, String>();

            // file parameters
            var fileParams = new Dictionary<String, FileParameter>();

            // body parameter
            Object postBody = null;

            // make the HTTP request
            var contentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] {"application/json"});
            // Unlike the by-id operations, this request has no conditional header, so Accept and
            // Authorization are the only headers added beyond the defaults.
            var accept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] {"application/json"});
            if (accept != null)
                headerParams.Add("Accept", accept);
                
            // Each filter is sent only when it has a value. With offset 20, limit 10 and the rest
            // null, exactly two query pairs are added, offset and limit, and nothing is sent for
            // the other two.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The two change-version bounds travel as separate query keys. This method does not
            // compare them, so a minimum above the maximum is sent unchanged.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // add bearer access token
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);

            // The cast to Int32 below keeps the numeric code, so OK becomes 200.
            var statusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The name given to the factory is the plural operation name, which differs from
                // the list call's name, so the two can be told apart in error handling.
                var exception = ExceptionFactory("DeletesTeachingCredentialBasisDescriptors", response);
                if (exception != null) throw exception;
            }

            // Deserialize returns object, and the cast throws InvalidCastException if it yields
            // another type. A null result passes through as null Data rather than an empty list.
            return new ApiResponse<List<RalvoBexTeachingCredentialBasisDescriptor>>((Int32)statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexTeachingCredentialBasisDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexTeachingCredentialBasisDescriptor>)));
            
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexTeachingCredentialBasisDescriptor&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexTeachingCredentialBasisDescriptor>> DeletesTeachingCredentialBasisDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null)
        {
             // Awaits the full-response method and unwraps Data, so the caller gets the same list
             // the sync path would return, wrapped in a Task.
             ApiResponse<List<RalvoBexTeachingCredentialBasisDescriptor>> localVarResponse = await DeletesTeachingCredentialBasisDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion);
             return localVarResponse.Data;

        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexTeachingCredentialBasisDescriptor&gt;)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexTeachingCredentialBasisDescriptor>>> DeletesTeachingCredentialBasisDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null)
        {

            // Same fixed path and GET method as the sync variant, with no required arguments, so
            // nothing here can fail before the request is sent.
            var path_ = "/ralvobex/teachingCredentialBasisDescriptors/deletes";
    
            // path (url segment) parameters
            var pathParams = new Dictionary<String, String>();

            // query parameters
            var queryParams = new List<KeyValuePair<String, String>>();

            // header parameters
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);

            // form parameters
            var formParams = new Dictionary<String, String>();

            // file parameters
            var fileParams = new Dictionary<String, FileParameter>();

            // body parameter
            Object postBody = null;

            // make the HTTP request
            var contentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] {"application/json"});
            // Accept negotiation is identical to the sync listing, offering only application/json.
            var accept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] {"application/json"});
            if (accept != null)
                headerParams.Add("Accept", accept);
                
            // Query pairs are appended in a fixed order: offset, limit, minChangeVersion,
            // maxChangeVersion. For equal arguments the sync and async variants therefore build
            // identical lists.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            // A maxChangeVersion of 0 is still sent, because the test is for null, not for zero.
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // add bearer access token
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);

            // Status is read from the awaited response in the same way as in the sync path.
            var statusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name matches the sync listing, so one factory rule covers both.
                var exception = ExceptionFactory("DeletesTeachingCredentialBasisDescriptors", response);
                if (exception != null) throw exception;
            }

            // Same list cast as the sync variant: a null deserialization result becomes null Data,
            // and a type mismatch throws InvalidCastException.
            return new ApiResponse<List<RalvoBexTeachingCredentialBasisDescriptor>>((Int32)statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexTeachingCredentialBasisDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexTeachingCredentialBasisDescriptor>)));
            
        }


        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="teachingCredentialBasisDescriptorId"> (optional)</param>
        /// <returns>List&lt;RalvoBexTeachingCredentialBasisDescriptor&gt;</returns>
        public List<RalvoBexTeachingCredentialBasisDescriptor> GetTeachingCredentialBasisDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? teachingCredentialBasisDescriptorId = null)
        {
             // Forwards all six filters by position. Any new parameter must be added here and in
             // the async method in the same order as the WithHttpInfo signature.
             ApiResponse<List<RalvoBexTeachingCredentialBasisDescriptor>> localVarResponse = GetTeachingCredentialBasisDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, teachingCredentialBasisDescriptorId);
             return localVarResponse.Data;
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="teachingCredentialBasisDescriptorId"> (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexTeachingCredentialBasisDescriptor&gt;</returns>
        public MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexTeachingCredentialBasisDescriptor>> GetTeachingCredentialBasisDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? teachingCredentialBasisDescriptorId = null)
        {

            // The bare collection path is shared with the create operation; only the HTTP method,
            // GET here and POST there, separates the two.
            var path_ = "/ralvobex/teachingCredentialBasisDescriptors";
    
            // path (url segment) parameters
            var pathParams = new Dictionary<String, String>();

            // query parameters
            var queryParams = new List<KeyValuePair<String, String>>();

            // header parameters
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);

            // form parameters
            var formParams = new Dictionary<String, String>();

            // file parameters
            var fileParams = new Dictionary<String, FileParameter>();

            // body parameter
            Object postBody = null;

            // make the HTTP request
            var contentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] {"application/json"});
            // The list call offers JSON only, like every other operation here.
            var accept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] {"application/json"});
            if (accept != null)
                headerParams.Add("Accept", accept);
                
            // Paging values are passed as given. Negative numbers or a zero limit are not rejected
            // by this method and go to the server unchanged.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount is a bool?, so false is sent explicitly and only null leaves the key out.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // This id filter travels in the query string of the collection path as an int.
            // GetTeachingCredentialBasisDescriptorsById instead puts a string id into the path.
            if (teachingCredentialBasisDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "teachingCredentialBasisDescriptorId", teachingCredentialBasisDescriptorId)); // query parameter
            // add bearer access token
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);

            // The numeric code is kept for the ApiResponse, with HttpStatusCode values matching
            // HTTP codes.
            var statusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory sees the operation name and the full response, and can inspect the
                // status or body before deciding.
                var exception = ExceptionFactory("GetTeachingCredentialBasisDescriptors", response);
                // An exception from the factory ends the call here, so no deserialization is
                // attempted on a rejected response.
                if (exception != null) throw exception;
            }

            // Returns status, flattened headers and the list, so callers can read response headers
            // such as a total count next to the data when the server provides them.
            return new ApiResponse<List<RalvoBexTeachingCredentialBasisDescriptor>>((Int32)statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexTeachingCredentialBasisDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexTeachingCredentialBasisDescriptor>)));
            
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="teachingCredentialBasisDescriptorId"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexTeachingCredentialBasisDescriptor&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexTeachingCredentialBasisDescriptor>> GetTeachingCredentialBasisDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? teachingCredentialBasisDescriptorId = null)
        {
             // All six filters are forwarded in the same order as the sync list method.
             ApiResponse<List<RalvoBexTeachingCredentialBasisDescriptor>> localVarResponse = await GetTeachingCredentialBasisDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, teachingCredentialBasisDescriptorId);
             return localVarResponse.Data;

        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="teachingCredentialBasisDescriptorId"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexTeachingCredentialBasisDescriptor&gt;)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexTeachingCredentialBasisDescriptor>>> GetTeachingCredentialBasisDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? teachingCredentialBasisDescriptorId = null)
        {

            // Same collection path and GET method as the sync listing.
            var path_ = "/ralvobex/teachingCredentialBasisDescriptors";
    
            // path (url segment) parameters
            var pathParams = new Dictionary<String, String>();

            // query parameters
            var queryParams = new List<KeyValuePair<String, String>>();

            // header parameters
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);

            // form parameters
            var formParams = new Dictionary<String, String>();

            // file parameters
            var fileParams = new Dictionary<String, FileParameter>();

            // body parameter
            Object postBody = null;

            // make the HTTP request
            var contentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] {"application/json"});
            // Accept handling matches every other request built here.
            var accept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] {"application/json"});
            if (accept != null)
                headerParams.Add("Accept", accept);
                
            // The six optional filters are appended in the same order as the sync list call, each
            // only when non-null.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // As in the sync variant, a false totalCount is still sent.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The integer filter is rendered to text by ParameterToKeyValuePairs, just as the
            // other numeric filters are.
            if (teachingCredentialBasisDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "teachingCredentialBasisDescriptorId", teachingCredentialBasisDescriptorId)); // query parameter
            // add bearer access token
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);

            // Read from the awaited IRestResponse.
            var statusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same operation name as the sync list call.
                var exception = ExceptionFactory("GetTeachingCredentialBasisDescriptors", response);
                if (exception != null) throw exception;
            }

            // Same wrapping and cast rules as the sync list response.
            return new ApiResponse<List<RalvoBexTeachingCredentialBasisDescriptor>>((Int32)statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexTeachingCredentialBasisDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexTeachingCredentialBasisDescriptor>)));
            
        }


        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <returns>RalvoBexTeachingCredentialBasisDescriptor</returns>
        public RalvoBexTeachingCredentialBasisDescriptor GetTeachingCredentialBasisDescriptorsById(string id, string ifNoneMatch = null)
        {
             // Returns only the single deserialized model; status and headers are discarded.
             ApiResponse<RalvoBexTeachingCredentialBasisDescriptor> localVarResponse = GetTeachingCredentialBasisDescriptorsByIdWithHttpInfo(id, ifNoneMatch);
             return localVarResponse.Data;
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <returns>ApiResponse of RalvoBexTeachingCredentialBasisDescriptor</returns>
        public MelbeLix.Sdk.Client.ApiResponse<RalvoBexTeachingCredentialBasisDescriptor> GetTeachingCredentialBasisDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling TeachingCredentialBasisDescriptorsApi->GetTeachingCredentialBasisDescriptorsById");

            // Fetches one record by a string id placed in the path. A null id fails first with an
            // ApiException using code 400, and no request is sent.
            var path_ = "/ralvobex/teachingCredentialBasisDescriptors/{id}";
    
            // path (url segment) parameters
            var pathParams = new Dictionary<String, String>();

            // query parameters
            var queryParams = new List<KeyValuePair<String, String>>();

            // header parameters
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);

            // form parameters
            var formParams = new Dictionary<String, String>();

            // file parameters
            var fileParams = new Dictionary<String, FileParameter>();

            // body parameter
            Object postBody = null;

            // make the HTTP request
            var contentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] {"application/json"});
            // Only JSON is acceptable for the single-record response.
            var accept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] {"application/json"});
            if (accept != null)
                headerParams.Add("Accept", accept);
                
            // Fills {id} in path_; the value was already checked to be non-null.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match asks for a conditional read. A server following HTTP rules may reply
            // 304 Not Modified with no body when the tag still matches, and ExceptionFactory
            // decides whether that status throws.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // add bearer access token
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);

            // A 304 from a conditional read would appear here as NotModified, cast to 304 below.
            var statusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory gets the by-id operation name and can treat a missing record or an
                // unchanged one differently by status.
                var exception = ExceptionFactory("GetTeachingCredentialBasisDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // Casts the deserialized result to the single model type. A response with no body,
            // such as one answering a conditional read, depends on what Deserialize returns for
            // it.
            return new ApiResponse<RalvoBexTeachingCredentialBasisDescriptor>((Int32)statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexTeachingCredentialBasisDescriptor) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexTeachingCredentialBasisDescriptor)));
            
        }
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <returns>Task of RalvoBexTeachingCredentialBasisDescriptor</returns>
        public async System.Threading.Tasks.Task<RalvoBexTeachingCredentialBasisDescriptor> GetTeachingCredentialBasisDescriptorsByIdAsync(string id, string ifNoneMatch = null)
        {
             // Awaits the full-response call and returns only the model.
             ApiResponse<RalvoBexTeachingCredentialBasisDescriptor> localVarResponse = await GetTeachingCredentialBasisDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch);
             return localVarResponse.Data;

        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexTeachingCredentialBasisDescriptor)</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<RalvoBexTeachingCredentialBasisDescriptor>> GetTeachingCredentialBasisDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling TeachingCredentialBasisDescriptorsApi->GetTeachingCredentialBasisDescriptorsById");

            // As with the async delete, a null id becomes a faulted Task rather than an immediate
            // throw, and nothing is sent.
            var path_ = "/ralvobex/teachingCredentialBasisDescriptors/{id}";
    
            // path (url segment) parameters
            var pathParams = new Dictionary<String, String>();

            // query parameters
            var queryParams = new List<KeyValuePair<String, String>>();

            // header parameters
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);

            // form parameters
            var formParams = new Dictionary<String, String>();

            // file parameters
            var fileParams = new Dictionary<String, FileParameter>();

            // body parameter
            Object postBody = null;

            // make the HTTP request
            var contentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] {"application/json"});
            // JSON is offered as the only Accept type for the single-record response.
            var accept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] {"application/json"});
            if (accept != null)
                headerParams.Add("Accept", accept);
                
            // The path key must stay "id" to match the {id} placeholder in path_.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The conditional header is optional and, when omitted, the server receives a plain
            // GET.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // add bearer access token
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);

            // Status is taken from the awaited response.
            var statusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same operation name as the sync by-id call.
                var exception = ExceptionFactory("GetTeachingCredentialBasisDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // Single-model cast, identical to the sync path.
            return new ApiResponse<RalvoBexTeachingCredentialBasisDescriptor>((Int32)statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexTeachingCredentialBasisDescriptor) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexTeachingCredentialBasisDescriptor)));
            
        }


        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void PostTeachingCredentialBasisDescriptor(RalvoBexTeachingCredentialBasisDescriptor teachingCredentialBasisDescriptor)
        {
             // The create call returns nothing; any failure reaches the caller as an exception
             // from the full-response method.
             PostTeachingCredentialBasisDescriptorWithHttpInfo(teachingCredentialBasisDescriptor);
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of Object(void)</returns>
        public MelbeLix.Sdk.Client.ApiResponse<Object> PostTeachingCredentialBasisDescriptorWithHttpInfo(RalvoBexTeachingCredentialBasisDescriptor teachingCredentialBasisDescriptor)
        {
            // verify the required parameter 'teachingCredentialBasisDescriptor' is set
            if (teachingCredentialBasisDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'teachingCredentialBasisDescriptor' when calling TeachingCredentialBasisDescriptorsApi->PostTeachingCredentialBasisDescriptor");

            // Same collection path as the list call; sending POST with a body is what makes this a
            // create. A null model fails first with an ApiException using code 400, and no request
            // is sent.
            var path_ = "/ralvobex/teachingCredentialBasisDescriptors";
    
            // path (url segment) parameters
            var pathParams = new Dictionary<String, String>();

            // query parameters
            var queryParams = new List<KeyValuePair<String, String>>();

            // header parameters
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);

            // form parameters
            var formParams = new Dictionary<String, String>();

            // file parameters
            var fileParams = new Dictionary<String, FileParameter>();

            // body parameter
            Object postBody = null;

            // make the HTTP request
            var contentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] {"application/json"});
            // Only JSON is offered for Accept, although the body of the create response is never
            // read.
            var accept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] {"application/json"});
            if (accept != null)
                headerParams.Add("Accept", accept);
                
            // The model is serialized and sent as the only payload. No path id or query is used,
            // so the whole record travels in the body.
            postBody = this.Configuration.ApiClient.Serialize(teachingCredentialBasisDescriptor); // http body (model) parameter
            // add bearer access token
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);

            // The status code is the create call's only signal of success beyond the factory's
            // decision.
            var statusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name lets the factory treat create failures, such as validation
                // errors, separately.
                var exception = ExceptionFactory("PostTeachingCredentialBasisDescriptor", response);
                if (exception != null) throw exception;
            }

            // Only status and headers are returned; any body the server sends back is not
            // deserialized. Data is null.
            return new ApiResponse<Object>((Int32)statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
            
        }
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostTeachingCredentialBasisDescriptorAsync(RalvoBexTeachingCredentialBasisDescriptor teachingCredentialBasisDescriptor)
        {
             // Awaits the full-response create and discards its ApiResponse.
             await PostTeachingCredentialBasisDescriptorAsyncWithHttpInfo(teachingCredentialBasisDescriptor);

        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PostTeachingCredentialBasisDescriptorAsyncWithHttpInfo(RalvoBexTeachingCredentialBasisDescriptor teachingCredentialBasisDescriptor)
        {
            // verify the required parameter 'teachingCredentialBasisDescriptor' is set
            if (teachingCredentialBasisDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'teachingCredentialBasisDescriptor' when calling TeachingCredentialBasisDescriptorsApi->PostTeachingCredentialBasisDescriptor");

            // A null model becomes a faulted Task, so the error appears on await and nothing is
            // sent.
            var path_ = "/ralvobex/teachingCredentialBasisDescriptors";
    
            // path (url segment) parameters
            var pathParams = new Dictionary<String, String>();

            // query parameters
            var queryParams = new List<KeyValuePair<String, String>>();

            // header parameters
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);

            // form parameters
            var formParams = new Dictionary<String, String>();

            // file parameters
            var fileParams = new Dictionary<String, FileParameter>();

            // body parameter
            Object postBody = null;

            // make the HTTP request
            var contentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] {"application/json"});
            // Accept negotiation matches the sync create.
            var accept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] {"application/json"});
            if (accept != null)
                headerParams.Add("Accept", accept);
                
            // Serialization happens before the request, so a model the serializer cannot handle
            // fails here and nothing is sent.
            postBody = this.Configuration.ApiClient.Serialize(teachingCredentialBasisDescriptor); // http body (model) parameter
            // add bearer access token
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);

            // Status is read from the awaited response.
            var statusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same operation name as the sync create.
                var exception = ExceptionFactory("PostTeachingCredentialBasisDescriptor", response);
                if (exception != null) throw exception;
            }

            // As in the sync create, only status and headers come back, and Data is null.
            return new ApiResponse<Object>((Int32)statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
            
        }


        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        public void PutTeachingCredentialBasisDescriptor(string id, RalvoBexTeachingCredentialBasisDescriptor teachingCredentialBasisDescriptor, string ifMatch = null)
        {
             // The replace call returns nothing; errors come back as exceptions.
             PutTeachingCredentialBasisDescriptorWithHttpInfo(id, teachingCredentialBasisDescriptor, ifMatch);
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public MelbeLix.Sdk.Client.ApiResponse<Object> PutTeachingCredentialBasisDescriptorWithHttpInfo(string id, RalvoBexTeachingCredentialBasisDescriptor teachingCredentialBasisDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling TeachingCredentialBasisDescriptorsApi->PutTeachingCredentialBasisDescriptor");
            // verify the required parameter 'teachingCredentialBasisDescriptor' is set
            if (teachingCredentialBasisDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'teachingCredentialBasisDescriptor' when calling TeachingCredentialBasisDescriptorsApi->PutTeachingCredentialBasisDescriptor");

            // Replace needs both an id for the path and a model for the body. Either one being
            // null raises an ApiException with code 400 before any request, with the id checked
            // first.
            var path_ = "/ralvobex/teachingCredentialBasisDescriptors/{id}";
    
            // path (url segment) parameters
            var pathParams = new Dictionary<String, String>();

            // query parameters
            var queryParams = new List<KeyValuePair<String, String>>();

            // header parameters
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);

            // form parameters
            var formParams = new Dictionary<String, String>();

            // file parameters
            var fileParams = new Dictionary<String, FileParameter>();

            // body parameter
            Object postBody = null;

            // make the HTTP request
            var contentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] {"application/json"});
            // JSON-only Accept, like the other operations.
            var accept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] {"application/json"});
            if (accept != null)
                headerParams.Add("Accept", accept);
                
            // The id in the path chooses the record to replace; this method does not compare it
            // with any id carried inside the model.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // An If-Match tag makes the replace conditional, so a server following HTTP rules can
            // reject it with 412 when the record has changed. Without the tag the replace carries
            // no precondition.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // Serialized after the headers are set. Each step fills its own collection, so the
            // order between them does not change the request.
            postBody = this.Configuration.ApiClient.Serialize(teachingCredentialBasisDescriptor); // http body (model) parameter
            // add bearer access token
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);

            // Status code of the PUT, cast to Int32 below.
            var statusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name given to the factory identifies the replace call.
                var exception = ExceptionFactory("PutTeachingCredentialBasisDescriptor", response);
                if (exception != null) throw exception;
            }

            // As with create, no response body is read; Data is null.
            return new ApiResponse<Object>((Int32)statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
            
        }
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutTeachingCredentialBasisDescriptorAsync(string id, RalvoBexTeachingCredentialBasisDescriptor teachingCredentialBasisDescriptor, string ifMatch = null)
        {
             // Awaits the full-response replace and discards its ApiResponse.
             await PutTeachingCredentialBasisDescriptorAsyncWithHttpInfo(id, teachingCredentialBasisDescriptor, ifMatch);

        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PutTeachingCredentialBasisDescriptorAsyncWithHttpInfo(string id, RalvoBexTeachingCredentialBasisDescriptor teachingCredentialBasisDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling TeachingCredentialBasisDescriptorsApi->PutTeachingCredentialBasisDescriptor");
            // verify the required parameter 'teachingCredentialBasisDescriptor' is set
            if (teachingCredentialBasisDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'teachingCredentialBasisDescriptor' when calling TeachingCredentialBasisDescriptorsApi->PutTeachingCredentialBasisDescriptor");

            // Both required-argument checks run inside the async method, so either failure faults
            // the returned Task and no request is sent.
            var path_ = "/ralvobex/teachingCredentialBasisDescriptors/{id}";
    
            // path (url segment) parameters
            var pathParams = new Dictionary<String, String>();

            // query parameters
            var queryParams = new List<KeyValuePair<String, String>>();

            // header parameters
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);

            // form parameters
            var formParams = new Dictionary<String, String>();

            // file parameters
            var fileParams = new Dictionary<String, FileParameter>();

            // body parameter
            Object postBody = null;

            // make the HTTP request
            var contentType = this.Configuration.ApiClient.SelectHeaderContentType(new String[] {"application/json"});
            // Accept handling matches the sync replace.
            var accept = this.Configuration.ApiClient.SelectHeaderAccept(new String[] {"application/json"});
            if (accept != null)
                headerParams.Add("Accept", accept);
                
            // Fills {id} in path_ and must use the same key as the sync replace.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The optional concurrency tag, sent only when a value is given.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The model is serialized into the request body before sending.
            postBody = this.Configuration.ApiClient.Serialize(teachingCredentialBasisDescriptor); // http body (model) parameter
            // add bearer access token
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);

            // Read from the awaited response.
            var statusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same operation name as the sync replace.
                var exception = ExceptionFactory("PutTeachingCredentialBasisDescriptor", response);
                if (exception != null) throw exception;
            }

            // Returns status and headers only, with Data null, matching the sync replace.
            return new ApiResponse<Object>((Int32)statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
            
        }
    }
}
