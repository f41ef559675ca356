using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;
using RestSharp;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class WeaponDescriptorsApi : IWeaponDescriptorsApi, IApiAccessor
    {
        /// <summary>
        /// The starting factory never produces an exception. Both constructors replace it with
        /// Configuration.DefaultExceptionFactory, so it only stays in effect if a caller later
        /// assigns it back.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// A new Configuration is built here rather than reusing Configuration.Default, so headers
        /// and tokens set on this instance do not affect other API objects, and the reverse holds
        /// as well.
        /// </summary>
        public WeaponDescriptorsApi(string basePath)
        {
            Configuration = new Configuration {BasePath = basePath};
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WeaponDescriptorsApi" /> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        /// <returns></returns>
        public WeaponDescriptorsApi(Configuration configuration = null)
        {
            // Without an argument, the instance shares Configuration.Default. Any default header
            // or access token set through one such instance is seen by every other instance built
            // the same way.
            if (configuration == null) // use the default one in Configuration
                Configuration = Configuration.Default;
            else
                Configuration = configuration;

            // This replaces the never-throwing initial factory, so error detection depends on what
            // Configuration.DefaultExceptionFactory returns for each response.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // The value comes from the RestClient inside the ApiClient, not from
            // Configuration.BasePath. After the ApiClient is replaced, this reports the new
            // client's URL.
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
        public Configuration Configuration { get; set; }

        /// <summary>
        /// Provides a factory method hook for the creation of exceptions.
        /// </summary>
        public NorlaNix.Client.ExceptionFactory ExceptionFactory 
        {
            get 
            {
                // The getter refuses a combined delegate because invoking one returns only the
                // last target's result, so an exception built by an earlier factory in the chain
                // would be silently dropped. Every endpoint reads this property only after its
                // HTTP call has finished, so with a multicast factory assigned, the request has
                // already reached the server when the InvalidOperationException is thrown. A
                // create, update or delete may therefore have taken effect even though the caller
                // only sees this error.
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
            // ReadOnlyDictionary wraps the configuration's dictionary rather than copying it.
            // Headers added to Configuration later show up through the returned object, but
            // callers cannot add headers through it.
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
            // This writes to the Configuration, not to this API object. The header is sent by
            // every API instance that shares the same Configuration.
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        public void DeleteWeaponDescriptorById(string id, string ifMatch = null)
        {
            // The status code and headers from the response are discarded. Failures surface only
            // through the exception thrown by ExceptionFactory.
            DeleteWeaponDescriptorByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier. 
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public NorlaNix.Client.ApiResponse<Object> DeleteWeaponDescriptorByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling WeaponDescriptorsApi->DeleteWeaponDescriptorById");
    
            // The {id} placeholder is filled from the pathParams entry keyed "id", so the key
            // added below must match this template exactly or the literal braces stay in the URL.
            var path_ = "/ralvobex/weaponDescriptors/{id}";
 
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // A DELETE carries no body, yet a content type is still selected and passed on; only
            // application/json is offered.
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
    
            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String acceptHeader = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
    
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Default headers are copied into a fresh dictionary for each call, so the Accept,
            // If-Match, Snapshot-Identifier and Authorization values added below never leak into
            // the shared Configuration. Dictionary.Add throws ArgumentException when the key
            // already exists, so a default header named Accept or If-Match makes this call fail
            // before any request is sent.
            var headerParams = new Dictionary<string, string>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
    
            // to determine the Accept header
            if (acceptHeader != null)
                headerParams.Add("Accept", acceptHeader);
    
            // path (path) parameters
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter

            // header (header) parameters
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
    
    
            // make the HTTP request
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The Authorization header is set with the indexer rather than Add, so a bearer token
            // in Configuration.AccessToken replaces any Authorization entry already in the default
            // headers instead of throwing. When AccessToken is null or empty, a default
            // Authorization header, if present, is sent unchanged.
            IRestResponse response = (IRestResponse)Configuration.ApiClient.CallApi(path_, 
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, 
                pathParams, httpContentType);
    
            // Casting the HttpStatusCode enum gives the numeric code, for example NoContent
            // becomes 204. RestSharp reports 0 when no HTTP response was received, so a 0 here
            // means a transport failure rather than a server status.
            int statusCode = (int) response.StatusCode;
            
            // This check is the only place a failed status becomes an exception. With
            // ExceptionFactory set to null, any response, whatever its status code, is wrapped in
            // an ApiResponse and returned as if it succeeded. It runs after the request has been
            // sent, so a throw here never means the request was skipped.
            if (ExceptionFactory != null)
            {
                // The sync and async forms pass the same operation name, so a factory cannot tell
                // which form made the call.
                Exception exception = ExceptionFactory("DeleteWeaponDescriptorById", response);
                if (exception != null) throw exception;
            }
    
            // ToDictionary throws ArgumentException if the response holds two headers with the
            // same name, so repeated response headers make the call fail even when the request
            // succeeded. A delete returns no body, so Data is always null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteWeaponDescriptorByIdAsync(string id, string ifMatch = null)
        {
             // Awaiting the WithHttpInfo form means a thrown ApiException or factory exception
             // propagates to the caller of this task.
             await DeleteWeaponDescriptorByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier. 
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<NorlaNix.Client.ApiResponse<Object>> DeleteWeaponDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling WeaponDescriptorsApi->DeleteWeaponDescriptorById");

            // The async form repeats the sync request building step for step. The path, headers
            // and parameter names must be kept identical in both, because neither calls the other.
            var path_ = "/ralvobex/weaponDescriptors/{id}";
 
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String acceptHeader = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<string, string>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Accept header
            if (acceptHeader != null)
                headerParams.Add("Accept", acceptHeader);

            // path (path) parameters
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter

            // header (header) parameters
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter


            // make the HTTP request
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_, 
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // As in the sync form, 0 indicates no HTTP response was received.
            int statusCode = (int) response.StatusCode;
            
            // The async form also checks for errors only after the awaited call completes, so the
            // request has already been sent when the factory throws.
            if (ExceptionFactory != null)
            {
                // The same name as the sync form is used, so an exception factory cannot tell the
                // two forms apart.
                Exception exception = ExceptionFactory("DeleteWeaponDescriptorById", response);
                if (exception != null) throw exception;
            }
    
            // There is no response body for a delete, so Data is null and only the status and
            // headers carry information.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.  The ChangeVersions are not sequential, so expect to see &#39;gaps&#39; between the ChangeVersion values.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates that an existing result set should be retrieved using its snapshot identifier which was previously provided in the &#39;Location&#39; header for a prior snapshot-specified response. Cannot be used in conjunction with any other query parameters. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexWeaponDescriptorDelete&gt;</returns>
        public List<TrackedChangesRalvoBexWeaponDescriptorDelete> DeletesWeaponDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Only Data is returned, so the Total-Count header requested through totalCount is
             // not visible here. Use the WithHttpInfo form to read it.
             ApiResponse<List<TrackedChangesRalvoBexWeaponDescriptorDelete>> localVarResponse = DeletesWeaponDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             // Data can be null when the response body is empty or cannot be deserialized and the
             // factory raised nothing.
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves deleted resources based on change version. The ChangeVersions are not sequential, so expect to see &#39;gaps&#39; between the ChangeVersion values. 
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates that an existing result set should be retrieved using its snapshot identifier which was previously provided in the &#39;Location&#39; header for a prior snapshot-specified response. Cannot be used in conjunction with any other query parameters. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexWeaponDescriptorDelete&gt;</returns>
        public NorlaNix.Client.ApiResponse<List<TrackedChangesRalvoBexWeaponDescriptorDelete>> DeletesWeaponDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
    
            // There is no required parameter here, so a call with every argument null sends a bare
            // GET and the server applies its own paging defaults.
            var path_ = "/ralvobex/weaponDescriptors/deletes";
 
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // This GET has no body; the content type is selected anyway for uniformity with other
            // calls.
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
    
            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String acceptHeader = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
    
            // Only pathParams stays empty for this endpoint; every filter goes into the query
            // string or the headers.
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<string, string>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
    
            // to determine the Accept header
            if (acceptHeader != null)
                headerParams.Add("Accept", acceptHeader);
    
            // query parameter
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // Each filter is sent only when it is non-null, so omitted values fall back to the
            // server defaults given in the parameter docs above, offset 0 and limit 25. For
            // example, offset 50 with limit 25 returns items 51 through 75.
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // minChangeVersion and maxChangeVersion bound the change-version window. Since change
            // versions have gaps, the difference between the two bounds says nothing about how
            // many records fall inside.
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            // Sending only maxChangeVersion leaves the lower bound open, so all earlier deletions
            // up to that version are included.
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // For this endpoint the docs give false as the server default, so the Total-Count
            // header appears only when true is passed explicitly.
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter

            // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
    
            // make the HTTP request
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The HTTP call happens here. Everything after it only interprets the response and
            // never retries.
            IRestResponse response = (IRestResponse)Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);
    
            // A value of 0 means no HTTP response was received.
            int statusCode = (int) response.StatusCode;
            
            if (ExceptionFactory != null)
            {
                // The operation name passed to the factory identifies this endpoint in any
                // exception message it builds.
                Exception exception = ExceptionFactory("DeletesWeaponDescriptors", response);
                if (exception != null) throw exception;
            }
    
            // Deserialize is given the exact list type, and its result is cast. The cast fails at
            // runtime if the ApiClient returns a different type for this response.
            return new ApiResponse<List<TrackedChangesRalvoBexWeaponDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexWeaponDescriptorDelete>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexWeaponDescriptorDelete>)));
            
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.  The ChangeVersions are not sequential, so expect to see &#39;gaps&#39; between the ChangeVersion values.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates that an existing result set should be retrieved using its snapshot identifier which was previously provided in the &#39;Location&#39; header for a prior snapshot-specified response. Cannot be used in conjunction with any other query parameters. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexWeaponDescriptorDelete&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexWeaponDescriptorDelete>> DeletesWeaponDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Awaiting the WithHttpInfo form lets exceptions from the factory propagate through
             // this task unchanged.
             ApiResponse<List<TrackedChangesRalvoBexWeaponDescriptorDelete>> localVarResponse = await DeletesWeaponDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             // Only Data is returned, so response headers such as Total-Count are dropped.
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves deleted resources based on change version. The ChangeVersions are not sequential, so expect to see &#39;gaps&#39; between the ChangeVersion values. 
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates that an existing result set should be retrieved using its snapshot identifier which was previously provided in the &#39;Location&#39; header for a prior snapshot-specified response. Cannot be used in conjunction with any other query parameters. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexWeaponDescriptorDelete&gt;)</returns>
        public async System.Threading.Tasks.Task<NorlaNix.Client.ApiResponse<List<TrackedChangesRalvoBexWeaponDescriptorDelete>>> DeletesWeaponDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // This must match the path in the sync form; the two are maintained separately.
            var path_ = "/ralvobex/weaponDescriptors/deletes";

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // The content type is selected even though the GET has no body.
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String acceptHeader = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);

            // The parameter containers are rebuilt on every call, so concurrent calls on one
            // instance do not share state beyond the Configuration.
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<string, string>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Accept header
            if (acceptHeader != null)
                headerParams.Add("Accept", acceptHeader);

            // query parameter
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // A null limit is omitted, and the server default of 25 from the docs above applies.
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The change-version bounds are sent as long values, which matches the nullable long
            // parameters.
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            // Since change versions have gaps, a window between two bounds may contain no records.
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // For deletes the documented default is false, so Total-Count must be requested
            // explicitly.
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            
            // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter


            // make the HTTP request
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // A value of 0 indicates a transport failure, not an HTTP status.
            int statusCode = (int) response.StatusCode;
            
            // Errors are detected only after the awaited request completes.
            if (ExceptionFactory != null)
            {
                // This passes the same operation name as the sync form.
                Exception exception = ExceptionFactory("DeletesWeaponDescriptors", response);
                if (exception != null) throw exception;
            }
    
            // The result is cast to the list type. An empty JSON array yields an empty list rather
            // than null, which is the usual JSON.NET behaviour.
            return new ApiResponse<List<TrackedChangesRalvoBexWeaponDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexWeaponDescriptorDelete>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexWeaponDescriptorDelete>)));
        }

        /// <summary>
        /// Retrieves a list of weaponDescriptors
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to true)</param>
        /// <param name="weaponDescriptorId">Unique identifier for WeaponDescriptor for all resource types derived from the same base resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that an existing result set should be retrieved using its snapshot identifier which was previously provided in the &#39;Location&#39; header for a prior snapshot-specified response. Cannot be used in conjunction with any other query parameters. (optional)</param>
        /// <returns>List&lt;RalvoBexWeaponDescriptor&gt;</returns>
        public List<RalvoBexWeaponDescriptor> GetWeaponDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? weaponDescriptorId = null, string snapshotIdentifier = null)
        {
             // The result is only Data. Response headers, including Total-Count, which the docs
             // say is returned by default for this list endpoint, are lost here.
             ApiResponse<List<RalvoBexWeaponDescriptor>> localVarResponse = GetWeaponDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, weaponDescriptorId, snapshotIdentifier);
             // Data may be null if the body is empty and no exception was raised.
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves a list of weaponDescriptors 
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to true)</param>
        /// <param name="weaponDescriptorId">Unique identifier for WeaponDescriptor for all resource types derived from the same base resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that an existing result set should be retrieved using its snapshot identifier which was previously provided in the &#39;Location&#39; header for a prior snapshot-specified response. Cannot be used in conjunction with any other query parameters. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexWeaponDescriptor&gt;</returns>
        public NorlaNix.Client.ApiResponse<List<RalvoBexWeaponDescriptor>> GetWeaponDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? weaponDescriptorId = null, string snapshotIdentifier = null)
        {
    
            // This path has no placeholder, so pathParams stays empty. The same path with POST
            // performs the upsert below.
            var path_ = "/ralvobex/weaponDescriptors";
 
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // The GET has no body; the content type is still selected.
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
    
            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String acceptHeader = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
    
            // The containers are built fresh for each call.
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<string, string>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
    
            // to determine the Accept header
            if (acceptHeader != null)
                headerParams.Add("Accept", acceptHeader);
    
            // query parameter
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // When limit is omitted, the server returns at most 25 items per the docs. Page
            // through the results with offset to read everything.
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // For this list, the change-version bounds filter current resources by their last
            // change version rather than returning deletion records.
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            // An open upper bound includes changes up to the present.
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // Per the docs above, the server default is true here, unlike the deletes and
            // key-changes endpoints. Passing false suppresses Total-Count.
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // weaponDescriptorId filters by the resource's numeric identifier, unlike the string
            // id used in the resource path.
            if (weaponDescriptorId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "weaponDescriptorId", weaponDescriptorId)); // query parameter

            // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
    
            // make the HTTP request
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // This is the only network step; failures before it are local validation.
            IRestResponse response = (IRestResponse)Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);
    
            // A value of 0 means no HTTP response was received.
            int statusCode = (int) response.StatusCode;
            
            if (ExceptionFactory != null)
            {
                // The operation name identifies the list endpoint to the factory.
                Exception exception = ExceptionFactory("GetWeaponDescriptors", response);
                if (exception != null) throw exception;
            }
    
            // The body is deserialized into a list of RalvoBexWeaponDescriptor, and the cast fails
            // if another type comes back.
            return new ApiResponse<List<RalvoBexWeaponDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexWeaponDescriptor>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexWeaponDescriptor>)));
            
        }

        /// <summary>
        /// Retrieves a list of weaponDescriptors
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to true)</param>
        /// <param name="weaponDescriptorId">Unique identifier for WeaponDescriptor for all resource types derived from the same base resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that an existing result set should be retrieved using its snapshot identifier which was previously provided in the &#39;Location&#39; header for a prior snapshot-specified response. Cannot be used in conjunction with any other query parameters. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexWeaponDescriptor&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexWeaponDescriptor>> GetWeaponDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? weaponDescriptorId = null, string snapshotIdentifier = null)
        {
             // Awaiting the WithHttpInfo form propagates factory exceptions.
             ApiResponse<List<RalvoBexWeaponDescriptor>> localVarResponse = await GetWeaponDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, weaponDescriptorId, snapshotIdentifier);
             // Headers such as Total-Count are discarded; only Data is returned.
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves a list of weaponDescriptors 
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to true)</param>
        /// <param name="weaponDescriptorId">Unique identifier for WeaponDescriptor for all resource types derived from the same base resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that an existing result set should be retrieved using its snapshot identifier which was previously provided in the &#39;Location&#39; header for a prior snapshot-specified response. Cannot be used in conjunction with any other query parameters. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexWeaponDescriptor&gt;)</returns>
        public async System.Threading.Tasks.Task<NorlaNix.Client.ApiResponse<List<RalvoBexWeaponDescriptor>>> GetWeaponDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? weaponDescriptorId = null, string snapshotIdentifier = null)
        {

            // This must stay identical to the sync list path.
            var path_ = "/ralvobex/weaponDescriptors";

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // The content type is selected even though there is no body.
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String acceptHeader = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);

            // The parameter containers are new for each call.
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<string, string>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Accept header
            if (acceptHeader != null)
                headerParams.Add("Accept", acceptHeader);

            // query parameter
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // Omitting limit leaves the server default of 25.
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The lower change-version bound is sent only when set.
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            // The upper change-version bound is sent only when set.
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // The server default for this list is documented as true.
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The numeric identifier filter, separate from the string resource id.
            if (weaponDescriptorId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "weaponDescriptorId", weaponDescriptorId)); // query parameter
            
            // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter


            // make the HTTP request
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // A value of 0 means no response was received.
            int statusCode = (int) response.StatusCode;
            
            // Errors are checked only after the request has completed.
            if (ExceptionFactory != null)
            {
                // This uses the same name as the sync form.
                Exception exception = ExceptionFactory("GetWeaponDescriptors", response);
                if (exception != null) throw exception;
            }
    
            // The cast must match the requested list type.
            return new ApiResponse<List<RalvoBexWeaponDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexWeaponDescriptor>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexWeaponDescriptor>)));
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier 
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that an existing result set should be retrieved using its snapshot identifier which was previously provided in the &#39;Location&#39; header for a prior snapshot-specified response. Cannot be used in conjunction with any other query parameters. (optional)</param>
        /// <returns>RalvoBexWeaponDescriptor</returns>
        public RalvoBexWeaponDescriptor GetWeaponDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // A 304 response to If-None-Match carries no body, so Data can be null. Callers of
             // this wrapper cannot tell that case from an empty body, because the status code is
             // dropped.
             ApiResponse<RalvoBexWeaponDescriptor> localVarResponse = GetWeaponDescriptorsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             // Only Data is returned; the ETag header is discarded. Use the WithHttpInfo form to
             // keep it for later If-Match or If-None-Match calls.
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier 
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that an existing result set should be retrieved using its snapshot identifier which was previously provided in the &#39;Location&#39; header for a prior snapshot-specified response. Cannot be used in conjunction with any other query parameters. (optional)</param>
        /// <returns>ApiResponse of RalvoBexWeaponDescriptor</returns>
        public NorlaNix.Client.ApiResponse<RalvoBexWeaponDescriptor> GetWeaponDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling WeaponDescriptorsApi->GetWeaponDescriptorsById");
    
            // The {id} placeholder is replaced from the pathParams entry keyed "id".
            var path_ = "/ralvobex/weaponDescriptors/{id}";
 
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // The GET has no body; the content type is selected regardless.
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
    
            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String acceptHeader = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
    
            // The containers are built fresh for each call.
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<string, string>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
    
            // to determine the Accept header
            if (acceptHeader != null)
                headerParams.Add("Accept", acceptHeader);
    
            // path (path) parameters
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter

            // header (header) parameters
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Snapshot-Identifier is sent as a header, not a query value. The docs above state it
            // cannot be combined with other query parameters.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
    
    
            // make the HTTP request
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // This is the single network call for the read.
            IRestResponse response = (IRestResponse)Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, 
                pathParams, httpContentType);
    
            // A value of 0 indicates a transport failure.
            int statusCode = (int) response.StatusCode;
            
            if (ExceptionFactory != null)
            {
                // The operation name lets the factory build a message for this endpoint.
                Exception exception = ExceptionFactory("GetWeaponDescriptorsById", response);
                if (exception != null) throw exception;
            }
    
            // Deserialize targets a single object. A 304 or an empty body yields whatever
            // Deserialize returns for empty content.
            return new ApiResponse<RalvoBexWeaponDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexWeaponDescriptor) Configuration.ApiClient.Deserialize(response, typeof(RalvoBexWeaponDescriptor)));
            
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier 
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that an existing result set should be retrieved using its snapshot identifier which was previously provided in the &#39;Location&#39; header for a prior snapshot-specified response. Cannot be used in conjunction with any other query parameters. (optional)</param>
        /// <returns>Task of RalvoBexWeaponDescriptor</returns>
        public async System.Threading.Tasks.Task<RalvoBexWeaponDescriptor> GetWeaponDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // Factory exceptions propagate through the awaited task.
             ApiResponse<RalvoBexWeaponDescriptor> localVarResponse = await GetWeaponDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             // Headers, including the ETag, are dropped here.
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier 
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that an existing result set should be retrieved using its snapshot identifier which was previously provided in the &#39;Location&#39; header for a prior snapshot-specified response. Cannot be used in conjunction with any other query parameters. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexWeaponDescriptor)</returns>
        public async System.Threading.Tasks.Task<NorlaNix.Client.ApiResponse<RalvoBexWeaponDescriptor>> GetWeaponDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling WeaponDescriptorsApi->GetWeaponDescriptorsById");

            // This must match the sync path for reads by id.
            var path_ = "/ralvobex/weaponDescriptors/{id}";

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // The content type is selected even though there is no body.
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String acceptHeader = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);

            // The parameter containers are new for each call.
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<string, string>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Accept header
            if (acceptHeader != null)
                headerParams.Add("Accept", acceptHeader);

            // path (path) parameters
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter

            // header (header) parameters
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Snapshot-Identifier goes in the headers and, per the docs, should not be mixed with
            // other query parameters.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter


            // make the HTTP request
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // A value of 0 means no HTTP response was received.
            int statusCode = (int) response.StatusCode;
            
            // Errors are checked only after the awaited call completes.
            if (ExceptionFactory != null)
            {
                // This is the same name as the sync form.
                Exception exception = ExceptionFactory("GetWeaponDescriptorsById", response);
                if (exception != null) throw exception;
            }
    
            // The result is cast to a single descriptor.
            return new ApiResponse<RalvoBexWeaponDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexWeaponDescriptor) Configuration.ApiClient.Deserialize(response, typeof(RalvoBexWeaponDescriptor)));
        }

        /// <summary>
        /// Retrieves change version key changes for specific resources.  The ChangeVersions are not sequential, so expect to see &#39;gaps&#39; between the ChangeVersion values.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates that an existing result set should be retrieved using its snapshot identifier which was previously provided in the &#39;Location&#39; header for a prior snapshot-specified response. Cannot be used in conjunction with any other query parameters. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexWeaponDescriptorKeyChange&gt;</returns>
        public List<TrackedChangesRalvoBexWeaponDescriptorKeyChange> KeyChangesWeaponDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Only Data is returned; Total-Count, if requested, is lost.
             ApiResponse<List<TrackedChangesRalvoBexWeaponDescriptorKeyChange>> localVarResponse = KeyChangesWeaponDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             // Data may be null when the body is empty and no exception was raised.
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves change version key changes for specific resources. The ChangeVersions are not sequential, so expect to see &#39;gaps&#39; between the ChangeVersion values. 
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates that an existing result set should be retrieved using its snapshot identifier which was previously provided in the &#39;Location&#39; header for a prior snapshot-specified response. Cannot be used in conjunction with any other query parameters. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexWeaponDescriptorKeyChange&gt;</returns>
        public NorlaNix.Client.ApiResponse<List<TrackedChangesRalvoBexWeaponDescriptorKeyChange>> KeyChangesWeaponDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
    
            // This returns key-change records rather than resources. Each is typed as
            // TrackedChangesRalvoBexWeaponDescriptorKeyChange.
            var path_ = "/ralvobex/weaponDescriptors/keyChanges";
 
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // The content type is selected even though there is no body.
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
    
            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String acceptHeader = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
    
            // Only the query and header containers receive values for this endpoint.
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<string, string>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
    
            // to determine the Accept header
            if (acceptHeader != null)
                headerParams.Add("Accept", acceptHeader);
    
            // query parameter
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // Omitting limit leaves the server default of 25.
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The lower change-version bound; gaps between versions are expected.
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            // The upper change-version bound; leaving it null keeps the window open.
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // The documented default is false for key changes.
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter

            // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
    
            // make the HTTP request
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // This is the single network call.
            IRestResponse response = (IRestResponse)Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);
    
            // A value of 0 indicates a transport failure.
            int statusCode = (int) response.StatusCode;
            
            if (ExceptionFactory != null)
            {
                // The operation name identifies the key-changes endpoint.
                Exception exception = ExceptionFactory("KeyChangesWeaponDescriptors", response);
                if (exception != null) throw exception;
            }
    
            // The result is cast to a list of key-change records.
            return new ApiResponse<List<TrackedChangesRalvoBexWeaponDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexWeaponDescriptorKeyChange>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexWeaponDescriptorKeyChange>)));
            
        }

        /// <summary>
        /// Retrieves change version key changes for specific resources.  The ChangeVersions are not sequential, so expect to see &#39;gaps&#39; between the ChangeVersion values.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates that an existing result set should be retrieved using its snapshot identifier which was previously provided in the &#39;Location&#39; header for a prior snapshot-specified response. Cannot be used in conjunction with any other query parameters. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexWeaponDescriptorKeyChange&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexWeaponDescriptorKeyChange>> KeyChangesWeaponDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Exceptions from the factory propagate through the task.
             ApiResponse<List<TrackedChangesRalvoBexWeaponDescriptorKeyChange>> localVarResponse = await KeyChangesWeaponDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             // Response headers are dropped.
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves change version key changes for specific resources. The ChangeVersions are not sequential, so expect to see &#39;gaps&#39; between the ChangeVersion values. 
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Indicates that an existing result set should be retrieved using its snapshot identifier which was previously provided in the &#39;Location&#39; header for a prior snapshot-specified response. Cannot be used in conjunction with any other query parameters. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexWeaponDescriptorKeyChange&gt;)</returns>
        public async System.Threading.Tasks.Task<NorlaNix.Client.ApiResponse<List<TrackedChangesRalvoBexWeaponDescriptorKeyChange>>> KeyChangesWeaponDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // This must stay identical to the sync key-changes path.
            var path_ = "/ralvobex/weaponDescriptors/keyChanges";

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // The content type is selected even though there is no body.
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // Only application/json is accepted.
            String acceptHeader = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);

            // The containers are built fresh for each call.
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<string, string>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Accept header
            if (acceptHeader != null)
                headerParams.Add("Accept", acceptHeader);

            // query parameter
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // The server default limit of 25 applies when null.
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The lower bound is sent only when set.
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            // The upper bound is sent only when set.
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // Total-Count is returned only when true is passed.
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            
            // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter


            // make the HTTP request
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // A value of 0 means no response was received.
            int statusCode = (int) response.StatusCode;
            
            // Errors are checked only after the awaited call completes.
            if (ExceptionFactory != null)
            {
                // This is the same name as the sync form.
                Exception exception = ExceptionFactory("KeyChangesWeaponDescriptors", response);
                if (exception != null) throw exception;
            }
    
            // The result is cast to the key-change list type.
            return new ApiResponse<List<TrackedChangesRalvoBexWeaponDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexWeaponDescriptorKeyChange>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexWeaponDescriptorKeyChange>)));
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="weaponDescriptor">The JSON representation of the \&quot;weaponDescriptor\&quot; resource to be created or updated.</param>
        /// <returns></returns>
        public void PostWeaponDescriptor(RalvoBexWeaponDescriptor weaponDescriptor)
        {
            // The status code is discarded, so a create and an update of an existing natural key
            // look the same to the caller.
            PostWeaponDescriptorWithHttpInfo(weaponDescriptor);
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. 
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="weaponDescriptor">The JSON representation of the \&quot;weaponDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public NorlaNix.Client.ApiResponse<Object> PostWeaponDescriptorWithHttpInfo(RalvoBexWeaponDescriptor weaponDescriptor)
        {
            // verify the required parameter 'weaponDescriptor' is set
            if (weaponDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'weaponDescriptor' when calling WeaponDescriptorsApi->PostWeaponDescriptor");
    
            // POST goes to the collection path without an id. The server matches on the natural
            // key inside the body, so posting the same natural key twice updates rather than
            // duplicates.
            var path_ = "/ralvobex/weaponDescriptors";
 
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // application/json is chosen as the body type, matching the string produced by
            // Serialize below.
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
    
            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // Only application/json is accepted.
            String acceptHeader = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
    
            // pathParams stays empty because the resource is found by the body, not the URL.
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<string, string>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
    
            // to determine the Accept header
            if (acceptHeader != null)
                headerParams.Add("Accept", acceptHeader);
    
    
            // body params
            if (weaponDescriptor != null && weaponDescriptor.GetType() != typeof(byte[]))
            {
                // Serialize turns the model into its JSON text, which is the body sent by CallApi.
                postBody = Configuration.ApiClient.Serialize(weaponDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = weaponDescriptor; // byte array
            }
    
            // make the HTTP request
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The request is sent here. A failure raised after this point does not mean the upsert
            // was skipped.
            IRestResponse response = (IRestResponse)Configuration.ApiClient.CallApi(path_, 
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams, 
                pathParams, httpContentType);
    
            // A value of 0 means no HTTP response was received, so the outcome of the upsert is
            // unknown.
            int statusCode = (int) response.StatusCode;
            
            if (ExceptionFactory != null)
            {
                // The operation name identifies the upsert to the factory.
                Exception exception = ExceptionFactory("PostWeaponDescriptor", response);
                if (exception != null) throw exception;
            }
    
            // Data is null; only the status and headers, such as Location or ETag, carry
            // information.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="weaponDescriptor">The JSON representation of the \&quot;weaponDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostWeaponDescriptorAsync(RalvoBexWeaponDescriptor weaponDescriptor)
        {
             // Awaiting propagates factory exceptions.
             await PostWeaponDescriptorAsyncWithHttpInfo(weaponDescriptor);

        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. 
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="weaponDescriptor">The JSON representation of the \&quot;weaponDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<NorlaNix.Client.ApiResponse<Object>> PostWeaponDescriptorAsyncWithHttpInfo(RalvoBexWeaponDescriptor weaponDescriptor)
        {
            // verify the required parameter 'weaponDescriptor' is set
            if (weaponDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'weaponDescriptor' when calling WeaponDescriptorsApi->PostWeaponDescriptor");

            // This must match the sync upsert path.
            var path_ = "/ralvobex/weaponDescriptors";

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // The JSON content type matches the serialized body.
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // Only application/json is accepted.
            String acceptHeader = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);

            // The containers are new for each call.
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<string, string>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Accept header
            if (acceptHeader != null)
                headerParams.Add("Accept", acceptHeader);


            // body params
            if (weaponDescriptor != null && weaponDescriptor.GetType() != typeof(byte[]))
            {
                // The model is serialized to JSON text before sending.
                postBody = Configuration.ApiClient.Serialize(weaponDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = weaponDescriptor; // byte array
            }

            // make the HTTP request
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_, 
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // A value of 0 means no response was received.
            int statusCode = (int) response.StatusCode;
            
            // Errors are detected only after the awaited request completes.
            if (ExceptionFactory != null)
            {
                // This is the same name as the sync form.
                Exception exception = ExceptionFactory("PostWeaponDescriptor", response);
                if (exception != null) throw exception;
            }
    
            // No body is returned; Data is null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Updates an existing resource identified by the resource identifier.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="weaponDescriptor">The JSON representation of the \&quot;weaponDescriptor\&quot;</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        public void PutWeaponDescriptor(string id, RalvoBexWeaponDescriptor weaponDescriptor, string ifMatch = null)
        {
            // The status and headers are discarded.
            PutWeaponDescriptorWithHttpInfo(id, weaponDescriptor, ifMatch);
        }

        /// <summary>
        /// Updates an existing resource identified by the resource identifier. 
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="weaponDescriptor">The JSON representation of the \&quot;weaponDescriptor\&quot;</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public NorlaNix.Client.ApiResponse<Object> PutWeaponDescriptorWithHttpInfo(string id, RalvoBexWeaponDescriptor weaponDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling WeaponDescriptorsApi->PutWeaponDescriptor");
            // verify the required parameter 'weaponDescriptor' is set
            if (weaponDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'weaponDescriptor' when calling WeaponDescriptorsApi->PutWeaponDescriptor");
    
            // PUT addresses the resource by the id in the URL, not by the natural key in the body.
            var path_ = "/ralvobex/weaponDescriptors/{id}";
 
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // The JSON content type matches the serialized body.
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
    
            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // Only application/json is accepted.
            String acceptHeader = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
    
            // The containers are built fresh for each call.
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<string, string>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
    
            // to determine the Accept header
            if (acceptHeader != null)
                headerParams.Add("Accept", acceptHeader);
    
            // path (path) parameters
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter

            // header (header) parameters
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
    
    
            // body params
            if (weaponDescriptor != null && weaponDescriptor.GetType() != typeof(byte[]))
            {
                // The model is serialized to JSON text for the body.
                postBody = Configuration.ApiClient.Serialize(weaponDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = weaponDescriptor; // byte array
            }
    
            // make the HTTP request
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // The If-Match header, when given, makes the update conditional on the resource's
            // current ETag, so a stale value fails instead of overwriting newer data.
            IRestResponse response = (IRestResponse)Configuration.ApiClient.CallApi(path_, 
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, 
                pathParams, httpContentType);
    
            // A value of 0 means no response was received, so the update's outcome is unknown.
            int statusCode = (int) response.StatusCode;
            
            if (ExceptionFactory != null)
            {
                // The operation name identifies the update to the factory.
                Exception exception = ExceptionFactory("PutWeaponDescriptor", response);
                if (exception != null) throw exception;
            }
    
            // Data is null for an update.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Updates an existing resource identified by the resource identifier.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="weaponDescriptor">The JSON representation of the \&quot;weaponDescriptor\&quot;</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutWeaponDescriptorAsync(string id, RalvoBexWeaponDescriptor weaponDescriptor, string ifMatch = null)
        {
             // Exceptions from the factory propagate through the task.
             await PutWeaponDescriptorAsyncWithHttpInfo(id, weaponDescriptor, ifMatch);

        }

        /// <summary>
        /// Updates an existing resource identified by the resource identifier. 
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="weaponDescriptor">The JSON representation of the \&quot;weaponDescriptor\&quot;</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<NorlaNix.Client.ApiResponse<Object>> PutWeaponDescriptorAsyncWithHttpInfo(string id, RalvoBexWeaponDescriptor weaponDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling WeaponDescriptorsApi->PutWeaponDescriptor");
            // verify the required parameter 'weaponDescriptor' is set
            if (weaponDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'weaponDescriptor' when calling WeaponDescriptorsApi->PutWeaponDescriptor");

            // This must stay identical to the sync update path.
            var path_ = "/ralvobex/weaponDescriptors/{id}";

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // The JSON content type matches the body.
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // Only application/json is accepted.
            String acceptHeader = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);

            // The containers are new for each call.
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<string, string>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Accept header
            if (acceptHeader != null)
                headerParams.Add("Accept", acceptHeader);

            // path (path) parameters
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter

            // header (header) parameters
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter


            // body params
            if (weaponDescriptor != null && weaponDescriptor.GetType() != typeof(byte[]))
            {
                // The model is serialized to JSON text.
                postBody = Configuration.ApiClient.Serialize(weaponDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = weaponDescriptor; // byte array
            }

            // make the HTTP request
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_, 
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // A value of 0 means no HTTP response was received.
            int statusCode = (int) response.StatusCode;
            
            // Errors are checked only after the awaited call completes.
            if (ExceptionFactory != null)
            {
                // This is the same name as the sync form.
                Exception exception = ExceptionFactory("PutWeaponDescriptor", response);
                if (exception != null) throw exception;
            }
    
            // No body is returned; Data is null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
    }
}
