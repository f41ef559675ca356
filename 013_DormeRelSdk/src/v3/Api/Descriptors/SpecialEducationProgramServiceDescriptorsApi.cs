using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp;
using DormeRel.Sdk.Client;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class SpecialEducationProgramServiceDescriptorsApi : ISpecialEducationProgramServiceDescriptorsApi, Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SpecialEducationProgramServiceDescriptorsApi"/> class.
        /// </summary>
        /// <param name="basePath">The base path</param>
        public SpecialEducationProgramServiceDescriptorsApi(String basePath)
        {
            // Only BasePath is set on a fresh Configuration, so this instance shares none of the
            // settings on Configuration.Default, such as the access token or default headers.
            this.Configuration = new Configuration { BasePath = basePath };

            // The error policy starts as the shared default factory. A caller may replace it, but
            // a delegate that combines several factories is rejected when it is read.
            ExceptionFactory = Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SpecialEducationProgramServiceDescriptorsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        public SpecialEducationProgramServiceDescriptorsApi(Configuration configuration = null)
        {
            // A null configuration falls back to the shared Configuration.Default, so any change
            // to its headers or token made through this instance also reaches every other instance
            // that fell back the same way.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = Sdk.Client.Configuration.Default;
            else
                this.Configuration = configuration;

            ExceptionFactory = Sdk.Client.Configuration.DefaultExceptionFactory;
        }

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
            // This reads the URL from the RestSharp client owned by Configuration.ApiClient, not
            // from a field stored here. Swapping Configuration.ApiClient therefore changes what
            // this method reports.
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
        public Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // A multicast ExceptionFactory would run every handler and return only the last
                // exception, hiding the others. The getter throws instead, so every request fails
                // with InvalidOperationException until a single-target delegate is assigned.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            // The setter takes any value, including null and multicast delegates. Null skips the
            // error check in every call, and a multicast delegate is only rejected the next time
            // the property is read.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// This initial factory returns null for every response, so no call would ever throw from a
        /// response. Both constructors overwrite it with the default factory, so it only matters if
        /// the constructors change.
        /// </summary>
        private Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Gets the default header.
        /// </summary>
        /// <returns>Dictionary of HTTP header</returns>
        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")] 
        public IDictionary<String, String> DefaultHeader()
        {
            // The caller gets a read-only wrapper around the live configuration headers, not a
            // copy. Changes made later through Configuration still show through this dictionary.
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
            // This forwards to the configuration, which may be the shared Configuration.Default.
            // In that case the header is added to every API instance that uses the default.
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">The entity tag associated with the specific resource instance. It serves a distinct purpose for each type of operation. When performing a &#x60;GET&#x60;, it is known as an &#x60;If-None-Match&#x60; header, and should contain the known value of the entity tag. The document is returned only when the entity tag doesn&#39;t match, i.e. when the resource has been updated.   When performing a &#x60;PUT&#x60; or &#x60;DELETE&#x60;, it is know as an &#x60;If-Match&#x60; header, and should contain the known value of the entity tag. The operation is performed only if the given entity tag still matches the one in the resource, i.e. only when it hasn&#x27;t been previously updated. If the request contains the &#x27;If-Match&#x27; header, without a specific entity tag, the operation will be performed only if the resource already exists.  &#x60;If-Match&#x60; and &#x60;If-None-Match&#x60; are defined by RFC 7232 section 3.1 and 3.2.  (optional)</param>
        /// <returns></returns>
        public void DeleteSpecialEducationProgramServiceDescriptorById(string id, string ifMatch = null)
        {
             // The HTTP status and headers are thrown away here. Failures only surface as
             // exceptions raised by ExceptionFactory.
             DeleteSpecialEducationProgramServiceDescriptorByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">The entity tag associated with the specific resource instance. It serves a distinct purpose for each type of operation. When performing a &#x60;GET&#x60;, it is known as an &#x60;If-None-Match&#x60; header, and should contain the known value of the entity tag. The document is returned only when the entity tag doesn&#39;t match, i.e. when the resource has been updated.   When performing a &#x60;PUT&#x60; or &#x60;DELETE&#x60;, it is know as an &#x60;If-Match&#x60; header, and should contain the known value of the entity tag. The operation is performed only if the given entity tag still matches the one in the resource, i.e. only when it hasn&#x27;t been previously updated. If the request contains the &#x27;If-Match&#x27; header, without a specific entity tag, the operation will be performed only if the resource already exists.  &#x60;If-Match&#x60; and &#x60;If-None-Match&#x60; are defined by RFC 7232 section 3.1 and 3.2.  (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public Sdk.Client.ApiResponse<Object> DeleteSpecialEducationProgramServiceDescriptorByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling SpecialEducationProgramServiceDescriptorsApi->DeleteSpecialEducationProgramServiceDescriptorById");

            // The {id} placeholder is filled from pathParams by the ApiClient. The key "id" added
            // below must match this placeholder name exactly.
            var path = "/ralvobex/specialEducationProgramServiceDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The defaults are copied into a new dictionary so that adding per-request headers
            // never changes Configuration.DefaultHeader. Because Add is used, a default header
            // named Accept or If-Match makes the later Add throw ArgumentException.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // The chosen content type is passed to CallApi even though DELETE sends no body.
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // Accept is only sent when SelectHeaderAccept returns a value, so a null result leaves
            // the response format to the server.
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // path parameters
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // header parameters
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is read before the factory runs, because the factory may throw and the
            // response wrapper needs the code afterwards.
            int statusCode = (int) response.StatusCode;

            // A null ExceptionFactory turns off all error mapping, and any status, including 4xx
            // and 5xx, is returned as a normal response.
            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("DeleteSpecialEducationProgramServiceDescriptorById", response);
                if (exception != null) throw exception;
            }

            // If the server sends a header name more than once, ToDictionary throws
            // ArgumentException. DELETE returns no body, so Data is always null.
            return new Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">The entity tag associated with the specific resource instance. It serves a distinct purpose for each type of operation. When performing a &#x60;GET&#x60;, it is known as an &#x60;If-None-Match&#x60; header, and should contain the known value of the entity tag. The document is returned only when the entity tag doesn&#39;t match, i.e. when the resource has been updated.   When performing a &#x60;PUT&#x60; or &#x60;DELETE&#x60;, it is know as an &#x60;If-Match&#x60; header, and should contain the known value of the entity tag. The operation is performed only if the given entity tag still matches the one in the resource, i.e. only when it hasn&#x27;t been previously updated. If the request contains the &#x27;If-Match&#x27; header, without a specific entity tag, the operation will be performed only if the resource already exists.  &#x60;If-Match&#x60; and &#x60;If-None-Match&#x60; are defined by RFC 7232 section 3.1 and 3.2.  (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteSpecialEducationProgramServiceDescriptorByIdAsync(string id, string ifMatch = null)
        {
             // The await carries any ApiException or factory exception to the caller of the
             // returned task.
             await DeleteSpecialEducationProgramServiceDescriptorByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">The entity tag associated with the specific resource instance. It serves a distinct purpose for each type of operation. When performing a &#x60;GET&#x60;, it is known as an &#x60;If-None-Match&#x60; header, and should contain the known value of the entity tag. The document is returned only when the entity tag doesn&#39;t match, i.e. when the resource has been updated.   When performing a &#x60;PUT&#x60; or &#x60;DELETE&#x60;, it is know as an &#x60;If-Match&#x60; header, and should contain the known value of the entity tag. The operation is performed only if the given entity tag still matches the one in the resource, i.e. only when it hasn&#x27;t been previously updated. If the request contains the &#x27;If-Match&#x27; header, without a specific entity tag, the operation will be performed only if the resource already exists.  &#x60;If-Match&#x60; and &#x60;If-None-Match&#x60; are defined by RFC 7232 section 3.1 and 3.2.  (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<Sdk.Client.ApiResponse<Object>> DeleteSpecialEducationProgramServiceDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling SpecialEducationProgramServiceDescriptorsApi->DeleteSpecialEducationProgramServiceDescriptorById");

            // This must stay identical to the blocking DELETE path, because both forms address the
            // same resource.
            var path = "/ralvobex/specialEducationProgramServiceDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copied per request, as in the blocking form. A default Accept or If-Match header
            // would clash with the Add calls below.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // Content-Type is still negotiated although no body is sent.
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // Accept is omitted when no type is chosen.
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // path parameters
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // header parameters
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is captured before the factory can throw.
            int statusCode = (int) response.StatusCode;

            // When the factory is null, errors pass through as ordinary responses.
            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("DeleteSpecialEducationProgramServiceDescriptorById", response);
                if (exception != null) throw exception;
            }

            // The same duplicate-header rule applies here: a repeated response header name makes
            // ToDictionary throw.
            return new Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot Identifier of current context. (optional)</param>
        /// <returns>List&lt;DeletedResource&gt;</returns>
        public List<Sdk.v3.Models.Descriptors.DeletedResource> DeletesSpecialEducationProgramServiceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {
             // Only the deserialized list is kept, so headers are lost. Use the WithHttpInfo form
             // to read response headers.
             Sdk.Client.ApiResponse<List<Sdk.v3.Models.Descriptors.DeletedResource>> localVarResponse = DeletesSpecialEducationProgramServiceDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, snapshotIdentifier);
             // Data can be null if the body is empty or cannot be mapped to the list type.
             return localVarResponse.Data;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot Identifier of current context. (optional)</param>
        /// <returns>ApiResponse of List&lt;DeletedResource&gt;</returns>
        public Sdk.Client.ApiResponse<List<Sdk.v3.Models.Descriptors.DeletedResource>> DeletesSpecialEducationProgramServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {

            // The fixed "deletes" segment selects records of deleted descriptors, not live ones.
            var path = "/ralvobex/specialEducationProgramServiceDescriptors/deletes";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Defaults are copied so that Snapshot-Identifier and Accept stay per request. A
            // default header with either name makes Add throw.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // Content-Type is negotiated even for a GET with no body.
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // Only JSON is offered, which matches the Deserialize call at the end.
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // query parameters
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // Null parameters are left out of the query, so the server applies its own defaults.
            // The documented default page size is 25 when limit is absent.
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // Together with maxChangeVersion, this bounds a window of change versions. For
            // example, min 100 and max 200 asks only for deletes recorded in that range. Either
            // bound may be sent alone.
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            // Nothing here checks that max is not below min. Any pair is passed to the server
            // unchanged.
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // header parameters
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is taken before the factory may throw.
            int statusCode = (int) response.StatusCode;

            // A null factory means error bodies are still passed to the deserializer.
            if (ExceptionFactory != null)
            {
                // The operation name passed in identifies the call in the exception the factory
                // builds.
                var exception = ExceptionFactory("DeletesSpecialEducationProgramServiceDescriptors", response);
                if (exception != null) throw exception;
            }

            // The cast assumes that Deserialize returns the requested list type or null.
            return new Sdk.Client.ApiResponse<List<Sdk.v3.Models.Descriptors.DeletedResource>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<Sdk.v3.Models.Descriptors.DeletedResource>) Configuration.ApiClient.Deserialize(response, typeof(List<Sdk.v3.Models.Descriptors.DeletedResource>)));
            
        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot Identifier of current context. (optional)</param>
        /// <returns>Task of List&lt;DeletedResource&gt;</returns>
        public async System.Threading.Tasks.Task<List<Sdk.v3.Models.Descriptors.DeletedResource>> DeletesSpecialEducationProgramServiceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {
             // Only Data is returned, and the headers are dropped.
             Sdk.Client.ApiResponse<List<Sdk.v3.Models.Descriptors.DeletedResource>> localVarResponse = await DeletesSpecialEducationProgramServiceDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, snapshotIdentifier);
             // This can be null when the body is empty.
             return localVarResponse.Data;

        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot Identifier of current context. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;DeletedResource&gt;)</returns>
        public async System.Threading.Tasks.Task<Sdk.Client.ApiResponse<List<Sdk.v3.Models.Descriptors.DeletedResource>>> DeletesSpecialEducationProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {

            // This path must match the blocking form of the deletes request.
            var path = "/ralvobex/specialEducationProgramServiceDescriptors/deletes";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The defaults are copied, and the Add calls below throw if a default header already
            // has the same name.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // Content-Type is negotiated for a bodiless GET.
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // Accept is added only when a type is chosen.
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // query parameters
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // Parameters that are null are not sent, leaving the server-side default, for example
            // a page size of 25.
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The version window works the same way as in the blocking form, and either bound can
            // be used alone.
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            // No check is made on the order of the bounds.
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // header parameters
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is captured before the factory runs.
            int statusCode = (int) response.StatusCode;

            // A null factory lets failures fall through to deserialization.
            if (ExceptionFactory != null)
            {
                // The name passed in labels the operation in any exception the factory creates.
                var exception = ExceptionFactory("DeletesSpecialEducationProgramServiceDescriptors", response);
                if (exception != null) throw exception;
            }

            // A repeated response header name makes ToDictionary throw.
            return new Sdk.Client.ApiResponse<List<Sdk.v3.Models.Descriptors.DeletedResource>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<Sdk.v3.Models.Descriptors.DeletedResource>) Configuration.ApiClient.Deserialize(response, typeof(List<Sdk.v3.Models.Descriptors.DeletedResource>)));
            
        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response.  If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional, default to false)</param>
        /// <param name="specialEducationProgramServiceDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot Identifier of current context. (optional)</param>
        /// <returns>List&lt;RalvoBexSpecialEducationProgramServiceDescriptor&gt;</returns>
        public List<Sdk.v3.Models.Descriptors.RalvoBexSpecialEducationProgramServiceDescriptor> GetSpecialEducationProgramServiceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? specialEducationProgramServiceDescriptorId = null, string snapshotIdentifier = null)
        {
             // Headers are dropped here, including Total-Count, so callers who need the total must
             // use the WithHttpInfo form.
             Sdk.Client.ApiResponse<List<Sdk.v3.Models.Descriptors.RalvoBexSpecialEducationProgramServiceDescriptor>> localVarResponse = GetSpecialEducationProgramServiceDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, specialEducationProgramServiceDescriptorId, snapshotIdentifier);
             // Data may be null if nothing could be deserialized.
             return localVarResponse.Data;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response.  If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional, default to false)</param>
        /// <param name="specialEducationProgramServiceDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot Identifier of current context. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexSpecialEducationProgramServiceDescriptor&gt;</returns>
        public Sdk.Client.ApiResponse<List<Sdk.v3.Models.Descriptors.RalvoBexSpecialEducationProgramServiceDescriptor>> GetSpecialEducationProgramServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? specialEducationProgramServiceDescriptorId = null, string snapshotIdentifier = null)
        {

            // The collection path has no {id}, so pathParams stays empty.
            var path = "/ralvobex/specialEducationProgramServiceDescriptors";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The defaults are copied per request, and a default Accept or Snapshot-Identifier
            // header makes Add throw.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // Content-Type is negotiated even though the GET has no body.
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // Accept is limited to JSON, which matches the later deserialization.
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // query parameters
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // Offset and limit page through the list. For example, offset 50 with limit 25
            // requests items 51 to 75.
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // This is the lower bound of a change-version window and is only sent when set.
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            // This is the upper bound of the window. It is not checked against the lower bound.
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // Only when this is true does the server add the Total-Count header. False and null
            // both leave it out.
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // This filters the list by descriptor id and is sent only when given.
            if (specialEducationProgramServiceDescriptorId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "specialEducationProgramServiceDescriptorId", specialEducationProgramServiceDescriptorId)); // query parameter
            // header parameters
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is read before the factory runs.
            int statusCode = (int) response.StatusCode;

            // A null factory passes error responses on to the deserializer.
            if (ExceptionFactory != null)
            {
                // The name passed in identifies the operation in any exception the factory raises.
                var exception = ExceptionFactory("GetSpecialEducationProgramServiceDescriptors", response);
                if (exception != null) throw exception;
            }

            // The Total-Count header is available only through this returned dictionary, and a
            // repeated header name makes ToDictionary throw.
            return new Sdk.Client.ApiResponse<List<Sdk.v3.Models.Descriptors.RalvoBexSpecialEducationProgramServiceDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<Sdk.v3.Models.Descriptors.RalvoBexSpecialEducationProgramServiceDescriptor>) Configuration.ApiClient.Deserialize(response, typeof(List<Sdk.v3.Models.Descriptors.RalvoBexSpecialEducationProgramServiceDescriptor>)));
            
        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response.  If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional, default to false)</param>
        /// <param name="specialEducationProgramServiceDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot Identifier of current context. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexSpecialEducationProgramServiceDescriptor&gt;</returns>
        public async System.Threading.Tasks.Task<List<Sdk.v3.Models.Descriptors.RalvoBexSpecialEducationProgramServiceDescriptor>> GetSpecialEducationProgramServiceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? specialEducationProgramServiceDescriptorId = null, string snapshotIdentifier = null)
        {
             // Only the list is returned, so Total-Count is lost here.
             Sdk.Client.ApiResponse<List<Sdk.v3.Models.Descriptors.RalvoBexSpecialEducationProgramServiceDescriptor>> localVarResponse = await GetSpecialEducationProgramServiceDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, specialEducationProgramServiceDescriptorId, snapshotIdentifier);
             // This can be null when the body is empty.
             return localVarResponse.Data;

        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response.  If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional, default to false)</param>
        /// <param name="specialEducationProgramServiceDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot Identifier of current context. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexSpecialEducationProgramServiceDescriptor&gt;)</returns>
        public async System.Threading.Tasks.Task<Sdk.Client.ApiResponse<List<Sdk.v3.Models.Descriptors.RalvoBexSpecialEducationProgramServiceDescriptor>>> GetSpecialEducationProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? specialEducationProgramServiceDescriptorId = null, string snapshotIdentifier = null)
        {

            // This is the same collection path as the blocking form.
            var path = "/ralvobex/specialEducationProgramServiceDescriptors";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The defaults are copied, and the Add calls below throw on a header name that already
            // exists.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // Content-Type is negotiated even though there is no body.
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // Accept is JSON only.
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // query parameters
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // Paging works as in the blocking form: offset 50 with limit 25 covers items 51 to 75.
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The lower change-version bound is optional.
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            // The upper bound is optional and is not checked against the lower bound.
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // Only true asks the server to send Total-Count.
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The descriptor id filter is sent only when set.
            if (specialEducationProgramServiceDescriptorId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "specialEducationProgramServiceDescriptorId", specialEducationProgramServiceDescriptorId)); // query parameter
            // header parameters
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is read before the factory can throw.
            int statusCode = (int) response.StatusCode;

            // When the factory is null, error mapping is turned off.
            if (ExceptionFactory != null)
            {
                // This name labels the operation in any exception the factory produces.
                var exception = ExceptionFactory("GetSpecialEducationProgramServiceDescriptors", response);
                if (exception != null) throw exception;
            }

            // Headers, including Total-Count, are kept in this dictionary. A repeated header name
            // makes ToDictionary throw.
            return new Sdk.Client.ApiResponse<List<Sdk.v3.Models.Descriptors.RalvoBexSpecialEducationProgramServiceDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<Sdk.v3.Models.Descriptors.RalvoBexSpecialEducationProgramServiceDescriptor>) Configuration.ApiClient.Deserialize(response, typeof(List<Sdk.v3.Models.Descriptors.RalvoBexSpecialEducationProgramServiceDescriptor>)));
            
        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">The entity tag associated with the specific resource instance. It serves a distinct purpose for each type of operation. When performing a &#x60;GET&#x60;, it is known as an &#x60;If-None-Match&#x60; header, and should contain the known value of the entity tag. The document is returned only when the entity tag doesn&#39;t match, i.e. when the resource has been updated.   When performing a &#x60;PUT&#x60; or &#x60;DELETE&#x60;, it is know as an &#x60;If-Match&#x60; header, and should contain the known value of the entity tag. The operation is performed only if the given entity tag still matches the one in the resource, i.e. only when it hasn&#x27;t been previously updated. If the request contains the &#x27;If-Match&#x27; header, without a specific entity tag, the operation will be performed only if the resource already exists.  &#x60;If-Match&#x60; and &#x60;If-None-Match&#x60; are defined by RFC 7232 section 3.1 and 3.2.  (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot Identifier of current context. (optional)</param>
        /// <returns>RalvoBexSpecialEducationProgramServiceDescriptor</returns>
        public Sdk.v3.Models.Descriptors.RalvoBexSpecialEducationProgramServiceDescriptor GetSpecialEducationProgramServiceDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // Data may be null, for example when the server answers an If-None-Match request
             // without a body.
             Sdk.Client.ApiResponse<Sdk.v3.Models.Descriptors.RalvoBexSpecialEducationProgramServiceDescriptor> localVarResponse = GetSpecialEducationProgramServiceDescriptorsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             // Callers cannot tell "unchanged" apart from other empty responses unless they use
             // the WithHttpInfo form.
             return localVarResponse.Data;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">The entity tag associated with the specific resource instance. It serves a distinct purpose for each type of operation. When performing a &#x60;GET&#x60;, it is known as an &#x60;If-None-Match&#x60; header, and should contain the known value of the entity tag. The document is returned only when the entity tag doesn&#39;t match, i.e. when the resource has been updated.   When performing a &#x60;PUT&#x60; or &#x60;DELETE&#x60;, it is know as an &#x60;If-Match&#x60; header, and should contain the known value of the entity tag. The operation is performed only if the given entity tag still matches the one in the resource, i.e. only when it hasn&#x27;t been previously updated. If the request contains the &#x27;If-Match&#x27; header, without a specific entity tag, the operation will be performed only if the resource already exists.  &#x60;If-Match&#x60; and &#x60;If-None-Match&#x60; are defined by RFC 7232 section 3.1 and 3.2.  (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot Identifier of current context. (optional)</param>
        /// <returns>ApiResponse of RalvoBexSpecialEducationProgramServiceDescriptor</returns>
        public Sdk.Client.ApiResponse<Sdk.v3.Models.Descriptors.RalvoBexSpecialEducationProgramServiceDescriptor> GetSpecialEducationProgramServiceDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling SpecialEducationProgramServiceDescriptorsApi->GetSpecialEducationProgramServiceDescriptorsById");

            // The {id} placeholder is filled from the "id" key in pathParams.
            var path = "/ralvobex/specialEducationProgramServiceDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The defaults are copied, and a default If-None-Match, Snapshot-Identifier or Accept
            // header makes Add throw.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // Content-Type is negotiated for a bodiless GET.
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // Accept is sent only when a type is chosen.
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // path parameters
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // header parameters
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Snapshot-Identifier is sent only when the caller supplies it.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is captured before the factory runs. With an entity tag, this is where a
            // not-modified answer can be told apart.
            int statusCode = (int) response.StatusCode;

            // A null factory lets error bodies reach the deserializer.
            if (ExceptionFactory != null)
            {
                // This name labels the operation in any exception the factory raises.
                var exception = ExceptionFactory("GetSpecialEducationProgramServiceDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // An empty body deserializes to null Data, while the status and headers are still
            // returned.
            return new Sdk.Client.ApiResponse<Sdk.v3.Models.Descriptors.RalvoBexSpecialEducationProgramServiceDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (Sdk.v3.Models.Descriptors.RalvoBexSpecialEducationProgramServiceDescriptor) Configuration.ApiClient.Deserialize(response, typeof(Sdk.v3.Models.Descriptors.RalvoBexSpecialEducationProgramServiceDescriptor)));
            
        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">The entity tag associated with the specific resource instance. It serves a distinct purpose for each type of operation. When performing a &#x60;GET&#x60;, it is known as an &#x60;If-None-Match&#x60; header, and should contain the known value of the entity tag. The document is returned only when the entity tag doesn&#39;t match, i.e. when the resource has been updated.   When performing a &#x60;PUT&#x60; or &#x60;DELETE&#x60;, it is know as an &#x60;If-Match&#x60; header, and should contain the known value of the entity tag. The operation is performed only if the given entity tag still matches the one in the resource, i.e. only when it hasn&#x27;t been previously updated. If the request contains the &#x27;If-Match&#x27; header, without a specific entity tag, the operation will be performed only if the resource already exists.  &#x60;If-Match&#x60; and &#x60;If-None-Match&#x60; are defined by RFC 7232 section 3.1 and 3.2.  (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot Identifier of current context. (optional)</param>
        /// <returns>Task of RalvoBexSpecialEducationProgramServiceDescriptor</returns>
        public async System.Threading.Tasks.Task<Sdk.v3.Models.Descriptors.RalvoBexSpecialEducationProgramServiceDescriptor> GetSpecialEducationProgramServiceDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // Only Data is returned, and the status is dropped.
             Sdk.Client.ApiResponse<Sdk.v3.Models.Descriptors.RalvoBexSpecialEducationProgramServiceDescriptor> localVarResponse = await GetSpecialEducationProgramServiceDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             // This can be null when the body is empty.
             return localVarResponse.Data;

        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">The entity tag associated with the specific resource instance. It serves a distinct purpose for each type of operation. When performing a &#x60;GET&#x60;, it is known as an &#x60;If-None-Match&#x60; header, and should contain the known value of the entity tag. The document is returned only when the entity tag doesn&#39;t match, i.e. when the resource has been updated.   When performing a &#x60;PUT&#x60; or &#x60;DELETE&#x60;, it is know as an &#x60;If-Match&#x60; header, and should contain the known value of the entity tag. The operation is performed only if the given entity tag still matches the one in the resource, i.e. only when it hasn&#x27;t been previously updated. If the request contains the &#x27;If-Match&#x27; header, without a specific entity tag, the operation will be performed only if the resource already exists.  &#x60;If-Match&#x60; and &#x60;If-None-Match&#x60; are defined by RFC 7232 section 3.1 and 3.2.  (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot Identifier of current context. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexSpecialEducationProgramServiceDescriptor)</returns>
        public async System.Threading.Tasks.Task<Sdk.Client.ApiResponse<Sdk.v3.Models.Descriptors.RalvoBexSpecialEducationProgramServiceDescriptor>> GetSpecialEducationProgramServiceDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling SpecialEducationProgramServiceDescriptorsApi->GetSpecialEducationProgramServiceDescriptorsById");

            // This is the same by-id path as the blocking form.
            var path = "/ralvobex/specialEducationProgramServiceDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The defaults are copied, and the Add calls below throw on a duplicate header name.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // Content-Type is negotiated even though the GET sends no body.
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // Accept is JSON only.
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // path parameters
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // header parameters
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Snapshot-Identifier is sent only when it is supplied.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is read before the factory can throw.
            int statusCode = (int) response.StatusCode;

            // When the factory is null, all statuses are returned.
            if (ExceptionFactory != null)
            {
                // This name labels the operation in any exception the factory creates.
                var exception = ExceptionFactory("GetSpecialEducationProgramServiceDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // Data is null for an empty body, and a repeated header name makes ToDictionary throw.
            return new Sdk.Client.ApiResponse<Sdk.v3.Models.Descriptors.RalvoBexSpecialEducationProgramServiceDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (Sdk.v3.Models.Descriptors.RalvoBexSpecialEducationProgramServiceDescriptor) Configuration.ApiClient.Deserialize(response, typeof(Sdk.v3.Models.Descriptors.RalvoBexSpecialEducationProgramServiceDescriptor)));
            
        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="specialEducationProgramServiceDescriptor">The JSON representation of the &quot;specialEducationProgramServiceDescriptor&quot; resource to be created.</param>
        /// <returns></returns>
        public void PostSpecialEducationProgramServiceDescriptor(Sdk.v3.Models.Descriptors.RalvoBexSpecialEducationProgramServiceDescriptor specialEducationProgramServiceDescriptor)
        {
             // The status and headers are discarded, so failures only surface as exceptions from
             // the factory.
             PostSpecialEducationProgramServiceDescriptorWithHttpInfo(specialEducationProgramServiceDescriptor);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="specialEducationProgramServiceDescriptor">The JSON representation of the &quot;specialEducationProgramServiceDescriptor&quot; resource to be created.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public Sdk.Client.ApiResponse<Object> PostSpecialEducationProgramServiceDescriptorWithHttpInfo(Sdk.v3.Models.Descriptors.RalvoBexSpecialEducationProgramServiceDescriptor specialEducationProgramServiceDescriptor)
        {
            // verify the required parameter 'specialEducationProgramServiceDescriptor' is set
            if (specialEducationProgramServiceDescriptor == null)
                throw new Sdk.Client.ApiException(400, "Missing required parameter 'specialEducationProgramServiceDescriptor' when calling SpecialEducationProgramServiceDescriptorsApi->PostSpecialEducationProgramServiceDescriptor");

            // POST targets the collection path, and no id is sent.
            var path = "/ralvobex/specialEducationProgramServiceDescriptors";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The defaults are copied, and a default Accept header makes Add throw.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // The body is sent as JSON, which matches the serializer used below.
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // Accept is added only when a type is chosen.
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // body parameter
            postBody = Configuration.ApiClient.Serialize(specialEducationProgramServiceDescriptor); // http body (model) parameter
            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is captured before the factory can throw.
            int statusCode = (int) response.StatusCode;

            // A null factory lets a rejected POST return as if it had succeeded.
            if (ExceptionFactory != null)
            {
                // This name labels the operation in any exception the factory raises.
                var exception = ExceptionFactory("PostSpecialEducationProgramServiceDescriptor", response);
                if (exception != null) throw exception;
            }

            // Data is always null here. Anything the server sends back about the created resource
            // can only be read from the headers.
            return new Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="specialEducationProgramServiceDescriptor">The JSON representation of the &quot;specialEducationProgramServiceDescriptor&quot; resource to be created.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostSpecialEducationProgramServiceDescriptorAsync(Sdk.v3.Models.Descriptors.RalvoBexSpecialEducationProgramServiceDescriptor specialEducationProgramServiceDescriptor)
        {
             // Exceptions from the inner call surface through this task.
             await PostSpecialEducationProgramServiceDescriptorAsyncWithHttpInfo(specialEducationProgramServiceDescriptor);

        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="specialEducationProgramServiceDescriptor">The JSON representation of the &quot;specialEducationProgramServiceDescriptor&quot; resource to be created.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<Sdk.Client.ApiResponse<Object>> PostSpecialEducationProgramServiceDescriptorAsyncWithHttpInfo(Sdk.v3.Models.Descriptors.RalvoBexSpecialEducationProgramServiceDescriptor specialEducationProgramServiceDescriptor)
        {
            // verify the required parameter 'specialEducationProgramServiceDescriptor' is set
            if (specialEducationProgramServiceDescriptor == null)
                throw new Sdk.Client.ApiException(400, "Missing required parameter 'specialEducationProgramServiceDescriptor' when calling SpecialEducationProgramServiceDescriptorsApi->PostSpecialEducationProgramServiceDescriptor");

            // This is the same collection path as the blocking POST.
            var path = "/ralvobex/specialEducationProgramServiceDescriptors";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The defaults are copied, and a duplicate Accept header makes Add throw.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // JSON content type for the serialized body.
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // Accept is sent only when a type is chosen.
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // body parameter
            postBody = Configuration.ApiClient.Serialize(specialEducationProgramServiceDescriptor); // http body (model) parameter
            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is read before the factory runs.
            int statusCode = (int) response.StatusCode;

            // When the factory is null, a rejected POST is not raised as an error.
            if (ExceptionFactory != null)
            {
                // This name labels the operation in any exception the factory creates.
                var exception = ExceptionFactory("PostSpecialEducationProgramServiceDescriptor", response);
                if (exception != null) throw exception;
            }

            // Data is always null, and only the headers carry any result.
            return new Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="specialEducationProgramServiceDescriptor">The updated JSON representation of the &quot;specialEducationProgramServiceDescriptor&quot; resource.</param>
        /// <param name="ifMatch">The entity tag associated with the specific resource instance. It serves a distinct purpose for each type of operation. When performing a &#x60;GET&#x60;, it is known as an &#x60;If-None-Match&#x60; header, and should contain the known value of the entity tag. The document is returned only when the entity tag doesn&#39;t match, i.e. when the resource has been updated.   When performing a &#x60;PUT&#x60; or &#x60;DELETE&#x60;, it is know as an &#x60;If-Match&#x60; header, and should contain the known value of the entity tag. The operation is performed only if the given entity tag still matches the one in the resource, i.e. only when it hasn&#x27;t been previously updated. If the request contains the &#x27;If-Match&#x27; header, without a specific entity tag, the operation will be performed only if the resource already exists.  &#x60;If-Match&#x60; and &#x60;If-None-Match&#x60; are defined by RFC 7232 section 3.1 and 3.2.  (optional)</param>
        /// <returns></returns>
        public void PutSpecialEducationProgramServiceDescriptor(string id, Sdk.v3.Models.Descriptors.RalvoBexSpecialEducationProgramServiceDescriptor specialEducationProgramServiceDescriptor, string ifMatch = null)
        {
             // The result is discarded, so only exceptions report failure.
             PutSpecialEducationProgramServiceDescriptorWithHttpInfo(id, specialEducationProgramServiceDescriptor, ifMatch);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="specialEducationProgramServiceDescriptor">The updated JSON representation of the &quot;specialEducationProgramServiceDescriptor&quot; resource.</param>
        /// <param name="ifMatch">The entity tag associated with the specific resource instance. It serves a distinct purpose for each type of operation. When performing a &#x60;GET&#x60;, it is known as an &#x60;If-None-Match&#x60; header, and should contain the known value of the entity tag. The document is returned only when the entity tag doesn&#39;t match, i.e. when the resource has been updated.   When performing a &#x60;PUT&#x60; or &#x60;DELETE&#x60;, it is know as an &#x60;If-Match&#x60; header, and should contain the known value of the entity tag. The operation is performed only if the given entity tag still matches the one in the resource, i.e. only when it hasn&#x27;t been previously updated. If the request contains the &#x27;If-Match&#x27; header, without a specific entity tag, the operation will be performed only if the resource already exists.  &#x60;If-Match&#x60; and &#x60;If-None-Match&#x60; are defined by RFC 7232 section 3.1 and 3.2.  (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public Sdk.Client.ApiResponse<Object> PutSpecialEducationProgramServiceDescriptorWithHttpInfo(string id, Sdk.v3.Models.Descriptors.RalvoBexSpecialEducationProgramServiceDescriptor specialEducationProgramServiceDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling SpecialEducationProgramServiceDescriptorsApi->PutSpecialEducationProgramServiceDescriptor");
            // verify the required parameter 'specialEducationProgramServiceDescriptor' is set
            if (specialEducationProgramServiceDescriptor == null)
                throw new Sdk.Client.ApiException(400, "Missing required parameter 'specialEducationProgramServiceDescriptor' when calling SpecialEducationProgramServiceDescriptorsApi->PutSpecialEducationProgramServiceDescriptor");

            // The id goes in the path while the model goes in the body. The code does not check
            // that the two refer to the same resource.
            var path = "/ralvobex/specialEducationProgramServiceDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The defaults are copied, and a default If-Match or Accept header makes Add throw.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // JSON content type for the serialized model.
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // Accept is sent only when a type is chosen.
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // path parameters
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // header parameters
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // body parameter
            postBody = Configuration.ApiClient.Serialize(specialEducationProgramServiceDescriptor); // http body (model) parameter
            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is captured before the factory can throw.
            int statusCode = (int) response.StatusCode;

            // When the factory is null, a failed PUT returns normally.
            if (ExceptionFactory != null)
            {
                // This name labels the operation in any exception the factory raises.
                var exception = ExceptionFactory("PutSpecialEducationProgramServiceDescriptor", response);
                if (exception != null) throw exception;
            }

            // Data is always null for PUT.
            return new Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="specialEducationProgramServiceDescriptor">The updated JSON representation of the &quot;specialEducationProgramServiceDescriptor&quot; resource.</param>
        /// <param name="ifMatch">The entity tag associated with the specific resource instance. It serves a distinct purpose for each type of operation. When performing a &#x60;GET&#x60;, it is known as an &#x60;If-None-Match&#x60; header, and should contain the known value of the entity tag. The document is returned only when the entity tag doesn&#39;t match, i.e. when the resource has been updated.   When performing a &#x60;PUT&#x60; or &#x60;DELETE&#x60;, it is know as an &#x60;If-Match&#x60; header, and should contain the known value of the entity tag. The operation is performed only if the given entity tag still matches the one in the resource, i.e. only when it hasn&#x27;t been previously updated. If the request contains the &#x27;If-Match&#x27; header, without a specific entity tag, the operation will be performed only if the resource already exists.  &#x60;If-Match&#x60; and &#x60;If-None-Match&#x60; are defined by RFC 7232 section 3.1 and 3.2.  (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutSpecialEducationProgramServiceDescriptorAsync(string id, Sdk.v3.Models.Descriptors.RalvoBexSpecialEducationProgramServiceDescriptor specialEducationProgramServiceDescriptor, string ifMatch = null)
        {
             // Exceptions propagate through the awaited task.
             await PutSpecialEducationProgramServiceDescriptorAsyncWithHttpInfo(id, specialEducationProgramServiceDescriptor, ifMatch);

        }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="specialEducationProgramServiceDescriptor">The updated JSON representation of the &quot;specialEducationProgramServiceDescriptor&quot; resource.</param>
        /// <param name="ifMatch">The entity tag associated with the specific resource instance. It serves a distinct purpose for each type of operation. When performing a &#x60;GET&#x60;, it is known as an &#x60;If-None-Match&#x60; header, and should contain the known value of the entity tag. The document is returned only when the entity tag doesn&#39;t match, i.e. when the resource has been updated.   When performing a &#x60;PUT&#x60; or &#x60;DELETE&#x60;, it is know as an &#x60;If-Match&#x60; header, and should contain the known value of the entity tag. The operation is performed only if the given entity tag still matches the one in the resource, i.e. only when it hasn&#x27;t been previously updated. If the request contains the &#x27;If-Match&#x27; header, without a specific entity tag, the operation will be performed only if the resource already exists.  &#x60;If-Match&#x60; and &#x60;If-None-Match&#x60; are defined by RFC 7232 section 3.1 and 3.2.  (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<Sdk.Client.ApiResponse<Object>> PutSpecialEducationProgramServiceDescriptorAsyncWithHttpInfo(string id, Sdk.v3.Models.Descriptors.RalvoBexSpecialEducationProgramServiceDescriptor specialEducationProgramServiceDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling SpecialEducationProgramServiceDescriptorsApi->PutSpecialEducationProgramServiceDescriptor");
            // verify the required parameter 'specialEducationProgramServiceDescriptor' is set
            if (specialEducationProgramServiceDescriptor == null)
                throw new Sdk.Client.ApiException(400, "Missing required parameter 'specialEducationProgramServiceDescriptor' when calling SpecialEducationProgramServiceDescriptorsApi->PutSpecialEducationProgramServiceDescriptor");

            // This is the same by-id path as the blocking PUT.
            var path = "/ralvobex/specialEducationProgramServiceDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The defaults are copied, and a duplicate If-Match or Accept header makes Add throw.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // JSON content type for the serialized body.
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // Accept is JSON only.
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // path parameters
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // header parameters
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // body parameter
            postBody = Configuration.ApiClient.Serialize(specialEducationProgramServiceDescriptor); // http body (model) parameter
            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is read before the factory can throw.
            int statusCode = (int) response.StatusCode;

            // When the factory is null, errors are not raised.
            if (ExceptionFactory != null)
            {
                // This name labels the operation in any exception the factory creates.
                var exception = ExceptionFactory("PutSpecialEducationProgramServiceDescriptor", response);
                if (exception != null) throw exception;
            }

            // Data is always null, and only the status and headers are returned.
            return new Sdk.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
    }
}
