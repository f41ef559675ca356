using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class SectionCharacteristicDescriptorsApi : ISectionCharacteristicDescriptorsApi, IApiAccessor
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
            // This reads the base URL from the RestSharp client each time, so it shows any
            // ApiClient that was swapped in on the Configuration after construction.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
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
            // The getter refuses a multicast delegate because every call site invokes the factory
            // once and throws only the single exception it returns. With several handlers chained,
            // only the last handler's result would be seen.
            get
            {
                // This statement is to stop ReSharper from alerting that the delegate could be null. It cannot due to
                // the logic provided in the setter.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    // This throws on every read of the property, so any API call made after a
                    // multicast delegate is assigned fails here, before its response is examined.
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            // The setter accepts null and multicast delegates alike. Null turns off error mapping,
            // so every caller then gets an ApiResponse whatever the status code.
            set { _exceptionFactory = value; }
        }

       /// <summary>
        /// Gets the default header.
        /// </summary>
        /// <returns>Dictionary of HTTP header</returns>
        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // The wrapper is a live read-only view over the configuration's dictionary, not a
            // copy. Headers added later through Configuration show up in it, but callers cannot
            // add through it.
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
            // This writes into the Configuration object, so when that object is shared the header
            // is sent by every API instance using it.
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SectionCharacteristicDescriptorsApi"/> class
        /// using ApiClient
        /// </summary>
        /// <param name="basePath">The base path.</param>
        public SectionCharacteristicDescriptorsApi(String basePath)
        {
            // This builds a private Configuration with only the base path set, so the access token
            // and default headers start empty here rather than being taken from the shared
            // default.
            this.Configuration = new Configuration { BasePath = basePath };

            // The exception factory has to be set after Configuration, so that even a client built
            // from a bare base path turns error responses into exceptions.
            this.ExceptionFactory = NorlaNix.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SectionCharacteristicDescriptorsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        /// <returns></returns>
        public SectionCharacteristicDescriptorsApi(Configuration configuration = null)
        {
            // When no configuration is passed, this instance shares the process-wide default
            // Configuration. Changing its token, headers or client then changes them for every
            // other API object that also took the default.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = Configuration.Default;
            else
                this.Configuration = configuration;

            // Both constructors install the same default factory, so a response maps to an
            // exception the same way whichever constructor was used.
            this.ExceptionFactory = NorlaNix.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Until a constructor runs, this factory returns null for every response, so no call would
        /// throw on any status code. Both constructors replace it with the shared default factory.
        /// </summary>
        private NorlaNix.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Delete a 'sectionCharacteristicDescriptor' resource using 'id'. 
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Descriptors resource to delete.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns></returns>
        public void DeleteSectionCharacteristicDescriptorById (string id, string ifMatch = null)
        {
             // The response is discarded, so the only failure signal is the exception thrown by
             // the exception factory. With a null factory, a failed delete returns silently.
             DeleteSectionCharacteristicDescriptorByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Delete a &#39;sectionCharacteristicDescriptor&#39; resource using &#39;id&#39;. 
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Descriptors resource to delete.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>NorlaNix.Client.ApiResponse of Object(void)</returns>
        public ApiResponse<Object> DeleteSectionCharacteristicDescriptorByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SectionCharacteristicDescriptorsApi->DeleteSectionCharacteristicDescriptorById");

            var path = "/ralvobex/sectionCharacteristicDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The header map starts as a copy of the configuration defaults, so the per-call
            // headers added below never leak back into Configuration.DefaultHeader.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);            
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"
            };
            // DELETE carries no body, but the content type is still worked out and passed to
            // CallApi to keep the request shape the same across all verbs.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                    "application/json"
            };
            // Accept is added with Add, not the indexer. A default header of the same name already
            // copied into headerParams would make this throw ArgumentException.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The id is put through ParameterToString and substituted into the {id} placeholder in
            // the path. It is never used as a query value.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only when an ETag is supplied. Without it the server applies the
            // delete whatever version is stored.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            var response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The numeric status is captured before the factory runs so that the success result
            // can carry it. A 404 or 412, for example, reaches the caller only through the
            // factory's exception.
            int statusCode = (int) response.StatusCode;

            // Reading ExceptionFactory goes through the getter, so a multicast delegate causes
            // InvalidOperationException here, after the request has already been sent.
            if (ExceptionFactory != null)
            {
                // The operation name passed here is the one carried in the exception. The
                // WithHttpInfo and Async variants pass the base operation name, so they produce
                // the same error text.
                var exception = ExceptionFactory("DeleteSectionCharacteristicDescriptorById", response);

                if (exception != null)
                {
                    // Throwing here means the header dictionary below is only built for responses
                    // the factory accepted.
                    throw exception;
                }
            }

            // Headers are flattened with ToDictionary, which throws on a repeated header name.
            // Each value is reduced to its ToString form. Data is always null for this void
            // operation.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Delete a &#39;sectionCharacteristicDescriptor&#39; resource using &#39;id&#39;. 
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Descriptors resource to delete.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteSectionCharacteristicDescriptorByIdAsync (string id, string ifMatch = null)
 {
             // The awaited response is dropped. Failures surface only as exceptions thrown from
             // the awaited task.
             await DeleteSectionCharacteristicDescriptorByIdAsyncWithHttpInfo(id, ifMatch);

         }

        /// <summary>
        /// Delete a &#39;sectionCharacteristicDescriptor&#39; resource using &#39;id&#39;. 
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Descriptors resource to delete.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of NorlaNix.Client.ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSectionCharacteristicDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SectionCharacteristicDescriptorsApi->DeleteSectionCharacteristicDescriptorById");

            var path = "/ralvobex/sectionCharacteristicDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Each call gets a fresh copy of the default headers, so concurrent async calls on one
            // instance do not share a mutable header map.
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
            // The same Add rule as the blocking variant applies: a default Accept header already
            // in the map makes this throw.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Everything after the await matches the blocking variant, so a response maps to an
            // exception the same way in both forms.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("DeleteSectionCharacteristicDescriptorById", response);

                if (exception != null)
                {
                    throw exception;
                }
            }

            // Data is always null for the void delete. Only the status and the headers are useful
            // to the caller.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Retrieves deleted resources based on change version. &lt;p&gt;Deleted resources are marked as deleted in the {keyChanges} but their data is unretrievable.&lt;/p&gt;
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates if the snapshot based resource is to be retrieved. Value will be provided by the server as the &#39;Snapshot-Identifier&#39; value in the header for the initial snapshot based resource retrieval (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexSectionCharacteristicDescriptorDelete&gt;</returns>
        public List<TrackedChangesRalvoBexSectionCharacteristicDescriptorDelete> DeletesSectionCharacteristicDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // Only Data is returned, so response headers such as Total-Count and
            // Snapshot-Identifier are lost. Callers who need them must use the WithHttpInfo form.
            return DeletesSectionCharacteristicDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Retrieves deleted resources based on change version. &lt;p&gt;Deleted resources are marked as deleted in the {keyChanges} but their data is unretrievable.&lt;/p&gt;
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates if the snapshot based resource is to be retrieved. Value will be provided by the server as the &#39;Snapshot-Identifier&#39; value in the header for the initial snapshot based resource retrieval (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexSectionCharacteristicDescriptorDelete&gt;</returns>
        public ApiResponse< List<TrackedChangesRalvoBexSectionCharacteristicDescriptorDelete> > DeletesSectionCharacteristicDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // This endpoint has no required parameters, so there is no argument check before the
            // request is built. A call with no arguments sends a bare GET.
            var path = "/ralvobex/sectionCharacteristicDescriptors/deletes";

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

            // A null value leaves its query parameter out entirely, so the server's defaults
            // apply. A value of zero is sent, for example offset=0.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The two change-version bounds are sent independently. Either may be set alone, and
            // this method does not compare them.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount=false is sent explicitly, which is different from leaving it out when the
            // value is null.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot identifier goes in a request header rather than the query string. It is
            // meant to be the value the server returned in its own Snapshot-Identifier response
            // header.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            var response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status code is recorded before deserialization. A response that the factory
            // passes but that has an empty body yields whatever Deserialize returns for that body.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The name given to the factory here is the one in the exception message for the
                // deletes feed.
                var exception = ExceptionFactory("DeletesSectionCharacteristicDescriptors", response);

                if (exception != null)
                {
                    throw exception;
                }
            }

            // The deserialized object is cast directly to List of the tracked-delete type.
            // Deserialize must return exactly that type or the cast throws InvalidCastException.
            return new ApiResponse<List<TrackedChangesRalvoBexSectionCharacteristicDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexSectionCharacteristicDescriptorDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexSectionCharacteristicDescriptorDelete>)));
        }

        /// <summary>
        /// Retrieves deleted resources based on change version. &lt;p&gt;Deleted resources are marked as deleted in the {keyChanges} but their data is unretrievable.&lt;/p&gt;
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates if the snapshot based resource is to be retrieved. Value will be provided by the server as the &#39;Snapshot-Identifier&#39; value in the header for the initial snapshot based resource retrieval (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexSectionCharacteristicDescriptorDelete&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSectionCharacteristicDescriptorDelete>> DeletesSectionCharacteristicDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
 {
             // The async wrapper awaits the full response and then unwraps only Data, dropping the
             // paging headers.
             var localVarResponse = await DeletesSectionCharacteristicDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;

         }

        /// <summary>
        /// Retrieves deleted resources based on change version. &lt;p&gt;Deleted resources are marked as deleted in the {keyChanges} but their data is unretrievable.&lt;/p&gt;
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates if the snapshot based resource is to be retrieved. Value will be provided by the server as the &#39;Snapshot-Identifier&#39; value in the header for the initial snapshot based resource retrieval (optional)</param>
        /// <returns>Task of NorlaNix.Client.ApiResponse (List&lt;TrackedChangesRalvoBexSectionCharacteristicDescriptorDelete&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSectionCharacteristicDescriptorDelete>>> DeletesSectionCharacteristicDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/sectionCharacteristicDescriptors/deletes";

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

            // The query parameters are added in the same order as in the blocking variant, so both
            // forms build identical URLs for the same arguments.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Add is used here too, so a default Snapshot-Identifier header already in the map
            // would throw.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("DeletesSectionCharacteristicDescriptors", response);

                if (exception != null)
                {
                    throw exception;
                }
            }

            // The body is deserialized only after the factory has had its chance to throw, so an
            // error body is never cast to the list type.
            return new ApiResponse<List<TrackedChangesRalvoBexSectionCharacteristicDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexSectionCharacteristicDescriptorDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexSectionCharacteristicDescriptorDelete>)));
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="sectionCharacteristicDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates if the snapshot based resource is to be retrieved. Value will be provided by the server as the &#39;Snapshot-Identifier&#39; value in the header for the initial snapshot based resource retrieval (optional)</param>
        /// <returns>List&lt;RalvoBexSectionCharacteristicDescriptor&gt;</returns>
        public List<RalvoBexSectionCharacteristicDescriptor> GetSectionCharacteristicDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? sectionCharacteristicDescriptorId = null, string snapshotIdentifier = null)
        {
            // This returns only Data, dropping the Total-Count header even when totalCount is
            // true.
            return GetSectionCharacteristicDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, sectionCharacteristicDescriptorId, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="sectionCharacteristicDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates if the snapshot based resource is to be retrieved. Value will be provided by the server as the &#39;Snapshot-Identifier&#39; value in the header for the initial snapshot based resource retrieval (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexSectionCharacteristicDescriptor&gt;</returns>
        public ApiResponse< List<RalvoBexSectionCharacteristicDescriptor> > GetSectionCharacteristicDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? sectionCharacteristicDescriptorId = null, string snapshotIdentifier = null)
        {

            // The same path serves both this GET and the POST upsert. Only the method and the
            // parameters differ.
            var path = "/ralvobex/sectionCharacteristicDescriptors";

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

            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // This is the only filter beyond paging and change versions. When it is given, the
            // server matches on that property value.
            if (sectionCharacteristicDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sectionCharacteristicDescriptorId", sectionCharacteristicDescriptorId)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            var response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("GetSectionCharacteristicDescriptors", response);

                if (exception != null)
                {
                    throw exception;
                }
            }

            // An empty JSON array deserializes to an empty list, not null. This is how "no
            // matches" appears to the caller.
            return new ApiResponse<List<RalvoBexSectionCharacteristicDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexSectionCharacteristicDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexSectionCharacteristicDescriptor>)));
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="sectionCharacteristicDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates if the snapshot based resource is to be retrieved. Value will be provided by the server as the &#39;Snapshot-Identifier&#39; value in the header for the initial snapshot based resource retrieval (optional)</param>
        /// <returns>Task of List&lt;RalvoBexSectionCharacteristicDescriptor&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexSectionCharacteristicDescriptor>> GetSectionCharacteristicDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? sectionCharacteristicDescriptorId = null, string snapshotIdentifier = null)
 {
             // Awaiting the WithHttpInfo variant keeps one code path for errors. The wrapper adds
             // only the unwrapping of Data.
             var localVarResponse = await GetSectionCharacteristicDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, sectionCharacteristicDescriptorId, snapshotIdentifier);
             return localVarResponse.Data;

         }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="sectionCharacteristicDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates if the snapshot based resource is to be retrieved. Value will be provided by the server as the &#39;Snapshot-Identifier&#39; value in the header for the initial snapshot based resource retrieval (optional)</param>
        /// <returns>Task of NorlaNix.Client.ApiResponse (List&lt;RalvoBexSectionCharacteristicDescriptor&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSectionCharacteristicDescriptor>>> GetSectionCharacteristicDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? sectionCharacteristicDescriptorId = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/sectionCharacteristicDescriptors";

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

            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Null skips the filter. A value of 0 is still sent as
            // sectionCharacteristicDescriptorId=0.
            if (sectionCharacteristicDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sectionCharacteristicDescriptorId", sectionCharacteristicDescriptorId)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("GetSectionCharacteristicDescriptors", response);

                if (exception != null)
                {
                    throw exception;
                }
            }

            return new ApiResponse<List<RalvoBexSectionCharacteristicDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexSectionCharacteristicDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexSectionCharacteristicDescriptor>)));
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Descriptors resource to retrieve.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates if the snapshot based resource is to be retrieved. Value will be provided by the server as the &#39;Snapshot-Identifier&#39; value in the header for the initial snapshot based resource retrieval (optional)</param>
        /// <returns>RalvoBexSectionCharacteristicDescriptor</returns>
        public RalvoBexSectionCharacteristicDescriptor GetSectionCharacteristicDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // An unchanged resource answered under If-None-Match leaves Data to whatever
            // Deserialize produces from an empty body. The caller sees that value rather than a
            // status code.
            return GetSectionCharacteristicDescriptorsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Descriptors resource to retrieve.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates if the snapshot based resource is to be retrieved. Value will be provided by the server as the &#39;Snapshot-Identifier&#39; value in the header for the initial snapshot based resource retrieval (optional)</param>
        /// <returns>ApiResponse of RalvoBexSectionCharacteristicDescriptor</returns>
        public ApiResponse< RalvoBexSectionCharacteristicDescriptor > GetSectionCharacteristicDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SectionCharacteristicDescriptorsApi->GetSectionCharacteristicDescriptorsById");

            // The identifier is required, so null is rejected before any request is built. An
            // empty string passes that check and is substituted into the path.
            var path = "/ralvobex/sectionCharacteristicDescriptors/{id}";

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
            // If-None-Match lets the server answer "not modified" instead of sending the resource.
            // Whether that answer becomes an exception is decided by the exception factory.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // When both conditional and snapshot headers are given, both are sent. This method
            // does not choose between them.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            var response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("GetSectionCharacteristicDescriptorsById", response);

                if (exception != null)
                {
                    throw exception;
                }
            }

            // The single resource is cast from Deserialize. A body that is not this model type
            // throws here.
            return new ApiResponse<RalvoBexSectionCharacteristicDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexSectionCharacteristicDescriptor) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexSectionCharacteristicDescriptor)));
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Descriptors resource to retrieve.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates if the snapshot based resource is to be retrieved. Value will be provided by the server as the &#39;Snapshot-Identifier&#39; value in the header for the initial snapshot based resource retrieval (optional)</param>
        /// <returns>Task of RalvoBexSectionCharacteristicDescriptor</returns>
        public async System.Threading.Tasks.Task<RalvoBexSectionCharacteristicDescriptor> GetSectionCharacteristicDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
 {
             // Only Data is returned, so the ETag header needed for a later If-Match or
             // If-None-Match is unavailable through this wrapper.
             var localVarResponse = await GetSectionCharacteristicDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;

         }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Descriptors resource to retrieve.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates if the snapshot based resource is to be retrieved. Value will be provided by the server as the &#39;Snapshot-Identifier&#39; value in the header for the initial snapshot based resource retrieval (optional)</param>
        /// <returns>Task of NorlaNix.Client.ApiResponse (RalvoBexSectionCharacteristicDescriptor)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexSectionCharacteristicDescriptor>> GetSectionCharacteristicDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SectionCharacteristicDescriptorsApi->GetSectionCharacteristicDescriptorsById");

            var path = "/ralvobex/sectionCharacteristicDescriptors/{id}";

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
            // The ETag is passed through ParameterToString as given. Quoting must already be in
            // the value the caller received.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("GetSectionCharacteristicDescriptorsById", response);

                if (exception != null)
                {
                    throw exception;
                }
            }

            // The response headers, including any ETag, are kept here for callers who need the
            // version tag.
            return new ApiResponse<RalvoBexSectionCharacteristicDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexSectionCharacteristicDescriptor) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexSectionCharacteristicDescriptor)));
        }

        /// <summary>
        /// Retrieves key changes based on change version. &lt;p&gt;This API endpoint specifically conforms to the Events/Feeds specification outlined in the Change Query standard.&lt;/p&gt;
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates if the snapshot based resource is to be retrieved. Value will be provided by the server as the &#39;Snapshot-Identifier&#39; value in the header for the initial snapshot based resource retrieval (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexSectionCharacteristicDescriptorKeyChange&gt;</returns>
        public List<TrackedChangesRalvoBexSectionCharacteristicDescriptorKeyChange> KeyChangesSectionCharacteristicDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // The key-change feed takes the same paging and version parameters as the deletes
            // feed. Only the path and the result type differ.
            return KeyChangesSectionCharacteristicDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <summary>
        /// Retrieves key changes based on change version. &lt;p&gt;This API endpoint specifically conforms to the Events/Feeds specification outlined in the Change Query standard.&lt;/p&gt;
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates if the snapshot based resource is to be retrieved. Value will be provided by the server as the &#39;Snapshot-Identifier&#39; value in the header for the initial snapshot based resource retrieval (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexSectionCharacteristicDescriptorKeyChange&gt;</returns>
        public ApiResponse< List<TrackedChangesRalvoBexSectionCharacteristicDescriptorKeyChange> > KeyChangesSectionCharacteristicDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // The keyChanges sub-path is fixed here. The read-by-id operation uses the same parent
            // path with a substituted id.
            var path = "/ralvobex/sectionCharacteristicDescriptors/keyChanges";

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

            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            var response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // This name separates key-change failures from deletes-feed failures in the
                // exception text.
                var exception = ExceptionFactory("KeyChangesSectionCharacteristicDescriptors", response);

                if (exception != null)
                {
                    throw exception;
                }
            }

            // Each item is cast to the key-change model. A change to the server's response shape
            // shows up here as a deserialization failure.
            return new ApiResponse<List<TrackedChangesRalvoBexSectionCharacteristicDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexSectionCharacteristicDescriptorKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexSectionCharacteristicDescriptorKeyChange>)));
        }

        /// <summary>
        /// Retrieves key changes based on change version. &lt;p&gt;This API endpoint specifically conforms to the Events/Feeds specification outlined in the Change Query standard.&lt;/p&gt;
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates if the snapshot based resource is to be retrieved. Value will be provided by the server as the &#39;Snapshot-Identifier&#39; value in the header for the initial snapshot based resource retrieval (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexSectionCharacteristicDescriptorKeyChange&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSectionCharacteristicDescriptorKeyChange>> KeyChangesSectionCharacteristicDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
 {
             // Only Data is returned, so the caller cannot see the Total-Count header here.
             var localVarResponse = await KeyChangesSectionCharacteristicDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;

         }

        /// <summary>
        /// Retrieves key changes based on change version. &lt;p&gt;This API endpoint specifically conforms to the Events/Feeds specification outlined in the Change Query standard.&lt;/p&gt;
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates if the snapshot based resource is to be retrieved. Value will be provided by the server as the &#39;Snapshot-Identifier&#39; value in the header for the initial snapshot based resource retrieval (optional)</param>
        /// <returns>Task of NorlaNix.Client.ApiResponse (List&lt;TrackedChangesRalvoBexSectionCharacteristicDescriptorKeyChange&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSectionCharacteristicDescriptorKeyChange>>> KeyChangesSectionCharacteristicDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/sectionCharacteristicDescriptors/keyChanges";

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

            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("KeyChangesSectionCharacteristicDescriptors", response);

                if (exception != null)
                {
                    throw exception;
                }
            }

            return new ApiResponse<List<TrackedChangesRalvoBexSectionCharacteristicDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexSectionCharacteristicDescriptorKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexSectionCharacteristicDescriptorKeyChange>)));
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The resource can be created or updated using a client-specified identifier. If the resource is new then a 201 - Created status code is returned along with the unique resource locator from the &#39;Location&#39; header. However, if the resource already exists then it is updated and 204 - No Content is returned.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="sectionCharacteristicDescriptor">The JSON representation of the \&quot;RalvoBexSectionCharacteristicDescriptor\&quot; resource to be created or updated.</param>
        /// <returns></returns>
        public void PostSectionCharacteristicDescriptor (RalvoBexSectionCharacteristicDescriptor sectionCharacteristicDescriptor)
        {
             // Both 201 (created) and 204 (updated) pass through this call silently. The caller
             // cannot tell them apart without the WithHttpInfo form.
             PostSectionCharacteristicDescriptorWithHttpInfo(sectionCharacteristicDescriptor);
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The resource can be created or updated using a client-specified identifier. If the resource is new then a 201 - Created status code is returned along with the unique resource locator from the &#39;Location&#39; header. However, if the resource already exists then it is updated and 204 - No Content is returned.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="sectionCharacteristicDescriptor">The JSON representation of the \&quot;RalvoBexSectionCharacteristicDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>NorlaNix.Client.ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PostSectionCharacteristicDescriptorWithHttpInfo (RalvoBexSectionCharacteristicDescriptor sectionCharacteristicDescriptor)
        {
            // verify the required parameter 'sectionCharacteristicDescriptor' is set
            if (sectionCharacteristicDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'sectionCharacteristicDescriptor' when calling SectionCharacteristicDescriptorsApi->PostSectionCharacteristicDescriptor");

            // POST goes to the collection path with no id. The server decides between create and
            // update from the natural key in the body.
            var path = "/ralvobex/sectionCharacteristicDescriptors";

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

            // The model is serialized to JSON unless it is a raw byte array. The null guard above
            // makes the null case unreachable.
            if (sectionCharacteristicDescriptor != null && sectionCharacteristicDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(sectionCharacteristicDescriptor); // http body (model) parameter
            }
            else
            {
                // The raw value is passed through unchanged so that byte content would be sent
                // without JSON encoding.
                postBody = sectionCharacteristicDescriptor; // byte array
            }

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            var response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is kept so that WithHttpInfo callers can tell 201 from 204.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("PostSectionCharacteristicDescriptor", response);

                if (exception != null)
                {
                    throw exception;
                }
            }

            // The Location header of a created resource is returned only in these headers. Data is
            // always null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The resource can be created or updated using a client-specified identifier. If the resource is new then a 201 - Created status code is returned along with the unique resource locator from the &#39;Location&#39; header. However, if the resource already exists then it is updated and 204 - No Content is returned.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="sectionCharacteristicDescriptor">The JSON representation of the \&quot;RalvoBexSectionCharacteristicDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostSectionCharacteristicDescriptorAsync (RalvoBexSectionCharacteristicDescriptor sectionCharacteristicDescriptor)
 {
             // The result is dropped, so the Location header from a 201 is not available through
             // this form.
             await PostSectionCharacteristicDescriptorAsyncWithHttpInfo(sectionCharacteristicDescriptor);

         }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The resource can be created or updated using a client-specified identifier. If the resource is new then a 201 - Created status code is returned along with the unique resource locator from the &#39;Location&#39; header. However, if the resource already exists then it is updated and 204 - No Content is returned.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="sectionCharacteristicDescriptor">The JSON representation of the \&quot;RalvoBexSectionCharacteristicDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>Task of NorlaNix.Client.ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostSectionCharacteristicDescriptorAsyncWithHttpInfo (RalvoBexSectionCharacteristicDescriptor sectionCharacteristicDescriptor)
        {
            // verify the required parameter 'sectionCharacteristicDescriptor' is set
            if (sectionCharacteristicDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'sectionCharacteristicDescriptor' when calling SectionCharacteristicDescriptorsApi->PostSectionCharacteristicDescriptor");

            var path = "/ralvobex/sectionCharacteristicDescriptors";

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

            // As in the blocking form, the model is serialized before the authorization header is
            // set. The order does not affect the request, since both end up in separate
            // collections.
            if (sectionCharacteristicDescriptor != null && sectionCharacteristicDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(sectionCharacteristicDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = sectionCharacteristicDescriptor; // byte array
            }

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("PostSectionCharacteristicDescriptor", response);

                if (exception != null)
                {
                    throw exception;
                }
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Descriptors resource to update.</param>
        /// <param name="sectionCharacteristicDescriptor">The JSON representation of the \&quot;RalvoBexSectionCharacteristicDescriptor\&quot; resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns></returns>
        public void PutSectionCharacteristicDescriptor (string id, RalvoBexSectionCharacteristicDescriptor sectionCharacteristicDescriptor, string ifMatch = null)
        {
             // The result is discarded. An If-Match mismatch becomes visible only through the
             // factory's exception.
             PutSectionCharacteristicDescriptorWithHttpInfo(id, sectionCharacteristicDescriptor, ifMatch);
        }

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Descriptors resource to update.</param>
        /// <param name="sectionCharacteristicDescriptor">The JSON representation of the \&quot;RalvoBexSectionCharacteristicDescriptor\&quot; resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>NorlaNix.Client.ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PutSectionCharacteristicDescriptorWithHttpInfo (string id, RalvoBexSectionCharacteristicDescriptor sectionCharacteristicDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SectionCharacteristicDescriptorsApi->PutSectionCharacteristicDescriptor");

            // verify the required parameter 'sectionCharacteristicDescriptor' is set
            if (sectionCharacteristicDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'sectionCharacteristicDescriptor' when calling SectionCharacteristicDescriptorsApi->PutSectionCharacteristicDescriptor");

            // PUT addresses the resource by its id in the path. The body supplies the new values.
            var path = "/ralvobex/sectionCharacteristicDescriptors/{id}";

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
            // With If-Match set, the server can reject the update when the stored version has
            // changed since the ETag was read.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            if (sectionCharacteristicDescriptor != null && sectionCharacteristicDescriptor.GetType() != typeof(byte[]))
            {
                // The body is serialized after the path and header parameters. Both null checks
                // have already passed, so this branch is always taken for the model type.
                postBody = this.Configuration.ApiClient.Serialize(sectionCharacteristicDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = sectionCharacteristicDescriptor; // byte array
            }

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            var response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("PutSectionCharacteristicDescriptor", response);

                if (exception != null)
                {
                    throw exception;
                }
            }

            // Data is null. The status and any new ETag header are what a caller can use
            // afterwards.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Descriptors resource to update.</param>
        /// <param name="sectionCharacteristicDescriptor">The JSON representation of the \&quot;RalvoBexSectionCharacteristicDescriptor\&quot; resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutSectionCharacteristicDescriptorAsync (string id, RalvoBexSectionCharacteristicDescriptor sectionCharacteristicDescriptor, string ifMatch = null)
 {
             // The awaited response is dropped, so a new ETag after a successful update is not
             // returned to the caller.
             await PutSectionCharacteristicDescriptorAsyncWithHttpInfo(id, sectionCharacteristicDescriptor, ifMatch);

         }

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the Descriptors resource to update.</param>
        /// <param name="sectionCharacteristicDescriptor">The JSON representation of the \&quot;RalvoBexSectionCharacteristicDescriptor\&quot; resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of NorlaNix.Client.ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutSectionCharacteristicDescriptorAsyncWithHttpInfo (string id, RalvoBexSectionCharacteristicDescriptor sectionCharacteristicDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SectionCharacteristicDescriptorsApi->PutSectionCharacteristicDescriptor");

            // verify the required parameter 'sectionCharacteristicDescriptor' is set
            if (sectionCharacteristicDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'sectionCharacteristicDescriptor' when calling SectionCharacteristicDescriptorsApi->PutSectionCharacteristicDescriptor");

            var path = "/ralvobex/sectionCharacteristicDescriptors/{id}";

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
            // The If-Match header is added only when the ETag is non-null. An empty string is
            // still sent as an empty header value.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            if (sectionCharacteristicDescriptor != null && sectionCharacteristicDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(sectionCharacteristicDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = sectionCharacteristicDescriptor; // byte array
            }

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is captured the same way as in the blocking PUT, so both forms report the
            // same status code.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("PutSectionCharacteristicDescriptor", response);

                if (exception != null)
                {
                    throw exception;
                }
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

    }
}
