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
    /// Client for the network purpose descriptor resource. Every operation comes in four forms: a
    /// plain call, a WithHttpInfo call that also returns the status code and headers, and async
    /// versions of both. Only the WithHttpInfo forms build and send the request; the others forward
    /// their arguments and return the Data part or nothing. Each call reads Configuration when it
    /// runs, so swapping Configuration between calls changes the client, headers and token used by
    /// later calls.
    /// </summary>
    public class NetworkPurposeDescriptorsApi : INetworkPurposeDescriptorsApi, IApiAccessor
    {
        /// <summary>
        /// This initial factory returns null for every response, so it never turns a response into
        /// an exception. Both constructors replace it with Configuration.DefaultExceptionFactory,
        /// so it only applies until a constructor body runs.
        /// </summary>
        private ExceptionFactory _exceptionFactory = new ExceptionFactory((name, response) => null);
        /// <summary>
        /// Builds a fresh Configuration around the given base path instead of sharing
        /// Configuration.Default. Default headers and the access token therefore start empty here
        /// and must be set on this instance's Configuration.
        /// </summary>
        public NetworkPurposeDescriptorsApi(String basePath)
        {
            this.Configuration = new Configuration { BasePath = basePath };
            // Error handling is left to the configuration's default factory. Callers who want
            // non-success responses returned instead of thrown can set ExceptionFactory to null or
            // to a delegate that returns null.
            this.ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// A null argument falls back to the shared Configuration.Default instance. Changes made
        /// through this object, such as AddDefaultHeader or a new access token, are then seen by
        /// every other API object that uses the default configuration.
        /// </summary>
        public NetworkPurposeDescriptorsApi(Configuration configuration = null)
        {
            if (configuration == null) 
                this.Configuration = Configuration.Default;
            else
                this.Configuration = configuration;
            // The factory is assigned after Configuration is chosen, but it does not depend on
            // that choice: it is always the default factory, whichever configuration was passed
            // in.
            this.ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Reads the URL from the RestSharp client inside Configuration.ApiClient. It reflects
        /// whatever client is current, not the basePath passed to a constructor if ApiClient was
        /// replaced later.
        /// </summary>
        public String GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// This method leaves the base path unchanged. To point calls at another host, replace
        /// Configuration.ApiClient as the attribute message says.
        /// </summary>
        [Obsolete("SetBasePath is deprecated, please do 'Configuration.ApiClient = new ApiClient(\"http://new-path\")' instead.")]
        public void SetBasePath(String basePath)
        {
            // do nothing
        }

        /// <summary>
        /// Every request method dereferences Configuration and its ApiClient without a null check,
        /// so setting this to null makes the next call throw a NullReferenceException.
        /// </summary>
        public Configuration Configuration { get; set; }

        /// <summary>
        /// Only a single-target delegate is accepted. Invoking a multicast delegate would return
        /// only the last target's result and drop the others, so the getter refuses one.
        /// </summary>
        public ExceptionFactory ExceptionFactory
        {
            get
            {
                // The check runs on every read, and each request reads this property twice. A
                // multicast delegate can be stored without error, but the first request that uses
                // it throws InvalidOperationException before the response is examined.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            // No check is done on assignment. Null is allowed and turns off exception mapping in
            // every method below.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Returns a read-only wrapper around the live configuration dictionary, not a copy, so
        /// later AddDefaultHeader calls show up through the returned object.
        /// </summary>
        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // The wrapper blocks writes through this reference only. The underlying
            // Configuration.DefaultHeader can still be changed.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// This forwards to Configuration.AddDefaultHeader, so the header applies to every API
        /// object that shares this Configuration, not just this one.
        /// </summary>
        [Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Synchronous delete with the response discarded. Failures come back only as exceptions
        /// from ExceptionFactory, so with a null factory a rejected delete returns silently.
        /// </summary>
        public void DeleteNetworkPurposeDescriptorById (string id, string ifMatch = null)
        {
             // The ApiResponse is thrown away on purpose. Callers who need the status code or
             // headers must use the WithHttpInfo form.
             DeleteNetworkPurposeDescriptorByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Sends DELETE to the item path. The null id check runs before any request is built, so a
        /// missing id fails locally with code 400 and no network call is made. An empty string is
        /// not rejected here; it is passed on as the path value.
        /// </summary>
        public ApiResponse<Object> DeleteNetworkPurposeDescriptorByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling NetworkPurposeDescriptorsApi->DeleteNetworkPurposeDescriptorById");

            // The {id} placeholder is filled from pathParams by the API client. The key "id" added
            // below must match this placeholder exactly, or the literal braces stay in the URL.
            var path = "/ralvobex/networkPurposeDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The default headers are copied into a new dictionary, so the Accept, If-Match and
            // Authorization entries added below stay on this request and do not leak into
            // Configuration.DefaultHeader.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // A delete sends no body. The null postBody is still passed so that all calls share
            // the same CallApi signature.
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // The content type is chosen even though there is no body, because CallApi always
            // takes one.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // A null result means none of the offered types was selected, and no Accept header is
            // sent at all.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            // Add throws ArgumentException if the default headers already hold an entry named
            // exactly "Accept", because the dictionary uses the default ordinal comparer. A
            // default header spelled with different case is not a duplicate here, and both would
            // be passed on.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

                         // Always true after the guard above. The value goes through
                         // ParameterToString before it is placed in the path.
                         if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
                         // If-Match makes the delete conditional on the resource's current ETag.
                         // It is sent only when one is given. Add throws if a default header is
                         // already named "If-Match".
                         if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
                        
                        // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status code is read before the exception check, but it is only used in the
            // returned ApiResponse.
            int statusCode = (int) response.StatusCode;

            // The factory is read through the property, so a multicast delegate throws
            // InvalidOperationException here, after the request has already been sent.
            if (ExceptionFactory != null)
            {
                // The operation name passed here goes into any exception message. It is the plain
                // method name, not the WithHttpInfo name, so errors read the same from all four
                // forms.
                Exception exception = ExceptionFactory("DeleteNetworkPurposeDescriptorById", response);
                if (exception != null) throw exception;
            }

            // Headers become a dictionary keyed by name. ToDictionary throws ArgumentException if
            // the response repeats a header name, so a response with duplicate header names fails
            // here even after a successful delete.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

                /// <summary>
                /// Deletes an existing resource using the resource identifier.
                /// </summary>
                /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
                                                                                   /// <param name="id">A unique system-generated value that identifies the NetworkPurposeDescriptor resource.</param>
                                    /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
                        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteNetworkPurposeDescriptorByIdAsync (string id, string ifMatch = null)
        {
             // The awaited ApiResponse is discarded, just as in the synchronous form.
             await DeleteNetworkPurposeDescriptorByIdAsyncWithHttpInfo(id, ifMatch);

        }

                /// <summary>
                /// Deletes an existing resource using the resource identifier.
                /// </summary>
                /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
                                                                                   /// <param name="id">A unique system-generated value that identifies the NetworkPurposeDescriptor resource.</param>
                                    /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
                        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteNetworkPurposeDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling NetworkPurposeDescriptorsApi->DeleteNetworkPurposeDescriptorById");

            // Async mirror of the synchronous delete. Validation and request construction are the
            // same; only the transport call is awaited.
            var path = "/ralvobex/networkPurposeDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The copy of the default headers is taken when the method starts. Changes to defaults
            // made while the call is awaiting do not affect this request.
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
            // The same duplicate-key rule for Accept applies as in the synchronous form.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

             // Always true after the null guard. The id is placed in the path, not in the query.
             if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
             // Sent only when given. It is added with Add, so a default "If-Match" header makes
             // this throw.
             if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

                        // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // This line runs after the await completes. Transport failures inside CallApiAsync
            // surface from the await itself, before any status code exists.
            int statusCode = (int) response.StatusCode;

            // The property getter can throw InvalidOperationException for a multicast factory,
            // after the request was already sent.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteNetworkPurposeDescriptorById", response);
                if (exception != null) throw exception;
            }

            // No body is read for deletes; Data is always null in the result.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

                /// <summary>
                /// Retrieves deleted resources based on change version.
                /// </summary>
                /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
                                                                                                       /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
                    /// <param name="limit">Sets the maximum number of results returned per page. (optional)</param>
                    /// <param name="minChangeVersion">Sets the lower bound on change versions. (optional)</param>
                    /// <param name="maxChangeVersion">Sets the upper bound on change versions. (optional)</param>
                    /// <param name="totalCount">Indicates if a total count of available resources should be returned in the response header Total-Count. Set to false to increase performance. (optional)</param>
                    /// <param name="snapshotIdentifier">Indicates the unique identifier of the production snapshot to be used for change queries. See the Change Query How-to Guide for usage of this parameter. (optional)</param>
                        /// <returns>List&lt;TrackedChangesRalvoBexNetworkPurposeDescriptorDelete&gt;</returns>
        public List<TrackedChangesRalvoBexNetworkPurposeDescriptorDelete> DeletesNetworkPurposeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Data is whatever Deserialize returned and may be null, for example on an empty body
             // or when the exception factory let a failed response through.
             ApiResponse<List<TrackedChangesRalvoBexNetworkPurposeDescriptorDelete>> localVarResponse = DeletesNetworkPurposeDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

                /// <summary>
                /// Retrieves deleted resources based on change version.
                /// </summary>
                /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
                                                                                                       /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
                    /// <param name="limit">Sets the maximum number of results returned per page. (optional)</param>
                    /// <param name="minChangeVersion">Sets the lower bound on change versions. (optional)</param>
                    /// <param name="maxChangeVersion">Sets the upper bound on change versions. (optional)</param>
                    /// <param name="totalCount">Indicates if a total count of available resources should be returned in the response header Total-Count. Set to false to increase performance. (optional)</param>
                    /// <param name="snapshotIdentifier">Indicates the unique identifier of the production snapshot to be used for change queries. See the Change Query How-to Guide for usage of this parameter. (optional)</param>
                        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexNetworkPurposeDescriptorDelete&gt;</returns>
        public ApiResponse< List<TrackedChangesRalvoBexNetworkPurposeDescriptorDelete> > DeletesNetworkPurposeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // Change-query feed of deleted records. It uses GET with paging and change-version
            // bounds, has no required parameters, and has no null checks.
            var path = "/ralvobex/networkPurposeDescriptors/deletes";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copied so that the Snapshot-Identifier and Accept headers added below stay on this
            // request only.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // GET requests send no body.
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
            // Add throws if a default header is named exactly "Accept".
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

             // Each optional value is added only when non-null. Omitted ones leave the server
             // default in force; for example, with offset and limit both null, the first page at
             // the server's default size is returned.
             if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
             if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
             // The two change-version bounds are sent as given. No check here makes sure min is
             // not greater than max.
             if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
             if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
             // totalCount is sent as a query flag. Any count comes back in the Total-Count
             // response header, which only the WithHttpInfo forms expose.
             if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
             // The snapshot identifier travels as a header, not a query value. Add throws if a
             // default header already has this name.
             if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
                        
                        // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Cast from the HttpStatusCode enum. A response that never reached the server
            // typically has StatusCode 0.
            int statusCode = (int) response.StatusCode;

            // A null factory skips mapping, and the code continues to deserialize whatever body
            // came back.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesNetworkPurposeDescriptors", response);
                if (exception != null) throw exception;
            }

            // Deserialize is given the whole response. A body that does not fit List of the delete
            // type makes the cast or the deserializer fail here rather than returning a partial
            // list.
            return new ApiResponse<List<TrackedChangesRalvoBexNetworkPurposeDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexNetworkPurposeDescriptorDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexNetworkPurposeDescriptorDelete>)));
            
        }

                /// <summary>
                /// Retrieves deleted resources based on change version.
                /// </summary>
                /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
                                                                                                       /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
                    /// <param name="limit">Sets the maximum number of results returned per page. (optional)</param>
                    /// <param name="minChangeVersion">Sets the lower bound on change versions. (optional)</param>
                    /// <param name="maxChangeVersion">Sets the upper bound on change versions. (optional)</param>
                    /// <param name="totalCount">Indicates if a total count of available resources should be returned in the response header Total-Count. Set to false to increase performance. (optional)</param>
                    /// <param name="snapshotIdentifier">Indicates the unique identifier of the production snapshot to be used for change queries. See the Change Query How-to Guide for usage of this parameter. (optional)</param>
                        /// <returns>Task of List&lt;TrackedChangesRalvoBexNetworkPurposeDescriptorDelete&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexNetworkPurposeDescriptorDelete>> DeletesNetworkPurposeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Async wrapper that returns only Data. Headers such as Total-Count are lost at this
             // level.
             ApiResponse<List<TrackedChangesRalvoBexNetworkPurposeDescriptorDelete>> localVarResponse = await DeletesNetworkPurposeDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;

        }

                /// <summary>
                /// Retrieves deleted resources based on change version.
                /// </summary>
                /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
                                                                                                       /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
                    /// <param name="limit">Sets the maximum number of results returned per page. (optional)</param>
                    /// <param name="minChangeVersion">Sets the lower bound on change versions. (optional)</param>
                    /// <param name="maxChangeVersion">Sets the upper bound on change versions. (optional)</param>
                    /// <param name="totalCount">Indicates if a total count of available resources should be returned in the response header Total-Count. Set to false to increase performance. (optional)</param>
                    /// <param name="snapshotIdentifier">Indicates the unique identifier of the production snapshot to be used for change queries. See the Change Query How-to Guide for usage of this parameter. (optional)</param>
                        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexNetworkPurposeDescriptorDelete&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexNetworkPurposeDescriptorDelete>>> DeletesNetworkPurposeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // Async mirror of the deletes query. The query string and headers are built in the
            // same order as the synchronous form.
            var path = "/ralvobex/networkPurposeDescriptors/deletes";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-call copy, so concurrent calls on one instance do not share header state.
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
            // The same duplicate "Accept" rule applies as in the synchronous form.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

             // Null values are left out of the query string instead of being sent empty.
             if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
             if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
             if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
             if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
             if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
             // A header, not a query value. The same duplicate-name rule applies.
             if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

                        // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Read after the await, once the transport call has finished.
            int statusCode = (int) response.StatusCode;

            // May throw InvalidOperationException if a multicast delegate was assigned.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesNetworkPurposeDescriptors", response);
                if (exception != null) throw exception;
            }

            // The response is deserialized into the delete-record list type. Duplicate response
            // header names make ToDictionary throw before this value is returned.
            return new ApiResponse<List<TrackedChangesRalvoBexNetworkPurposeDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexNetworkPurposeDescriptorDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexNetworkPurposeDescriptorDelete>)));
            
        }

                /// <summary>
                /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
                /// </summary>
                /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
                                                                   /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
                    /// <param name="limit">Sets the maximum number of results returned per page. (optional)</param>
                    /// <param name="minChangeVersion">Sets the lower bound on change versions. (optional)</param>
                    /// <param name="maxChangeVersion">Sets the upper bound on change versions. (optional)</param>
                    /// <param name="totalCount">Indicates if a total count of available resources should be returned in the response header Total-Count. Set to false to increase performance. (optional)</param>
                    /// <param name="networkPurposeDescriptorId">A unique system-generated value that identifies the NetworkPurposeDescriptor resource. (optional)</param>
                    /// <param name="snapshotIdentifier">Indicates the unique identifier of the production snapshot to be used for change queries. See the Change Query How-to Guide for usage of this parameter. (optional)</param>
                        /// <returns>List&lt;RalvoBexNetworkPurposeDescriptor&gt;</returns>
        public List<RalvoBexNetworkPurposeDescriptor> GetNetworkPurposeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? networkPurposeDescriptorId = null, string snapshotIdentifier = null)
        {
             // Returns only the deserialized list. Use the WithHttpInfo form to read Total-Count
             // or the status code.
             ApiResponse<List<RalvoBexNetworkPurposeDescriptor>> localVarResponse = GetNetworkPurposeDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, networkPurposeDescriptorId, snapshotIdentifier);
             return localVarResponse.Data;
        }

                /// <summary>
                /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
                /// </summary>
                /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
                                                                   /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
                    /// <param name="limit">Sets the maximum number of results returned per page. (optional)</param>
                    /// <param name="minChangeVersion">Sets the lower bound on change versions. (optional)</param>
                    /// <param name="maxChangeVersion">Sets the upper bound on change versions. (optional)</param>
                    /// <param name="totalCount">Indicates if a total count of available resources should be returned in the response header Total-Count. Set to false to increase performance. (optional)</param>
                    /// <param name="networkPurposeDescriptorId">A unique system-generated value that identifies the NetworkPurposeDescriptor resource. (optional)</param>
                    /// <param name="snapshotIdentifier">Indicates the unique identifier of the production snapshot to be used for change queries. See the Change Query How-to Guide for usage of this parameter. (optional)</param>
                        /// <returns>ApiResponse of List&lt;RalvoBexNetworkPurposeDescriptor&gt;</returns>
        public ApiResponse< List<RalvoBexNetworkPurposeDescriptor> > GetNetworkPurposeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? networkPurposeDescriptorId = null, string snapshotIdentifier = null)
        {
            // Collection query. Same paging and change-version parameters as the change feeds,
            // plus an optional id filter. No parameter is required.
            var path = "/ralvobex/networkPurposeDescriptors";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-request copy of the default headers.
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
            // Add throws on an existing "Accept" default header.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

             // All filters are optional. Each one is added only when it has a value, so a call
             // with no arguments lists from the start with server defaults.
             if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
             if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
             if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
             if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
             if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
             // This id is an int filter sent in the query. It is separate from the string resource
             // id used in the item path by the by-id methods.
             if (networkPurposeDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "networkPurposeDescriptorId", networkPurposeDescriptorId)); // query parameter
             // Sent as a header. The same duplicate-name rule applies.
             if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
                        
                        // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Cast from the HttpStatusCode enum.
            int statusCode = (int) response.StatusCode;

            // Skipped when the factory is null. The body is then deserialized whatever the status.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetNetworkPurposeDescriptors", response);
                if (exception != null) throw exception;
            }

            // Duplicate response header names make ToDictionary throw. A body that is not a list
            // of descriptors fails the deserialize or the cast.
            return new ApiResponse<List<RalvoBexNetworkPurposeDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexNetworkPurposeDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexNetworkPurposeDescriptor>)));
            
        }

                /// <summary>
                /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
                /// </summary>
                /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
                                                                   /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
                    /// <param name="limit">Sets the maximum number of results returned per page. (optional)</param>
                    /// <param name="minChangeVersion">Sets the lower bound on change versions. (optional)</param>
                    /// <param name="maxChangeVersion">Sets the upper bound on change versions. (optional)</param>
                    /// <param name="totalCount">Indicates if a total count of available resources should be returned in the response header Total-Count. Set to false to increase performance. (optional)</param>
                    /// <param name="networkPurposeDescriptorId">A unique system-generated value that identifies the NetworkPurposeDescriptor resource. (optional)</param>
                    /// <param name="snapshotIdentifier">Indicates the unique identifier of the production snapshot to be used for change queries. See the Change Query How-to Guide for usage of this parameter. (optional)</param>
                        /// <returns>Task of List&lt;RalvoBexNetworkPurposeDescriptor&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexNetworkPurposeDescriptor>> GetNetworkPurposeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? networkPurposeDescriptorId = null, string snapshotIdentifier = null)
        {
             // Async wrapper that returns Data only.
             ApiResponse<List<RalvoBexNetworkPurposeDescriptor>> localVarResponse = await GetNetworkPurposeDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, networkPurposeDescriptorId, snapshotIdentifier);
             return localVarResponse.Data;

        }

                /// <summary>
                /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
                /// </summary>
                /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
                                                                   /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
                    /// <param name="limit">Sets the maximum number of results returned per page. (optional)</param>
                    /// <param name="minChangeVersion">Sets the lower bound on change versions. (optional)</param>
                    /// <param name="maxChangeVersion">Sets the upper bound on change versions. (optional)</param>
                    /// <param name="totalCount">Indicates if a total count of available resources should be returned in the response header Total-Count. Set to false to increase performance. (optional)</param>
                    /// <param name="networkPurposeDescriptorId">A unique system-generated value that identifies the NetworkPurposeDescriptor resource. (optional)</param>
                    /// <param name="snapshotIdentifier">Indicates the unique identifier of the production snapshot to be used for change queries. See the Change Query How-to Guide for usage of this parameter. (optional)</param>
                        /// <returns>Task of ApiResponse (List&lt;RalvoBexNetworkPurposeDescriptor&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexNetworkPurposeDescriptor>>> GetNetworkPurposeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? networkPurposeDescriptorId = null, string snapshotIdentifier = null)
        {
            // Async mirror of the collection query.
            var path = "/ralvobex/networkPurposeDescriptors";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-call copy, so later Add calls do not change the configuration defaults.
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
            // Same duplicate "Accept" rule as the synchronous form.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

             // Optional filters, left out when null.
             if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
             if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
             if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
             if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
             if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
             if (networkPurposeDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "networkPurposeDescriptorId", networkPurposeDescriptorId)); // query parameter
             // A header, not a query value.
             if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

                        // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Read after the awaited call completes.
            int statusCode = (int) response.StatusCode;

            // May throw InvalidOperationException for a multicast factory.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetNetworkPurposeDescriptors", response);
                if (exception != null) throw exception;
            }

            // Deserialized into a list of descriptors. May be null if the body is empty.
            return new ApiResponse<List<RalvoBexNetworkPurposeDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexNetworkPurposeDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexNetworkPurposeDescriptor>)));
            
        }

                /// <summary>
                /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
                /// </summary>
                /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
                                                                                  /// <param name="id">A unique system-generated value that identifies the NetworkPurposeDescriptor resource.</param>
                    /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer when the resource data has not changed. (optional)</param>
                    /// <param name="snapshotIdentifier">Indicates the unique identifier of the production snapshot to be used for change queries. See the Change Query How-to Guide for usage of this parameter. (optional)</param>
                        /// <returns>RalvoBexNetworkPurposeDescriptor</returns>
        public RalvoBexNetworkPurposeDescriptor GetNetworkPurposeDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // Data can be null, for example when the response carries no body and the exception
             // factory let it through.
             ApiResponse<RalvoBexNetworkPurposeDescriptor> localVarResponse = GetNetworkPurposeDescriptorsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;
        }

                /// <summary>
                /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
                /// </summary>
                /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
                                                                                  /// <param name="id">A unique system-generated value that identifies the NetworkPurposeDescriptor resource.</param>
                    /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer when the resource data has not changed. (optional)</param>
                    /// <param name="snapshotIdentifier">Indicates the unique identifier of the production snapshot to be used for change queries. See the Change Query How-to Guide for usage of this parameter. (optional)</param>
                        /// <returns>ApiResponse of RalvoBexNetworkPurposeDescriptor</returns>
        public ApiResponse< RalvoBexNetworkPurposeDescriptor > GetNetworkPurposeDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling NetworkPurposeDescriptorsApi->GetNetworkPurposeDescriptorsById");

            // Single-item read. The null id check above means a missing id fails locally with code
            // 400 before any request.
            var path = "/ralvobex/networkPurposeDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-request copy of the defaults.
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
            // Add throws on an existing "Accept" default header.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

                         // Always true after the guard.
                         if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
                         // If-None-Match lets the server skip sending the body when the resource
                         // has not changed. Whether such a reply throws depends on
                         // ExceptionFactory; if it does not throw, Data is whatever Deserialize
                         // makes of the empty body.
                         if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
             // Sent as a header only when given.
             if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
                        
                        // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Cast from the HttpStatusCode enum.
            int statusCode = (int) response.StatusCode;

            // Skipped when the factory is null.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetNetworkPurposeDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // Deserialized as a single descriptor, not a list.
            return new ApiResponse<RalvoBexNetworkPurposeDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexNetworkPurposeDescriptor) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexNetworkPurposeDescriptor)));
            
        }

                /// <summary>
                /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
                /// </summary>
                /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
                                                                                  /// <param name="id">A unique system-generated value that identifies the NetworkPurposeDescriptor resource.</param>
                    /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer when the resource data has not changed. (optional)</param>
                    /// <param name="snapshotIdentifier">Indicates the unique identifier of the production snapshot to be used for change queries. See the Change Query How-to Guide for usage of this parameter. (optional)</param>
                        /// <returns>Task of RalvoBexNetworkPurposeDescriptor</returns>
        public async System.Threading.Tasks.Task<RalvoBexNetworkPurposeDescriptor> GetNetworkPurposeDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // Async wrapper that returns Data only.
             ApiResponse<RalvoBexNetworkPurposeDescriptor> localVarResponse = await GetNetworkPurposeDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;

        }

                /// <summary>
                /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
                /// </summary>
                /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
                                                                                  /// <param name="id">A unique system-generated value that identifies the NetworkPurposeDescriptor resource.</param>
                    /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer when the resource data has not changed. (optional)</param>
                    /// <param name="snapshotIdentifier">Indicates the unique identifier of the production snapshot to be used for change queries. See the Change Query How-to Guide for usage of this parameter. (optional)</param>
                        /// <returns>Task of ApiResponse (RalvoBexNetworkPurposeDescriptor)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexNetworkPurposeDescriptor>> GetNetworkPurposeDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling NetworkPurposeDescriptorsApi->GetNetworkPurposeDescriptorsById");

            // Async mirror of the single-item read. It has the same required id.
            var path = "/ralvobex/networkPurposeDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-call copy of the default headers.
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
            // Same duplicate "Accept" rule as the synchronous form.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

             // Always true after the guard.
             if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
             // Conditional read header, sent only when given. Add throws on a duplicate name.
             if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
             // Sent as a header when present.
             if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

                        // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Read after the await.
            int statusCode = (int) response.StatusCode;

            // May throw InvalidOperationException for a multicast factory.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetNetworkPurposeDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // Deserialized as a single descriptor.
            return new ApiResponse<RalvoBexNetworkPurposeDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexNetworkPurposeDescriptor) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexNetworkPurposeDescriptor)));
            
        }

                /// <summary>
                /// Retrieves changed resource key information based on change version.
                /// </summary>
                /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
                                                                                                       /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
                    /// <param name="limit">Sets the maximum number of results returned per page. (optional)</param>
                    /// <param name="minChangeVersion">Sets the lower bound on change versions. (optional)</param>
                    /// <param name="maxChangeVersion">Sets the upper bound on change versions. (optional)</param>
                    /// <param name="totalCount">Indicates if a total count of available resources should be returned in the response header Total-Count. Set to false to increase performance. (optional)</param>
                    /// <param name="snapshotIdentifier">Indicates the unique identifier of the production snapshot to be used for change queries. See the Change Query How-to Guide for usage of this parameter. (optional)</param>
                        /// <returns>List&lt;TrackedChangesRalvoBexNetworkPurposeDescriptorKeyChange&gt;</returns>
        public List<TrackedChangesRalvoBexNetworkPurposeDescriptorKeyChange> KeyChangesNetworkPurposeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Returns Data only. The Total-Count header is dropped.
             ApiResponse<List<TrackedChangesRalvoBexNetworkPurposeDescriptorKeyChange>> localVarResponse = KeyChangesNetworkPurposeDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

                /// <summary>
                /// Retrieves changed resource key information based on change version.
                /// </summary>
                /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
                                                                                                       /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
                    /// <param name="limit">Sets the maximum number of results returned per page. (optional)</param>
                    /// <param name="minChangeVersion">Sets the lower bound on change versions. (optional)</param>
                    /// <param name="maxChangeVersion">Sets the upper bound on change versions. (optional)</param>
                    /// <param name="totalCount">Indicates if a total count of available resources should be returned in the response header Total-Count. Set to false to increase performance. (optional)</param>
                    /// <param name="snapshotIdentifier">Indicates the unique identifier of the production snapshot to be used for change queries. See the Change Query How-to Guide for usage of this parameter. (optional)</param>
                        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexNetworkPurposeDescriptorKeyChange&gt;</returns>
        public ApiResponse< List<TrackedChangesRalvoBexNetworkPurposeDescriptorKeyChange> > KeyChangesNetworkPurposeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // Change-query feed of records whose key values changed. Same paging and version
            // bounds as the deletes feed, and no required parameters.
            var path = "/ralvobex/networkPurposeDescriptors/keyChanges";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-request copy of the defaults.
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
            // Add throws on an existing "Accept" default header.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

             // Each optional value is sent only when non-null.
             if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
             if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
             // The bounds are sent as given; no ordering check is made between min and max.
             if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
             if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
             if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
             // A header, not a query value.
             if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
                        
                        // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Cast from the HttpStatusCode enum.
            int statusCode = (int) response.StatusCode;

            // Skipped when the factory is null.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesNetworkPurposeDescriptors", response);
                if (exception != null) throw exception;
            }

            // Deserialized into the key-change list type.
            return new ApiResponse<List<TrackedChangesRalvoBexNetworkPurposeDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexNetworkPurposeDescriptorKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexNetworkPurposeDescriptorKeyChange>)));
            
        }

                /// <summary>
                /// Retrieves changed resource key information based on change version.
                /// </summary>
                /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
                                                                                                       /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
                    /// <param name="limit">Sets the maximum number of results returned per page. (optional)</param>
                    /// <param name="minChangeVersion">Sets the lower bound on change versions. (optional)</param>
                    /// <param name="maxChangeVersion">Sets the upper bound on change versions. (optional)</param>
                    /// <param name="totalCount">Indicates if a total count of available resources should be returned in the response header Total-Count. Set to false to increase performance. (optional)</param>
                    /// <param name="snapshotIdentifier">Indicates the unique identifier of the production snapshot to be used for change queries. See the Change Query How-to Guide for usage of this parameter. (optional)</param>
                        /// <returns>Task of List&lt;TrackedChangesRalvoBexNetworkPurposeDescriptorKeyChange&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexNetworkPurposeDescriptorKeyChange>> KeyChangesNetworkPurposeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Async wrapper that returns Data only.
             ApiResponse<List<TrackedChangesRalvoBexNetworkPurposeDescriptorKeyChange>> localVarResponse = await KeyChangesNetworkPurposeDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;

        }

                /// <summary>
                /// Retrieves changed resource key information based on change version.
                /// </summary>
                /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
                                                                                                       /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
                    /// <param name="limit">Sets the maximum number of results returned per page. (optional)</param>
                    /// <param name="minChangeVersion">Sets the lower bound on change versions. (optional)</param>
                    /// <param name="maxChangeVersion">Sets the upper bound on change versions. (optional)</param>
                    /// <param name="totalCount">Indicates if a total count of available resources should be returned in the response header Total-Count. Set to false to increase performance. (optional)</param>
                    /// <param name="snapshotIdentifier">Indicates the unique identifier of the production snapshot to be used for change queries. See the Change Query How-to Guide for usage of this parameter. (optional)</param>
                        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexNetworkPurposeDescriptorKeyChange&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexNetworkPurposeDescriptorKeyChange>>> KeyChangesNetworkPurposeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // Async mirror of the key-changes feed.
            var path = "/ralvobex/networkPurposeDescriptors/keyChanges";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-call copy of the defaults.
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
            // Same duplicate "Accept" rule as the synchronous form.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

             // Optional values, left out when null.
             if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
             if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
             if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
             if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
             if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
             // Sent as a header when present.
             if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

                        // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Read after the awaited call.
            int statusCode = (int) response.StatusCode;

            // May throw InvalidOperationException for a multicast factory.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesNetworkPurposeDescriptors", response);
                if (exception != null) throw exception;
            }

            // Deserialized into the key-change list type.
            return new ApiResponse<List<TrackedChangesRalvoBexNetworkPurposeDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexNetworkPurposeDescriptorKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexNetworkPurposeDescriptorKeyChange>)));
            
        }

                /// <summary>
                /// Creates or updates resources based on the natural key values of the supplied resource.
                /// </summary>
                /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
                                               /// <param name="networkPurposeDescriptor">The JSON representation of the \&quot;networkPurposeDescriptor\&quot; resource to be created or updated.</param>
            /// <returns></returns>
        public void PostNetworkPurposeDescriptor (RalvoBexNetworkPurposeDescriptor networkPurposeDescriptor)
        {
             // Upsert with the response discarded. Failures surface only through ExceptionFactory.
             PostNetworkPurposeDescriptorWithHttpInfo(networkPurposeDescriptor);
        }

                /// <summary>
                /// Creates or updates resources based on the natural key values of the supplied resource.
                /// </summary>
                /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
                                               /// <param name="networkPurposeDescriptor">The JSON representation of the \&quot;networkPurposeDescriptor\&quot; resource to be created or updated.</param>
            /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PostNetworkPurposeDescriptorWithHttpInfo (RalvoBexNetworkPurposeDescriptor networkPurposeDescriptor)
        {
            // verify the required parameter 'networkPurposeDescriptor' is set
            if (networkPurposeDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'networkPurposeDescriptor' when calling NetworkPurposeDescriptorsApi->PostNetworkPurposeDescriptor");

            // POST to the collection path. The server creates or updates based on the natural key
            // in the body, so no id is sent. The null check above rejects a missing body locally
            // with code 400.
            var path = "/ralvobex/networkPurposeDescriptors";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-request copy of the default headers.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // The content type describes the serialized JSON body built below.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            // Add throws on an existing "Accept" default header.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The model is serialized to a string through the API client before sending. It is
            // serialized once per call, so changes made to the object after this line do not
            // affect the request.
            if (networkPurposeDescriptor != null && networkPurposeDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(networkPurposeDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = networkPurposeDescriptor; // byte array
            }

                        // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Cast from the HttpStatusCode enum.
            int statusCode = (int) response.StatusCode;

            // Skipped when the factory is null, so a rejected POST then returns normally with its
            // status code.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostNetworkPurposeDescriptor", response);
                if (exception != null) throw exception;
            }

            // No body is read; Data is always null. Any Location or ETag information is available
            // only through the returned headers.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

                /// <summary>
                /// Creates or updates resources based on the natural key values of the supplied resource.
                /// </summary>
                /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
                                               /// <param name="networkPurposeDescriptor">The JSON representation of the \&quot;networkPurposeDescriptor\&quot; resource to be created or updated.</param>
            /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostNetworkPurposeDescriptorAsync (RalvoBexNetworkPurposeDescriptor networkPurposeDescriptor)
        {
             // The awaited response is discarded.
             await PostNetworkPurposeDescriptorAsyncWithHttpInfo(networkPurposeDescriptor);

        }

                /// <summary>
                /// Creates or updates resources based on the natural key values of the supplied resource.
                /// </summary>
                /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
                                               /// <param name="networkPurposeDescriptor">The JSON representation of the \&quot;networkPurposeDescriptor\&quot; resource to be created or updated.</param>
            /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostNetworkPurposeDescriptorAsyncWithHttpInfo (RalvoBexNetworkPurposeDescriptor networkPurposeDescriptor)
        {
            // verify the required parameter 'networkPurposeDescriptor' is set
            if (networkPurposeDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'networkPurposeDescriptor' when calling NetworkPurposeDescriptorsApi->PostNetworkPurposeDescriptor");

            // Async mirror of the upsert. It has the same required body.
            var path = "/ralvobex/networkPurposeDescriptors";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-call copy of the defaults.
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
            // Same duplicate "Accept" rule as the synchronous form.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

             // Serialized once, when this line runs. Mutating the model while the call is awaiting
             // has no effect on the request.
             if (networkPurposeDescriptor != null && networkPurposeDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(networkPurposeDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = networkPurposeDescriptor; // byte array
            }

             // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Read after the await.
            int statusCode = (int) response.StatusCode;

            // May throw InvalidOperationException for a multicast factory.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostNetworkPurposeDescriptor", response);
                if (exception != null) throw exception;
            }

            // Data is always null for this operation.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

                /// <summary>
                /// Updates a resource based on the resource identifier.
                /// </summary>
                /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
                                                                                    /// <param name="id">A unique system-generated value that identifies the NetworkPurposeDescriptor resource.</param>
                    /// <param name="networkPurposeDescriptor">The JSON representation of the \&quot;networkPurposeDescriptor\&quot; resource to be created or updated.</param>
                    /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
            /// <returns></returns>
        public void PutNetworkPurposeDescriptor (string id, RalvoBexNetworkPurposeDescriptor networkPurposeDescriptor, string ifMatch = null)
        {
             // Replace with the response discarded.
             PutNetworkPurposeDescriptorWithHttpInfo(id, networkPurposeDescriptor, ifMatch);
        }

                /// <summary>
                /// Updates a resource based on the resource identifier.
                /// </summary>
                /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
                                                                                    /// <param name="id">A unique system-generated value that identifies the NetworkPurposeDescriptor resource.</param>
                    /// <param name="networkPurposeDescriptor">The JSON representation of the \&quot;networkPurposeDescriptor\&quot; resource to be created or updated.</param>
                    /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
            /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PutNetworkPurposeDescriptorWithHttpInfo (string id, RalvoBexNetworkPurposeDescriptor networkPurposeDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling NetworkPurposeDescriptorsApi->PutNetworkPurposeDescriptor");
            // verify the required parameter 'networkPurposeDescriptor' is set
            if (networkPurposeDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'networkPurposeDescriptor' when calling NetworkPurposeDescriptorsApi->PutNetworkPurposeDescriptor");

            // PUT to the item path. Both the id and the body are required and are checked before
            // any request is built, with the id checked first.
            var path = "/ralvobex/networkPurposeDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-request copy of the default headers.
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
            // Add throws on an existing "Accept" default header.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

                         // Always true after the guard. The id selects the target; the body does
                         // not.
                         if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
                         // Optimistic concurrency: with an ETag, the server is asked to refuse the
                         // replace if the record changed since it was read. Without one, the
                         // replace is unconditional.
                         if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
             // Serialized once here, before the request is sent.
             if (networkPurposeDescriptor != null && networkPurposeDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(networkPurposeDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = networkPurposeDescriptor; // byte array
            }

                        // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Cast from the HttpStatusCode enum.
            int statusCode = (int) response.StatusCode;

            // Skipped when the factory is null.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutNetworkPurposeDescriptor", response);
                if (exception != null) throw exception;
            }

            // Data is always null. A new ETag, if any, is only in the returned headers.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

                /// <summary>
                /// Updates a resource based on the resource identifier.
                /// </summary>
                /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
                                                                                    /// <param name="id">A unique system-generated value that identifies the NetworkPurposeDescriptor resource.</param>
                    /// <param name="networkPurposeDescriptor">The JSON representation of the \&quot;networkPurposeDescriptor\&quot; resource to be created or updated.</param>
                    /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
            /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutNetworkPurposeDescriptorAsync (string id, RalvoBexNetworkPurposeDescriptor networkPurposeDescriptor, string ifMatch = null)
        {
             // The awaited response is discarded.
             await PutNetworkPurposeDescriptorAsyncWithHttpInfo(id, networkPurposeDescriptor, ifMatch);

        }

                /// <summary>
                /// Updates a resource based on the resource identifier.
                /// </summary>
                /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
                                                                                    /// <param name="id">A unique system-generated value that identifies the NetworkPurposeDescriptor resource.</param>
                    /// <param name="networkPurposeDescriptor">The JSON representation of the \&quot;networkPurposeDescriptor\&quot; resource to be created or updated.</param>
                    /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
            /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutNetworkPurposeDescriptorAsyncWithHttpInfo (string id, RalvoBexNetworkPurposeDescriptor networkPurposeDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling NetworkPurposeDescriptorsApi->PutNetworkPurposeDescriptor");
            // verify the required parameter 'networkPurposeDescriptor' is set
            if (networkPurposeDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'networkPurposeDescriptor' when calling NetworkPurposeDescriptorsApi->PutNetworkPurposeDescriptor");

            // Async mirror of the replace. It has the same two required arguments, checked in the
            // same order.
            var path = "/ralvobex/networkPurposeDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-call copy of the defaults.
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
            // Same duplicate "Accept" rule as the synchronous form.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

             // Always true after the guard.
             if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
             // Conditional replace header, sent only when given. Add throws on a duplicate name.
             if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
             // Serialized once, when this line runs.
             if (networkPurposeDescriptor != null && networkPurposeDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(networkPurposeDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = networkPurposeDescriptor; // byte array
            }

             // authentication (oauth2_client_credentials) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Read after the await.
            int statusCode = (int) response.StatusCode;

            // May throw InvalidOperationException for a multicast factory.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutNetworkPurposeDescriptor", response);
                if (exception != null) throw exception;
            }

            // Data is always null for this operation.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

    }
}
