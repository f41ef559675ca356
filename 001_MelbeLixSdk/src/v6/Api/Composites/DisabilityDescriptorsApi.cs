using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp;

using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    
    public class DisabilityDescriptorsApi : IDisabilityDescriptorsApi, IApiAccessor
    {
        /// Sets the base path of the API client.
        /// <value>The base path</value>
        [Obsolete("SetBasePath is deprecated, please do 'Configuration.ApiClient = new ApiClient(\"http://new-path\")' instead.")]
        public void SetBasePath(String basePath)
        {
            // do nothing
        }

        /// Gets the base path of the API client.
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // This reads the live base URL from the underlying REST client, so it reflects
            // whatever client the configuration holds now, not a stored string.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }


        /// Gets or sets the configuration object
        /// <value>An instance of the Configuration</value>
        public Configuration Configuration {get; set;}

        /// <summary>
        /// Gets the default header.
        /// </summary>
        /// <returns>Dictionary of HTTP header</returns>
        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // The wrapper only blocks writes through the returned object. It is a view over the
            // configuration's dictionary, so later changes to the defaults still show through it.
            return new ReadOnlyDictionary<String, String>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Add default header.
        /// </summary>
        /// <param name="key">Header field name.</param>
        /// <param name="value">Header field value.</param>
        [Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            // This writes to the configuration, which may be shared. The header is then added to
            // every later call made through that configuration, by any API object.
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Sets the exception factory.
        /// If set, the apis will return whatever exception this
        /// factory method generates.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;
        /// <summary>
        /// Every operation reads this property after the response arrives. If it returns an
        /// exception, that exception is thrown in place of the result. Set to null, no response is
        /// turned into an exception, and callers get whatever status, headers and data came back.
        /// </summary>
        public Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // A multicast delegate is refused because each call site uses the single exception
                // it returns; with several targets only the last one's result would count. Reading
                // the property is what throws, so a bad value set earlier fails at the next API
                // call, not at assignment.
                if (this._exceptionFactory != null && this._exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }

                return this._exceptionFactory;
            }
            // The setter accepts any delegate, including null and multicast ones. The multicast
            // check happens only in the getter.
            set { this._exceptionFactory = value; }
        }

        /// <summary>
        /// This builds a private configuration from the base path alone, so headers or tokens set
        /// on the shared default are not used by this instance.
        /// </summary>
        public DisabilityDescriptorsApi(String basePath)
        {
            this.Configuration = new MelbeLix.Sdk.Client.Configuration { BasePath = basePath };
            // This replaces the field initializer's no-op factory, which returns null for every
            // response. Each constructor must make this assignment, or failed calls would come
            // back as ordinary results.
            this.ExceptionFactory = Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// When no configuration is passed, this instance shares the process-wide default. Changes
        /// to that default's headers, token or client then affect every API object built the same
        /// way.
        /// </summary>
        public DisabilityDescriptorsApi(Client.Configuration configuration = null)
        {
            if (configuration == null) // use the default one in Configuration
                this.Configuration = Client.Configuration.Default;
            else
                this.Configuration = configuration;

            // This is the same reason as in the other constructor. Without it, the field keeps the
            // factory that never raises.
            this.ExceptionFactory = Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Deletes a disability record using a descriptor ID 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for the deleted disability descriptor.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update from overwriting a record that has changed since it was last read. (optional)</param>
        public void DeleteDisabilityDescriptorById (string id, string ifMatch = null)
        {
             // The response wrapper is discarded, so a caller of this overload sees failures only
             // as exceptions from the exception factory. If that factory returns null, a failed
             // delete passes silently.
             DeleteDisabilityDescriptorByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Deletes a disability record using a descriptor ID 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for the deleted disability descriptor.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update from overwriting a record that has changed since it was last read. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse< Object > DeleteDisabilityDescriptorByIdWithHttpInfo (string id, string ifMatch = null)
        {
            
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling DisabilityDescriptorsApi->DeleteDisabilityDescriptorById");

    
            var localVarPath = "/ralvobex/disabilityDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The defaults are copied into a new dictionary, so headers added for this one call
            // never leak into the shared configuration. Because entries below use Add, a default
            // that already holds "Accept" or "If-Match" makes Add throw ArgumentException before
            // any request is sent.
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

              // path parameter
            if (id != null)
            {
                // This is always reached, because a null id already threw above. The value is
                // substituted into the {id} placeholder of the path.
                pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            }
            // header parameter
            if (ifMatch != null)
            {
                // The If-Match header is sent only when a value is given. Without it, the request
                // carries no ETag precondition.
                headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            }

            // add example api token to header
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The indexer is used, not Add, so a bearer token overrides any "Authorization"
                // value in the default headers instead of throwing. With a null or empty token,
                // the default header, if any, is sent as it is.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(localVarPath,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is captured before the exception factory runs, because the factory may
            // throw and end the method. Only a response that passes the factory reaches the return
            // below.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name passed here is the one the factory sees, and it matches the
                // public method name, not the WithHttpInfo variant. Keep it in step if the method
                // is renamed, or error handling keyed on the name will stop matching.
                Exception exception = ExceptionFactory("DeleteDisabilityDescriptorById", response);
                if (exception != null) throw exception;
            }

            // ToDictionary throws ArgumentException when the response repeats a header name, so a
            // duplicate header surfaces as an exception here even after a successful call. The
            // body is never read for a delete, so the data is always null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            }

        /// <summary>
        /// Deletes a disability record using a descriptor ID 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for the deleted disability descriptor.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update from overwriting a record that has changed since it was last read. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteDisabilityDescriptorByIdAsync (string id, string ifMatch = null)
        {
             // This mirrors the synchronous delete. The response is discarded, so only exceptions
             // report failure.
             await DeleteDisabilityDescriptorByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// Deletes a disability record using a descriptor ID 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for the deleted disability descriptor.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update from overwriting a record that has changed since it was last read. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteDisabilityDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling DisabilityDescriptorsApi->DeleteDisabilityDescriptorById");

    
            var localVarPath = "/ralvobex/disabilityDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This is the same copy-then-add rule as the synchronous version. A default "Accept"
            // or "If-Match" header makes Add throw before the request is sent.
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

              // path parameter
            if (id != null)
            {
                pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            }
            // header parameter
            if (ifMatch != null)
            {
                headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            }

            // add example api token to header
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The indexer overwrites any default Authorization header, and an empty token
                // leaves the defaults untouched.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(localVarPath,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory runs after the await completes, so a raised exception surfaces
                // through the returned task, not at the call site.
                Exception exception = ExceptionFactory("DeleteDisabilityDescriptorById", response);
                if (exception != null) throw exception;
            }

            // A repeated response header name makes ToDictionary throw. The data is always null
            // for a delete.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            }
        /// <summary>
        /// Changes to disability descriptors since the last Snapshot 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to be returned (max of 500). (optional)</param>
        /// <param name="minChangeVersion">Used to support retrieval of &#x60;Deleted&#x60; resource changes which cannot support the equivalent &#x60;totalCount&#x60; query string. (optional)</param>
        /// <param name="maxChangeVersion">Used to support retrieval of &#x60;Deleted&#x60; resource changes which cannot support the equivalent &#x60;totalCount&#x60; query string. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates which snapshot to use on a read operation. (optional)</param>
        /// <returns>List&lt;TrackedChanges.RalvoBexDisabilityDescriptorDelete&gt;</returns>
        public List<TrackedChangesRalvoBexDisabilityDescriptorDelete> DeletesDisabilityDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Only the deserialized list is returned. Headers such as Total-Count, requested
             // through totalCount, are reachable only through the WithHttpInfo variant.
             ApiResponse<List<TrackedChangesRalvoBexDisabilityDescriptorDelete>> localVarResponse = DeletesDisabilityDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Changes to disability descriptors since the last Snapshot 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to be returned (max of 500). (optional)</param>
        /// <param name="minChangeVersion">Used to support retrieval of &#x60;Deleted&#x60; resource changes which cannot support the equivalent &#x60;totalCount&#x60; query string. (optional)</param>
        /// <param name="maxChangeVersion">Used to support retrieval of &#x60;Deleted&#x60; resource changes which cannot support the equivalent &#x60;totalCount&#x60; query string. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates which snapshot to use on a read operation. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChanges.RalvoBexDisabilityDescriptorDelete&gt;</returns>
        public ApiResponse< List<TrackedChangesRalvoBexDisabilityDescriptorDelete> > DeletesDisabilityDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            
    
            var localVarPath = "/ralvobex/disabilityDescriptors/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call headers go into this copy so that the shared defaults stay unchanged. A
            // default "Accept" or "Snapshot-Identifier" entry makes the Add calls below throw.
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

            // Each query parameter is appended only when it has a value, so omitted arguments do
            // not appear in the URL at all, rather than appearing empty. For example, offset 500
            // with limit 500 yields "offset=500&limit=500" and nothing else.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // The limit is passed through unchecked. No client-side range check is made against
            // the documented maximum.
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // Both change-version bounds are sent independently. Giving only one sends a half-open
            // range.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // A false value is still sent as a parameter, because only null is skipped. This
            // differs from leaving the argument out.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // header parameter
            if (snapshotIdentifier != null)
            {
                // The snapshot identifier travels as a header, not as a query parameter, so it is
                // absent from the URL.
                headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            }

            // add example api token to header
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The token overrides any Authorization default. A null or empty token sends none
                // from this step.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(localVarPath,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is read before the factory can throw.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The name passed here matches the public method, not this WithHttpInfo variant.
                Exception exception = ExceptionFactory("DeletesDisabilityDescriptors", response);
                if (exception != null) throw exception;
            }

            // Deserialization runs only after the factory has let the response through. If the
            // factory is null, an error body is still handed to the deserializer as a list.
            // Duplicate response header names make ToDictionary throw.
            return new ApiResponse<List<TrackedChangesRalvoBexDisabilityDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexDisabilityDescriptorDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexDisabilityDescriptorDelete>)));
            
        }

        /// <summary>
        /// Changes to disability descriptors since the last Snapshot 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to be returned (max of 500). (optional)</param>
        /// <param name="minChangeVersion">Used to support retrieval of &#x60;Deleted&#x60; resource changes which cannot support the equivalent &#x60;totalCount&#x60; query string. (optional)</param>
        /// <param name="maxChangeVersion">Used to support retrieval of &#x60;Deleted&#x60; resource changes which cannot support the equivalent &#x60;totalCount&#x60; query string. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates which snapshot to use on a read operation. (optional)</param>
        /// <returns>Task of List&lt;TrackedChanges.RalvoBexDisabilityDescriptorDelete&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexDisabilityDescriptorDelete>> DeletesDisabilityDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Only the list is returned. Use the WithHttpInfo form to read response headers.
             ApiResponse<List<TrackedChangesRalvoBexDisabilityDescriptorDelete>> localVarResponse = await DeletesDisabilityDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Changes to disability descriptors since the last Snapshot 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to be returned (max of 500). (optional)</param>
        /// <param name="minChangeVersion">Used to support retrieval of &#x60;Deleted&#x60; resource changes which cannot support the equivalent &#x60;totalCount&#x60; query string. (optional)</param>
        /// <param name="maxChangeVersion">Used to support retrieval of &#x60;Deleted&#x60; resource changes which cannot support the equivalent &#x60;totalCount&#x60; query string. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates which snapshot to use on a read operation. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChanges.RalvoBexDisabilityDescriptorDelete&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexDisabilityDescriptorDelete>>> DeletesDisabilityDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            
    
            var localVarPath = "/ralvobex/disabilityDescriptors/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The copy keeps per-call headers out of the shared defaults. A default "Accept" or
            // "Snapshot-Identifier" key makes Add throw.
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

            // Only non-null arguments become query parameters, so an unset argument is left out of
            // the URL entirely.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // False is sent explicitly. Only null omits the parameter.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // header parameter
            if (snapshotIdentifier != null)
            {
                // The snapshot is selected by header, not by query string.
                headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            }

            // add example api token to header
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // A bearer token overwrites any default Authorization value.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(localVarPath,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory decides whether this response becomes an exception, and it sees the
                // public method name.
                Exception exception = ExceptionFactory("DeletesDisabilityDescriptors", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized only after the factory accepts the response. A repeated
            // header name makes ToDictionary throw.
            return new ApiResponse<List<TrackedChangesRalvoBexDisabilityDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexDisabilityDescriptorDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexDisabilityDescriptorDelete>)));
            
        }

        /// <summary>
        /// Retrieves specific ralvobex descriptions based on the provided parameters. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to be returned (max of 500). (optional)</param>
        /// <param name="minChangeVersion">Used to support retrieval of &#x60;Deleted&#x60; resource changes which cannot support the equivalent \&quot;totalCount\&quot; query string. (optional)</param>
        /// <param name="maxChangeVersion">Used to support retrieval of &#x60;Deleted&#x60; resource changes which cannot support the equivalent \&quot;totalCount\&quot; query string. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="disabilityDescriptorId">The identifier for the specific descriptor to retrieve (optional)</param>
        /// <param name="snapshotIdentifier">Indicates which snapshot to use on a read operation. (optional)</param>
        /// <returns>List&lt;RalvoBexDisabilityDescriptor&gt;</returns>
        public List<RalvoBexDisabilityDescriptor> GetDisabilityDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disabilityDescriptorId = null, string snapshotIdentifier = null)
        {
             // Only the data is kept. Use the WithHttpInfo variant for the Total-Count header.
             ApiResponse<List<RalvoBexDisabilityDescriptor>> localVarResponse = GetDisabilityDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, disabilityDescriptorId, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves specific ralvobex descriptions based on the provided parameters. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to be returned (max of 500). (optional)</param>
        /// <param name="minChangeVersion">Used to support retrieval of &#x60;Deleted&#x60; resource changes which cannot support the equivalent \&quot;totalCount\&quot; query string. (optional)</param>
        /// <param name="maxChangeVersion">Used to support retrieval of &#x60;Deleted&#x60; resource changes which cannot support the equivalent \&quot;totalCount\&quot; query string. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="disabilityDescriptorId">The identifier for the specific descriptor to retrieve (optional)</param>
        /// <param name="snapshotIdentifier">Indicates which snapshot to use on a read operation. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexDisabilityDescriptor&gt;</returns>
        public ApiResponse< List<RalvoBexDisabilityDescriptor> > GetDisabilityDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disabilityDescriptorId = null, string snapshotIdentifier = null)
        {
            
    
            var localVarPath = "/ralvobex/disabilityDescriptors";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Headers are copied so that this call's additions stay local. Default "Accept" or
            // "Snapshot-Identifier" entries make Add throw.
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

            // Query parameters appear only for non-null arguments. For example, only
            // disabilityDescriptorId 7 produces "disabilityDescriptorId=7" and no paging
            // parameters.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // Passing false still sends the parameter. Only null leaves it out.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // This filter is an integer sent in the query. It differs from the string id used in
            // the path by the ById operations.
            if (disabilityDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "disabilityDescriptorId", disabilityDescriptorId)); // query parameter
            // header parameter
            if (snapshotIdentifier != null)
            {
                // The snapshot is chosen by header, not by URL.
                headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            }

            // add example api token to header
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // This overrides any default Authorization header. An empty token adds nothing.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(localVarPath,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // This is the public method name given to the factory.
                Exception exception = ExceptionFactory("GetDisabilityDescriptors", response);
                if (exception != null) throw exception;
            }

            // A response the factory lets through, including any error when the factory is null,
            // is deserialized as a list. Duplicate header names make ToDictionary throw.
            return new ApiResponse<List<RalvoBexDisabilityDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexDisabilityDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexDisabilityDescriptor>)));
            
        }

        /// <summary>
        /// Retrieves specific ralvobex descriptions based on the provided parameters. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to be returned (max of 500). (optional)</param>
        /// <param name="minChangeVersion">Used to support retrieval of &#x60;Deleted&#x60; resource changes which cannot support the equivalent \&quot;totalCount\&quot; query string. (optional)</param>
        /// <param name="maxChangeVersion">Used to support retrieval of &#x60;Deleted&#x60; resource changes which cannot support the equivalent \&quot;totalCount\&quot; query string. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="disabilityDescriptorId">The identifier for the specific descriptor to retrieve (optional)</param>
        /// <param name="snapshotIdentifier">Indicates which snapshot to use on a read operation. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexDisabilityDescriptor&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexDisabilityDescriptor>> GetDisabilityDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disabilityDescriptorId = null, string snapshotIdentifier = null)
        {
             // Only the data is returned. Use the WithHttpInfo variant to read headers.
             ApiResponse<List<RalvoBexDisabilityDescriptor>> localVarResponse = await GetDisabilityDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, disabilityDescriptorId, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves specific ralvobex descriptions based on the provided parameters. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to be returned (max of 500). (optional)</param>
        /// <param name="minChangeVersion">Used to support retrieval of &#x60;Deleted&#x60; resource changes which cannot support the equivalent \&quot;totalCount\&quot; query string. (optional)</param>
        /// <param name="maxChangeVersion">Used to support retrieval of &#x60;Deleted&#x60; resource changes which cannot support the equivalent \&quot;totalCount\&quot; query string. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="disabilityDescriptorId">The identifier for the specific descriptor to retrieve (optional)</param>
        /// <param name="snapshotIdentifier">Indicates which snapshot to use on a read operation. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexDisabilityDescriptor&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexDisabilityDescriptor>>> GetDisabilityDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disabilityDescriptorId = null, string snapshotIdentifier = null)
        {
            
    
            var localVarPath = "/ralvobex/disabilityDescriptors";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The same copy-then-Add rule applies. Duplicate default keys throw before sending.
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

            // Each argument is appended only when non-null.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // False is sent explicitly. Only null omits the parameter.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (disabilityDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "disabilityDescriptorId", disabilityDescriptorId)); // query parameter
            // header parameter
            if (snapshotIdentifier != null)
            {
                // The snapshot is passed as a request header.
                headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            }

            // add example api token to header
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The bearer token overrides any default Authorization header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(localVarPath,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory sees the public method name.
                Exception exception = ExceptionFactory("GetDisabilityDescriptors", response);
                if (exception != null) throw exception;
            }

            // Deserialization follows the factory check. A repeated header name makes ToDictionary
            // throw.
            return new ApiResponse<List<RalvoBexDisabilityDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexDisabilityDescriptor>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexDisabilityDescriptor>)));
            
        }

        /// <summary>
        /// Retrieves a disability according to the disability record id 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for the disability descriptor</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer when the client already has the latest representation of the resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates which snapshot to use on a read operation. (optional)</param>
        /// <returns>RalvoBexDisabilityDescriptor</returns>
        public RalvoBexDisabilityDescriptor GetDisabilityDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // Only the data is returned. When If-None-Match causes a response without a body, the
             // ETag and status are visible only through the WithHttpInfo variant.
             ApiResponse<RalvoBexDisabilityDescriptor> localVarResponse = GetDisabilityDescriptorsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves a disability according to the disability record id 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for the disability descriptor</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer when the client already has the latest representation of the resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates which snapshot to use on a read operation. (optional)</param>
        /// <returns>ApiResponse of RalvoBexDisabilityDescriptor</returns>
        public ApiResponse< RalvoBexDisabilityDescriptor > GetDisabilityDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling DisabilityDescriptorsApi->GetDisabilityDescriptorsById");

    
            var localVarPath = "/ralvobex/disabilityDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call headers go into a copy. Defaults already holding "Accept", "If-None-Match"
            // or "Snapshot-Identifier" make Add throw.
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

              // path parameter
            if (id != null)
            {
                // This is always reached, since a null id threw above.
                pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            }
            // header parameter
            if (ifNoneMatch != null)
            {
                // This is sent only when a value is given. It is the read-side counterpart of
                // If-Match on delete and update.
                headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            }
            // header parameter
            if (snapshotIdentifier != null)
            {
                // The snapshot is selected by header.
                headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            }

            // add example api token to header
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // A bearer token overwrites any default Authorization header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(localVarPath,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory decides whether the status becomes an exception, and it sees the
                // public method name.
                Exception exception = ExceptionFactory("GetDisabilityDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as a single descriptor after the factory check. An empty
            // body reaches the deserializer as is. Duplicate header names make ToDictionary throw.
            return new ApiResponse<RalvoBexDisabilityDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexDisabilityDescriptor) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexDisabilityDescriptor)));
            
        }

        /// <summary>
        /// Retrieves a disability according to the disability record id 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for the disability descriptor</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer when the client already has the latest representation of the resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates which snapshot to use on a read operation. (optional)</param>
        /// <returns>Task of RalvoBexDisabilityDescriptor</returns>
        public async System.Threading.Tasks.Task<RalvoBexDisabilityDescriptor> GetDisabilityDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // Only the data is returned. Use the WithHttpInfo variant for the status and ETag.
             ApiResponse<RalvoBexDisabilityDescriptor> localVarResponse = await GetDisabilityDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves a disability according to the disability record id 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for the disability descriptor</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer when the client already has the latest representation of the resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates which snapshot to use on a read operation. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexDisabilityDescriptor)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexDisabilityDescriptor>> GetDisabilityDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling DisabilityDescriptorsApi->GetDisabilityDescriptorsById");

    
            var localVarPath = "/ralvobex/disabilityDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call headers go into a copy, and duplicate default keys make Add throw.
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

              // path parameter
            if (id != null)
            {
                // This is always reached because of the null check above.
                pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            }
            // header parameter
            if (ifNoneMatch != null)
            {
                // This is sent only when provided.
                headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            }
            // header parameter
            if (snapshotIdentifier != null)
            {
                // The snapshot is passed as a header.
                headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            }

            // add example api token to header
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The token overrides any default Authorization header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(localVarPath,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory sees the public method name.
                Exception exception = ExceptionFactory("GetDisabilityDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized after the factory check, and a repeated header name makes
            // ToDictionary throw.
            return new ApiResponse<RalvoBexDisabilityDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexDisabilityDescriptor)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexDisabilityDescriptor)));
            
        }
        /// <summary>
        /// Retrieves key changes of disability descriptors based on change version. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to be returned (max of 500). (optional)</param>
        /// <param name="minChangeVersion">Used to support retrieval of &#x60;Deleted&#x60; resource changes which cannot support the equivalent &#x60;totalCount&#x60; query string. (optional)</param>
        /// <param name="maxChangeVersion">Used to support retrieval of &#x60;Deleted&#x60; resource changes which cannot support the equivalent &#x60;totalCount&#x60; query string. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates which snapshot to use on a read operation. (optional)</param>
        /// <returns>List&lt;TrackedChanges.RalvoBexDisabilityDescriptorKeyChange&gt;</returns>
        public List<TrackedChangesRalvoBexDisabilityDescriptorKeyChange> KeyChangesDisabilityDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Only the list of key changes is returned, and headers are dropped.
             ApiResponse<List<TrackedChangesRalvoBexDisabilityDescriptorKeyChange>> localVarResponse = KeyChangesDisabilityDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves key changes of disability descriptors based on change version. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to be returned (max of 500). (optional)</param>
        /// <param name="minChangeVersion">Used to support retrieval of &#x60;Deleted&#x60; resource changes which cannot support the equivalent &#x60;totalCount&#x60; query string. (optional)</param>
        /// <param name="maxChangeVersion">Used to support retrieval of &#x60;Deleted&#x60; resource changes which cannot support the equivalent &#x60;totalCount&#x60; query string. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates which snapshot to use on a read operation. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChanges.RalvoBexDisabilityDescriptorKeyChange&gt;</returns>
        public ApiResponse< List<TrackedChangesRalvoBexDisabilityDescriptorKeyChange> > KeyChangesDisabilityDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            
    
            var localVarPath = "/ralvobex/disabilityDescriptors/keyChanges";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call headers go into a copy. A default "Accept" or "Snapshot-Identifier" key
            // makes Add throw.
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

            // Only non-null arguments become query parameters.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // False is sent. Only null omits the parameter.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // header parameter
            if (snapshotIdentifier != null)
            {
                // The snapshot is chosen by header.
                headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            }

            // add example api token to header
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The token overwrites any default Authorization header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(localVarPath,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory sees the public method name.
                Exception exception = ExceptionFactory("KeyChangesDisabilityDescriptors", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as a list of key changes after the factory check. Duplicate
            // header names make ToDictionary throw.
            return new ApiResponse<List<TrackedChangesRalvoBexDisabilityDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexDisabilityDescriptorKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexDisabilityDescriptorKeyChange>)));
            
        }

        /// <summary>
        /// Retrieves key changes of disability descriptors based on change version. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to be returned (max of 500). (optional)</param>
        /// <param name="minChangeVersion">Used to support retrieval of &#x60;Deleted&#x60; resource changes which cannot support the equivalent &#x60;totalCount&#x60; query string. (optional)</param>
        /// <param name="maxChangeVersion">Used to support retrieval of &#x60;Deleted&#x60; resource changes which cannot support the equivalent &#x60;totalCount&#x60; query string. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates which snapshot to use on a read operation. (optional)</param>
        /// <returns>Task of List&lt;TrackedChanges.RalvoBexDisabilityDescriptorKeyChange&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexDisabilityDescriptorKeyChange>> KeyChangesDisabilityDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Only the data is returned.
             ApiResponse<List<TrackedChangesRalvoBexDisabilityDescriptorKeyChange>> localVarResponse = await KeyChangesDisabilityDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves key changes of disability descriptors based on change version. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to be returned (max of 500). (optional)</param>
        /// <param name="minChangeVersion">Used to support retrieval of &#x60;Deleted&#x60; resource changes which cannot support the equivalent &#x60;totalCount&#x60; query string. (optional)</param>
        /// <param name="maxChangeVersion">Used to support retrieval of &#x60;Deleted&#x60; resource changes which cannot support the equivalent &#x60;totalCount&#x60; query string. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates which snapshot to use on a read operation. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChanges.RalvoBexDisabilityDescriptorKeyChange&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexDisabilityDescriptorKeyChange>>> KeyChangesDisabilityDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            
    
            var localVarPath = "/ralvobex/disabilityDescriptors/keyChanges";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call headers go into a copy, and duplicate default keys throw on Add.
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

            // Only non-null arguments are appended.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // False is sent. Null omits the parameter.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // header parameter
            if (snapshotIdentifier != null)
            {
                // The snapshot is passed by header.
                headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            }

            // add example api token to header
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The token overrides any default Authorization header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(localVarPath,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory sees the public method name.
                Exception exception = ExceptionFactory("KeyChangesDisabilityDescriptors", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized after the factory check. A repeated header name makes
            // ToDictionary throw.
            return new ApiResponse<List<TrackedChangesRalvoBexDisabilityDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexDisabilityDescriptorKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexDisabilityDescriptorKeyChange>)));
            
        }

        /// <summary>
        /// Creates disability records using the RalvoBex descriptor 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="disabilityDescriptor">The JSON representation of the RalvoBex escriptor to be created.</param>
        public void PostDisabilityDescriptor (RalvoBexDisabilityDescriptor disabilityDescriptor)
        {
             // The response is discarded, so the identity or location the server returns for the
             // new record is lost. Use the WithHttpInfo variant to read headers.
             PostDisabilityDescriptorWithHttpInfo(disabilityDescriptor);
        }

        /// <summary>
        /// Creates disability records using the RalvoBex descriptor 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="disabilityDescriptor">The JSON representation of the RalvoBex escriptor to be created.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse< Object > PostDisabilityDescriptorWithHttpInfo (RalvoBexDisabilityDescriptor disabilityDescriptor)
        {
            
            // verify the required parameter 'disabilityDescriptor' is set
            if (disabilityDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'disabilityDescriptor' when calling DisabilityDescriptorsApi->PostDisabilityDescriptor");

    
            var localVarPath = "/ralvobex/disabilityDescriptors";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call headers go into a copy, and a default "Accept" key makes Add throw.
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

            // A null descriptor has already thrown above, so this condition holds for every call
            // that gets here. The model is serialized with the client's serializer before sending.
            if (disabilityDescriptor != null && disabilityDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(disabilityDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = disabilityDescriptor; // byte array
            }

            // add example api token to header
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The bearer token overwrites any default Authorization header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(localVarPath,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory sees the public method name.
                Exception exception = ExceptionFactory("PostDisabilityDescriptor", response);
                if (exception != null) throw exception;
            }

            // Only status and headers are kept, and the data is always null. Duplicate response
            // header names make ToDictionary throw.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            }

        /// <summary>
        /// Creates disability records using the RalvoBex descriptor 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="disabilityDescriptor">The JSON representation of the RalvoBex escriptor to be created.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostDisabilityDescriptorAsync (RalvoBexDisabilityDescriptor disabilityDescriptor)
        {
             // The response is discarded, so only exceptions report failure.
             await PostDisabilityDescriptorAsyncWithHttpInfo(disabilityDescriptor);

        }

        /// <summary>
        /// Creates disability records using the RalvoBex descriptor 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="disabilityDescriptor">The JSON representation of the RalvoBex escriptor to be created.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostDisabilityDescriptorAsyncWithHttpInfo (RalvoBexDisabilityDescriptor disabilityDescriptor)
        {
            
            // verify the required parameter 'disabilityDescriptor' is set
            if (disabilityDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'disabilityDescriptor' when calling DisabilityDescriptorsApi->PostDisabilityDescriptor");

    
            var localVarPath = "/ralvobex/disabilityDescriptors";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call headers go into a copy, and a duplicate default "Accept" key throws.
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

            // A null descriptor threw earlier, so the model is serialized here on every call that
            // reaches this point.
            if (disabilityDescriptor != null && disabilityDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(disabilityDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = disabilityDescriptor; // byte array
            }

            // add example api token to header
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // This overrides any default Authorization header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(localVarPath,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory sees the public method name.
                Exception exception = ExceptionFactory("PostDisabilityDescriptor", response);
                if (exception != null) throw exception;
            }

            // The data is always null. A repeated header name makes ToDictionary throw.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            }
        /// <summary>
        /// Updates disability records using an updated RalvoBex descriptor 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for the disability descriptor to update.</param>
        /// <param name="disabilityDescriptor">The JSON representation of the updated RalvoBex descriptor.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update from overwriting a record that has changed since it was last read. (optional)</param>
        public void PutDisabilityDescriptor (string id, RalvoBexDisabilityDescriptor disabilityDescriptor, string ifMatch = null)
        {
             // The response is discarded. Without ifMatch, the update is sent with no ETag
             // precondition.
             PutDisabilityDescriptorWithHttpInfo(id, disabilityDescriptor, ifMatch);
        }

        /// <summary>
        /// Updates disability records using an updated RalvoBex descriptor 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for the disability descriptor to update.</param>
        /// <param name="disabilityDescriptor">The JSON representation of the updated RalvoBex descriptor.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update from overwriting a record that has changed since it was last read. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse< Object > PutDisabilityDescriptorWithHttpInfo (string id, RalvoBexDisabilityDescriptor disabilityDescriptor, string ifMatch = null)
        {
            
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling DisabilityDescriptorsApi->PutDisabilityDescriptor");
            // verify the required parameter 'disabilityDescriptor' is set
            if (disabilityDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'disabilityDescriptor' when calling DisabilityDescriptorsApi->PutDisabilityDescriptor");

    
            var localVarPath = "/ralvobex/disabilityDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call headers go into a copy. Default "Accept" or "If-Match" keys make Add throw.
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

              // path parameter
            if (id != null)
            {
                // This is always reached, since a null id threw above. The path id selects the
                // record, independent of any id inside the body.
                pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            }
            // header parameter
            if (ifMatch != null)
            {
                // This is sent only when provided.
                headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            }
            // Both required arguments are non-null by this point, so the descriptor is serialized
            // here.
            if (disabilityDescriptor != null && disabilityDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(disabilityDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = disabilityDescriptor; // byte array
            }

            // add example api token to header
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The token overwrites any default Authorization header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(localVarPath,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory sees the public method name.
                Exception exception = ExceptionFactory("PutDisabilityDescriptor", response);
                if (exception != null) throw exception;
            }

            // The data is always null. Duplicate header names make ToDictionary throw.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            }

        /// <summary>
        /// Updates disability records using an updated RalvoBex descriptor 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for the disability descriptor to update.</param>
        /// <param name="disabilityDescriptor">The JSON representation of the updated RalvoBex descriptor.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update from overwriting a record that has changed since it was last read. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutDisabilityDescriptorAsync (string id, RalvoBexDisabilityDescriptor disabilityDescriptor, string ifMatch = null)
        {
             // The response is discarded, so only exceptions report failure.
             await PutDisabilityDescriptorAsyncWithHttpInfo(id, disabilityDescriptor, ifMatch);

        }

        /// <summary>
        /// Updates disability records using an updated RalvoBex descriptor 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for the disability descriptor to update.</param>
        /// <param name="disabilityDescriptor">The JSON representation of the updated RalvoBex descriptor.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update from overwriting a record that has changed since it was last read. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutDisabilityDescriptorAsyncWithHttpInfo (string id, RalvoBexDisabilityDescriptor disabilityDescriptor, string ifMatch = null)
        {
            
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling DisabilityDescriptorsApi->PutDisabilityDescriptor");
            // verify the required parameter 'disabilityDescriptor' is set
            if (disabilityDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'disabilityDescriptor' when calling DisabilityDescriptorsApi->PutDisabilityDescriptor");

    
            var localVarPath = "/ralvobex/disabilityDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call headers go into a copy, and duplicate default keys throw on Add.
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

              // path parameter
            if (id != null)
            {
                // This is always reached because of the null check above.
                pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            }
            // header parameter
            if (ifMatch != null)
            {
                // This is sent only when a value is given.
                headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            }
            // The descriptor is non-null here and is always serialized.
            if (disabilityDescriptor != null && disabilityDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(disabilityDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = disabilityDescriptor; // byte array
            }

            // add example api token to header
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The token overrides any default Authorization header.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(localVarPath,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory sees the public method name.
                Exception exception = ExceptionFactory("PutDisabilityDescriptor", response);
                if (exception != null) throw exception;
            }

            // The data is always null. A repeated header name makes ToDictionary throw.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            }

    }
}
