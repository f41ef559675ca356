using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;

namespace RalvoBex.MN.Sdk.Apis.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class CohortsApi : ICohortsApi, RalvoBex.MN.Sdk.Client.IApiAccessor
    {

        /// <summary>
        /// Formerly set the base path of the API client; now does nothing.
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
            // This reads the base URL from the shared ApiClient's RestClient, so it reflects
            // whatever client the current Configuration holds, not a value stored on this object.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CohortsApi"/> class
        /// </summary>
        /// <returns></returns>
        public CohortsApi(String basePath)
        {
            // A new Configuration is created per instance here, so headers and tokens set on it
            // are not shared with Configuration.Default.
            this.Configuration = new RalvoBex.MN.Sdk.Client.Configuration { BasePath = basePath };

            // Both constructors install the library's default factory, so error statuses are
            // turned into exceptions unless the caller replaces it.
            this.ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CohortsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        /// <returns></returns>
        public CohortsApi(RalvoBex.MN.Sdk.Client.Configuration configuration = null)
        {
            // Without an argument, the process-wide Configuration.Default is shared. Changing its
            // token or default headers through this instance affects every other API object that
            // uses the default.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = RalvoBex.MN.Sdk.Client.Configuration.Default;
            else
                this.Configuration = configuration;

            this.ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Gets or sets an instance of the IApiAccessor (Configuration).
        /// </summary>
        /// <value>An instance of the IApiAccessor (Configuration).</value>
        public RalvoBex.MN.Sdk.Client.Configuration Configuration { get; set; }

        /// <summary>
        /// Gets the default header.
        /// </summary>
        /// <returns>Dictionary of HTTP header</returns>
        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // A read-only wrapper is returned over the live dictionary, so later AddDefaultHeader
            // calls show through it. Writing through the wrapper throws.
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
            // This forwards to the shared Configuration, so with the default configuration the
            // header applies to all API objects using it.
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Sets the exception factory.
        /// </summary>
        /// <value>ExceptionFactory</value>
        public RalvoBex.MN.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // A delegate that combines several factories is refused, because only the last
                // handler's return value would be seen and exceptions from the others would be
                // lost. The check runs on every read, so one bad assignment makes every API call
                // on this instance throw InvalidOperationException before any HTTP request is
                // sent.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }

    /// <summary>
    /// This initial factory returns null for every response, which means "no error". Both
    /// constructors replace it with Configuration.DefaultExceptionFactory, so it only applies if a
    /// caller sets ExceptionFactory back to this kind of delegate. Setting the property to null
    /// skips error mapping completely, and callers then get whatever status and body came back.
    /// </summary>
    private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Deletes an existing resource using the resource identifier. DEPRECATED V2 FEATURE - GA
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for the deleted resource.</param>
        /// <param name="ifMatch">An Etag value typically the _etag field of a object is used and returned as an HTTP Header known in the JSON metadata as _etag. The purpose is to allow the author to have high confidence as to whether the Change Processing Model data set has changed. (optional)</param>
        /// <returns></returns>
        public void DeleteCohortById(string id, string ifMatch = null)
        {
     // The response details are dropped. Errors still surface as exceptions only if
     // ExceptionFactory produces one.
     DeleteCohortByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier. DEPRECATED V2 FEATURE - GA
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for the deleted resource.</param>
        /// <param name="ifMatch">An Etag value typically the _etag field of a object is used and returned as an HTTP Header known in the JSON metadata as _etag. The purpose is to allow the author to have high confidence as to whether the Change Processing Model data set has changed. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public RalvoBex.MN.Sdk.Client.ApiResponse<Object> DeleteCohortByIdWithHttpInfo(string id, string ifMatch = null)
        {
            

                // The id is required because it fills the {id} path segment. The failure is raised
                // locally as ApiException with code 400, so no request is made and the caller
                // cannot tell it from a server 400 by the code alone.
                if (id == null)
                    throw new ApiException(400, "Missing required parameter 'id' when calling CohortsApi->DeleteCohortById");

            var path_ = "/ralvobex/cohorts/{id}";

            var pathParams = new Dictionary<String, String>();
      var queryParams = new List<KeyValuePair<String, String>>();
      // The request headers start as a copy of the configured default headers, so the per-call
      // additions below never change Configuration.DefaultHeader. Because Add is used for Accept
      // and If-Match below, a default header with either name causes an ArgumentException before
      // the request is sent.
      var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
      var formParams = new Dictionary<String, String>();
      var fileParams = new Dictionary<String, RestSharp.FileParameter>();
            Object postBody = null;

            
    // to determine the Content-Type header
            String[] httpContentTypes = new String[] {"application/json"};
            // The Content-Type is chosen from the JSON-only list even for GET and DELETE, which
            // send no body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

    // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {"application/json"};
            // If SelectHeaderAccept returns null, no Accept header is added and the server's
            // default media type applies.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The id is converted with ParameterToString and substituted into {id} by the client.
            // Characters like "/" in the value depend on that substitution's escaping to stay in
            // one segment.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // When If-Match is supplied, the delete is conditional on the record still having that
            // ETag. Null deletes whatever version is current.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // add bearer token, if any
            if(!String.IsNullOrEmpty(this.Configuration.AccessToken))
            headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);


                
                int localVarStatusCode = (int)response.StatusCode;

                // Errors are reported only through the factory. The status code is never checked
                // here. If the factory returns null for a failing response, the method continues
                // and returns normally: deserialization runs on the error body, and the void calls
                // succeed silently.
                if (ExceptionFactory != null)
                {
                    // The operation name passed here is the public method name, not the path. It
                    // is the same for the sync and async variants, so a custom factory cannot tell
                    // them apart by this argument.
                    Exception exception = ExceptionFactory("DeleteCohortById", response);
                    if (exception != null) throw exception;
                }

            

            // Header names become dictionary keys, so a response that repeats a header name makes
            // ToDictionary throw ArgumentException after the server has already carried out the
            // delete. Values are flattened with ToString.
            return new ApiResponse<Object>(localVarStatusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier. DEPRECATED V2 FEATURE - GA
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for the deleted resource.</param>
        /// <param name="ifMatch">An Etag value typically the _etag field of a object is used and returned as an HTTP Header known in the JSON metadata as _etag. The purpose is to allow the author to have high confidence as to whether the Change Processing Model data set has changed. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteCohortByIdAsync(string id, string ifMatch = null)
        {
     // The async variant has the same parameter checks and header rules as the sync one. It
     // differs only in awaiting CallApiAsync.
     await DeleteCohortByIdAsyncWithHttpInfo(id, ifMatch);
     
    }

        /// <summary>
        /// Deletes an existing resource using the resource identifier. DEPRECATED V2 FEATURE - GA
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for the deleted resource.</param>
        /// <param name="ifMatch">An Etag value typically the _etag field of a object is used and returned as an HTTP Header known in the JSON metadata as _etag. The purpose is to allow the author to have high confidence as to whether the Change Processing Model data set has changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<Object>> DeleteCohortByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            

                // The missing-id check runs synchronously inside the async method, but because the
                // method is async the exception is stored in the returned Task and thrown on
                // await.
                if (id == null)
                    throw new ApiException(400, "Missing required parameter 'id' when calling CohortsApi->DeleteCohortById");

            var path_ = "/ralvobex/cohorts/{id}";

            var pathParams = new Dictionary<String, String>();
      var queryParams = new List<KeyValuePair<String, String>>();
      var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
      var formParams = new Dictionary<String, String>();
      var fileParams = new Dictionary<String, RestSharp.FileParameter>();
            Object postBody = null;

            
    // to determine the Content-Type header
            String[] httpContentTypes = new String[] {"application/json"};
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

    // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {"application/json"};
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // add bearer token, if any
            if(!String.IsNullOrEmpty(this.Configuration.AccessToken))
            headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);


                
                int localVarStatusCode = (int)response.StatusCode;

                if (ExceptionFactory != null)
                {
                    // The same operation name as the sync variant is used here, so factory
                    // behaviour is identical for both.
                    Exception exception = ExceptionFactory("DeleteCohortById", response);
                    if (exception != null) throw exception;
                }

            

            // As in the sync form, duplicate response header names make this throw after the
            // delete has run.
            return new ApiResponse<Object>(localVarStatusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Returns deleted `Cohort` resources based on change version. - GA
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequencing boundaries (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequencing boundaries (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot-Identifier associated with an active snapshot to be used to retrieve a set of data. The value of this is determined by the Snapshot-Identifier response header provided by a GET Snapshot request. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexCohortDelete&gt;</returns>
        public List<TrackedChangesRalvoBexCohortDelete> DeletesCohorts(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Only Data is returned. Headers such as Total-Count, asked for via totalCount, are
             // available only through the WithHttpInfo variant.
             ApiResponse<List<TrackedChangesRalvoBexCohortDelete>> localVarResponse = DeletesCohortsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Returns deleted `Cohort` resources based on change version. - GA
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequencing boundaries (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequencing boundaries (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot-Identifier associated with an active snapshot to be used to retrieve a set of data. The value of this is determined by the Snapshot-Identifier response header provided by a GET Snapshot request. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexCohortDelete&gt;</returns>
        public RalvoBex.MN.Sdk.Client.ApiResponse< List<TrackedChangesRalvoBexCohortDelete> > DeletesCohortsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            

            // This change-tracking feed lists deleted records. Paging with offset and limit across
            // calls is consistent only when minChangeVersion and maxChangeVersion, or a snapshot,
            // fix the set being read.
            var path_ = "/ralvobex/cohorts/deletes";

            var pathParams = new Dictionary<String, String>();
      var queryParams = new List<KeyValuePair<String, String>>();
      var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
      var formParams = new Dictionary<String, String>();
      var fileParams = new Dictionary<String, RestSharp.FileParameter>();
            Object postBody = null;

            
    // to determine the Content-Type header
            String[] httpContentTypes = new String[] {"application/json"};
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

    // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {"application/json"};
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Each optional filter is sent only when it has a value, so null means "let the server
            // default apply". It does not send an empty parameter. Zero is a value, so offset 0 or
            // limit 0 is sent as given.
            if (offset != null && offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null && limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The change version bounds narrow the feed. A client that syncs typically stores the
            // highest version it has read and passes the next value as the minimum on the
            // following call, for example minChangeVersion 101 after having read up to 100.
            if (minChangeVersion != null && minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null && maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // Only a non-null totalCount is sent. Passing false explicitly still adds the
            // parameter, which differs from leaving it out.
            if (totalCount != null && totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot identifier travels as a header, not a query parameter. It uses Add, so
            // a default header with this name throws.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // add bearer token, if any
            if(!String.IsNullOrEmpty(this.Configuration.AccessToken))
            headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);


                
                int localVarStatusCode = (int)response.StatusCode;

                if (ExceptionFactory != null)
                {
                    // The factory sees "DeletesCohorts" for both the sync and async calls of this
                    // feed.
                    Exception exception = ExceptionFactory("DeletesCohorts", response);
                    if (exception != null) throw exception;
                }

            

            // Deserialization of the body happens only after the factory has had its chance to
            // throw. An empty body or an unexpected shape comes back as whatever Deserialize
            // yields for that input, cast to the list type.
            return new ApiResponse<List<TrackedChangesRalvoBexCohortDelete>>(localVarStatusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexCohortDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexCohortDelete>)));
            
        }

        /// <summary>
        /// Returns deleted `Cohort` resources based on change version. - GA
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequencing boundaries (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequencing boundaries (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot-Identifier associated with an active snapshot to be used to retrieve a set of data. The value of this is determined by the Snapshot-Identifier response header provided by a GET Snapshot request. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexCohortDelete&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCohortDelete>> DeletesCohortsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Only the deserialized list is returned. Response headers are discarded here.
             ApiResponse<List<TrackedChangesRalvoBexCohortDelete>> localVarResponse = await DeletesCohortsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Returns deleted `Cohort` resources based on change version. - GA
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequencing boundaries (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequencing boundaries (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot-Identifier associated with an active snapshot to be used to retrieve a set of data. The value of this is determined by the Snapshot-Identifier response header provided by a GET Snapshot request. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexCohortDelete&gt;)</returns>
        public async System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexCohortDelete>>> DeletesCohortsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            

            // This is the same endpoint and parameter handling as the sync deletes feed, but
            // awaited.
            var path_ = "/ralvobex/cohorts/deletes";

            var pathParams = new Dictionary<String, String>();
      var queryParams = new List<KeyValuePair<String, String>>();
      var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
      var formParams = new Dictionary<String, String>();
      var fileParams = new Dictionary<String, RestSharp.FileParameter>();
            Object postBody = null;

            
    // to determine the Content-Type header
            String[] httpContentTypes = new String[] {"application/json"};
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

    // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {"application/json"};
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Null filters are omitted, and zero or false values are sent as given.
            if (offset != null && offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null && limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null && minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null && maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null && totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // add bearer token, if any
            if(!String.IsNullOrEmpty(this.Configuration.AccessToken))
            headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);


                
                int localVarStatusCode = (int)response.StatusCode;

                if (ExceptionFactory != null)
                {
                    Exception exception = ExceptionFactory("DeletesCohorts", response);
                    if (exception != null) throw exception;
                }

            

            return new ApiResponse<List<TrackedChangesRalvoBexCohortDelete>>(localVarStatusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexCohortDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexCohortDelete>)));
            
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern). - GA
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequencing boundaries (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequencing boundaries (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="cohortIdentifier">The identifier of the cohort. (optional)</param>
        /// <param name="educationOrganizationId">A unique number or alphanumeric code assigned to an education organization by a school, school system, a state, or other agency or entity. (optional)</param>
        /// <param name="academicSubjectDescriptor">The descriptor is a human-readable schema concept that is defined, assigned, and controlled for use at the local level and that enables a district to fully address local needs and issues. It is not to be confused with a code set. A descriptor is more like a table or a set of rows in a table. (optional)</param>
        /// <param name="cohortScopeDescriptor">The descriptor is a human-readable schema concept that is defined, assigned, and controlled for use at the local level and that enables a district to fully address local needs and issues. It is not to be confused with a code set. A descriptor is more like a table or a set of rows in a table. (optional)</param>
        /// <param name="cohortTypeDescriptor">The descriptor is a human-readable schema concept that is defined, assigned, and controlled for use at the local level and that enables a district to fully address local needs and issues. It is not to be confused with a code set. A descriptor is more like a table or a set of rows in a table. (optional)</param>
        /// <param name="cohortDescription">A description for this cohort. (optional)</param>
        /// <param name="id">A universally unique identifier for the resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot-Identifier associated with an active snapshot to be used to retrieve a set of data. The value of this is determined by the Snapshot-Identifier response header provided by a GET Snapshot request. (optional)</param>
        /// <returns>List&lt;RalvoBexCohort&gt;</returns>
        public List<RalvoBexCohort> GetCohorts(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string cohortIdentifier = null, int? educationOrganizationId = null, string academicSubjectDescriptor = null, string cohortScopeDescriptor = null, string cohortTypeDescriptor = null, string cohortDescription = null, string id = null, string snapshotIdentifier = null)
        {
             // Only the list is returned. Use the WithHttpInfo form to read Total-Count or other
             // response headers.
             ApiResponse<List<RalvoBexCohort>> localVarResponse = GetCohortsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, cohortIdentifier, educationOrganizationId, academicSubjectDescriptor, cohortScopeDescriptor, cohortTypeDescriptor, cohortDescription, id, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern). - GA
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequencing boundaries (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequencing boundaries (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="cohortIdentifier">The identifier of the cohort. (optional)</param>
        /// <param name="educationOrganizationId">A unique number or alphanumeric code assigned to an education organization by a school, school system, a state, or other agency or entity. (optional)</param>
        /// <param name="academicSubjectDescriptor">The descriptor is a human-readable schema concept that is defined, assigned, and controlled for use at the local level and that enables a district to fully address local needs and issues. It is not to be confused with a code set. A descriptor is more like a table or a set of rows in a table. (optional)</param>
        /// <param name="cohortScopeDescriptor">The descriptor is a human-readable schema concept that is defined, assigned, and controlled for use at the local level and that enables a district to fully address local needs and issues. It is not to be confused with a code set. A descriptor is more like a table or a set of rows in a table. (optional)</param>
        /// <param name="cohortTypeDescriptor">The descriptor is a human-readable schema concept that is defined, assigned, and controlled for use at the local level and that enables a district to fully address local needs and issues. It is not to be confused with a code set. A descriptor is more like a table or a set of rows in a table. (optional)</param>
        /// <param name="cohortDescription">A description for this cohort. (optional)</param>
        /// <param name="id">A universally unique identifier for the resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot-Identifier associated with an active snapshot to be used to retrieve a set of data. The value of this is determined by the Snapshot-Identifier response header provided by a GET Snapshot request. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexCohort&gt;</returns>
        public RalvoBex.MN.Sdk.Client.ApiResponse< List<RalvoBexCohort> > GetCohortsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string cohortIdentifier = null, int? educationOrganizationId = null, string academicSubjectDescriptor = null, string cohortScopeDescriptor = null, string cohortTypeDescriptor = null, string cohortDescription = null, string id = null, string snapshotIdentifier = null)
        {
            

            // This is the collection query. Every non-null argument below becomes an exact-match
            // filter, and arguments left null put no constraint on the result.
            var path_ = "/ralvobex/cohorts";

            var pathParams = new Dictionary<String, String>();
      var queryParams = new List<KeyValuePair<String, String>>();
      var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
      var formParams = new Dictionary<String, String>();
      var fileParams = new Dictionary<String, RestSharp.FileParameter>();
            Object postBody = null;

            
    // to determine the Content-Type header
            String[] httpContentTypes = new String[] {"application/json"};
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

    // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {"application/json"};
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (offset != null && offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null && limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null && minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null && maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null && totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // String filters are sent only when non-null. An empty string is not null, so it is
            // sent as an empty filter value.
            if (cohortIdentifier != null && cohortIdentifier != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "cohortIdentifier", cohortIdentifier)); // query parameter
            // The organization id is a number, so 0 is sent rather than treated as absent.
            if (educationOrganizationId != null && educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (academicSubjectDescriptor != null && academicSubjectDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "academicSubjectDescriptor", academicSubjectDescriptor)); // query parameter
            if (cohortScopeDescriptor != null && cohortScopeDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "cohortScopeDescriptor", cohortScopeDescriptor)); // query parameter
            if (cohortTypeDescriptor != null && cohortTypeDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "cohortTypeDescriptor", cohortTypeDescriptor)); // query parameter
            if (cohortDescription != null && cohortDescription != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "cohortDescription", cohortDescription)); // query parameter
            // Here id is a query filter on the collection, unlike the by-id call where it is a
            // path segment.
            if (id != null && id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // add bearer token, if any
            if(!String.IsNullOrEmpty(this.Configuration.AccessToken))
            headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);


                
                int localVarStatusCode = (int)response.StatusCode;

                if (ExceptionFactory != null)
                {
                    // The name "GetCohorts" is shared by the sync and async collection calls.
                    Exception exception = ExceptionFactory("GetCohorts", response);
                    if (exception != null) throw exception;
                }

            

            // The list comes from the response body after the factory check. Total-Count, when
            // requested, is found only in the returned header dictionary.
            return new ApiResponse<List<RalvoBexCohort>>(localVarStatusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexCohort>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexCohort>)));
            
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern). - GA
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequencing boundaries (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequencing boundaries (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="cohortIdentifier">The identifier of the cohort. (optional)</param>
        /// <param name="educationOrganizationId">A unique number or alphanumeric code assigned to an education organization by a school, school system, a state, or other agency or entity. (optional)</param>
        /// <param name="academicSubjectDescriptor">The descriptor is a human-readable schema concept that is defined, assigned, and controlled for use at the local level and that enables a district to fully address local needs and issues. It is not to be confused with a code set. A descriptor is more like a table or a set of rows in a table. (optional)</param>
        /// <param name="cohortScopeDescriptor">The descriptor is a human-readable schema concept that is defined, assigned, and controlled for use at the local level and that enables a district to fully address local needs and issues. It is not to be confused with a code set. A descriptor is more like a table or a set of rows in a table. (optional)</param>
        /// <param name="cohortTypeDescriptor">The descriptor is a human-readable schema concept that is defined, assigned, and controlled for use at the local level and that enables a district to fully address local needs and issues. It is not to be confused with a code set. A descriptor is more like a table or a set of rows in a table. (optional)</param>
        /// <param name="cohortDescription">A description for this cohort. (optional)</param>
        /// <param name="id">A universally unique identifier for the resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot-Identifier associated with an active snapshot to be used to retrieve a set of data. The value of this is determined by the Snapshot-Identifier response header provided by a GET Snapshot request. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexCohort&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexCohort>> GetCohortsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string cohortIdentifier = null, int? educationOrganizationId = null, string academicSubjectDescriptor = null, string cohortScopeDescriptor = null, string cohortTypeDescriptor = null, string cohortDescription = null, string id = null, string snapshotIdentifier = null)
        {
             // The result is the awaited list only, without headers.
             ApiResponse<List<RalvoBexCohort>> localVarResponse = await GetCohortsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, cohortIdentifier, educationOrganizationId, academicSubjectDescriptor, cohortScopeDescriptor, cohortTypeDescriptor, cohortDescription, id, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern). - GA
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequencing boundaries (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequencing boundaries (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="cohortIdentifier">The identifier of the cohort. (optional)</param>
        /// <param name="educationOrganizationId">A unique number or alphanumeric code assigned to an education organization by a school, school system, a state, or other agency or entity. (optional)</param>
        /// <param name="academicSubjectDescriptor">The descriptor is a human-readable schema concept that is defined, assigned, and controlled for use at the local level and that enables a district to fully address local needs and issues. It is not to be confused with a code set. A descriptor is more like a table or a set of rows in a table. (optional)</param>
        /// <param name="cohortScopeDescriptor">The descriptor is a human-readable schema concept that is defined, assigned, and controlled for use at the local level and that enables a district to fully address local needs and issues. It is not to be confused with a code set. A descriptor is more like a table or a set of rows in a table. (optional)</param>
        /// <param name="cohortTypeDescriptor">The descriptor is a human-readable schema concept that is defined, assigned, and controlled for use at the local level and that enables a district to fully address local needs and issues. It is not to be confused with a code set. A descriptor is more like a table or a set of rows in a table. (optional)</param>
        /// <param name="cohortDescription">A description for this cohort. (optional)</param>
        /// <param name="id">A universally unique identifier for the resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot-Identifier associated with an active snapshot to be used to retrieve a set of data. The value of this is determined by the Snapshot-Identifier response header provided by a GET Snapshot request. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexCohort&gt;)</returns>
        public async System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<List<RalvoBexCohort>>> GetCohortsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string cohortIdentifier = null, int? educationOrganizationId = null, string academicSubjectDescriptor = null, string cohortScopeDescriptor = null, string cohortTypeDescriptor = null, string cohortDescription = null, string id = null, string snapshotIdentifier = null)
        {
            

            // The async collection query has the same filter rules as the sync version.
            var path_ = "/ralvobex/cohorts";

            var pathParams = new Dictionary<String, String>();
      var queryParams = new List<KeyValuePair<String, String>>();
      var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
      var formParams = new Dictionary<String, String>();
      var fileParams = new Dictionary<String, RestSharp.FileParameter>();
            Object postBody = null;

            
    // to determine the Content-Type header
            String[] httpContentTypes = new String[] {"application/json"};
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

    // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {"application/json"};
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Zero offset or limit values are sent, while null ones are left out.
            if (offset != null && offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null && limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null && minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null && maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null && totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (cohortIdentifier != null && cohortIdentifier != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "cohortIdentifier", cohortIdentifier)); // query parameter
            if (educationOrganizationId != null && educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (academicSubjectDescriptor != null && academicSubjectDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "academicSubjectDescriptor", academicSubjectDescriptor)); // query parameter
            if (cohortScopeDescriptor != null && cohortScopeDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "cohortScopeDescriptor", cohortScopeDescriptor)); // query parameter
            if (cohortTypeDescriptor != null && cohortTypeDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "cohortTypeDescriptor", cohortTypeDescriptor)); // query parameter
            if (cohortDescription != null && cohortDescription != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "cohortDescription", cohortDescription)); // query parameter
            if (id != null && id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // add bearer token, if any
            if(!String.IsNullOrEmpty(this.Configuration.AccessToken))
            headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);


                
                int localVarStatusCode = (int)response.StatusCode;

                if (ExceptionFactory != null)
                {
                    Exception exception = ExceptionFactory("GetCohorts", response);
                    if (exception != null) throw exception;
                }

            

            return new ApiResponse<List<RalvoBexCohort>>(localVarStatusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexCohort>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexCohort>)));
            
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern). This GET operation provides access to resources using the \&quot;Get By Id\&quot; pattern. - GA
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource.  (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot-Identifier associated with an active snapshot to be used to retrieve a set of data. The value of this is determined by the Snapshot-Identifier response header provided by a GET Snapshot request. (optional)</param>
        /// <returns>RalvoBexCohort</returns>
        public RalvoBexCohort GetCohortsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // Only the record is returned. The ETag needed for later If-Match or If-None-Match
             // calls is in the headers of the WithHttpInfo variant.
             ApiResponse<RalvoBexCohort> localVarResponse = GetCohortsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern). This GET operation provides access to resources using the \&quot;Get By Id\&quot; pattern. - GA
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource.  (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot-Identifier associated with an active snapshot to be used to retrieve a set of data. The value of this is determined by the Snapshot-Identifier response header provided by a GET Snapshot request. (optional)</param>
        /// <returns>ApiResponse of RalvoBexCohort</returns>
        public RalvoBex.MN.Sdk.Client.ApiResponse<RalvoBexCohort> GetCohortsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            

                // The id is required because it fills the path segment. Null throws a local 400
                // ApiException with no request made.
                if (id == null)
                    throw new ApiException(400, "Missing required parameter 'id' when calling CohortsApi->GetCohortsById");

            // The same path as delete and put, distinguished by the HTTP method.
            var path_ = "/ralvobex/cohorts/{id}";

            var pathParams = new Dictionary<String, String>();
      var queryParams = new List<KeyValuePair<String, String>>();
      var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
      var formParams = new Dictionary<String, String>();
      var fileParams = new Dictionary<String, RestSharp.FileParameter>();
            Object postBody = null;

            
    // to determine the Content-Type header
            String[] httpContentTypes = new String[] {"application/json"};
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

    // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {"application/json"};
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match lets the server answer that the record is unchanged. In that case
            // there may be no body, and Data is whatever Deserialize yields for an empty response.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // A snapshot identifier reads the record as it stood in that snapshot, not its current
            // state.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // add bearer token, if any
            if(!String.IsNullOrEmpty(this.Configuration.AccessToken))
            headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);


                
                int localVarStatusCode = (int)response.StatusCode;

                if (ExceptionFactory != null)
                {
                    Exception exception = ExceptionFactory("GetCohortsById", response);
                    if (exception != null) throw exception;
                }

            

            // The body is cast to RalvoBexCohort. A not-modified reply with an empty body yields
            // whatever Deserialize returns for it.
            return new ApiResponse<RalvoBexCohort>(localVarStatusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexCohort) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexCohort)));
            
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern). This GET operation provides access to resources using the \&quot;Get By Id\&quot; pattern. - GA
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource.  (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot-Identifier associated with an active snapshot to be used to retrieve a set of data. The value of this is determined by the Snapshot-Identifier response header provided by a GET Snapshot request. (optional)</param>
        /// <returns>Task of RalvoBexCohort</returns>
        public async System.Threading.Tasks.Task<RalvoBexCohort> GetCohortsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // The awaited record only, without its headers.
             ApiResponse<RalvoBexCohort> localVarResponse = await GetCohortsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern). This GET operation provides access to resources using the \&quot;Get By Id\&quot; pattern. - GA
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource.  (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot-Identifier associated with an active snapshot to be used to retrieve a set of data. The value of this is determined by the Snapshot-Identifier response header provided by a GET Snapshot request. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexCohort)</returns>
        public async System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<RalvoBexCohort>> GetCohortsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            

                // Inside the async method, the null-id exception surfaces when the task is
                // awaited.
                if (id == null)
                    throw new ApiException(400, "Missing required parameter 'id' when calling CohortsApi->GetCohortsById");

            var path_ = "/ralvobex/cohorts/{id}";

            var pathParams = new Dictionary<String, String>();
      var queryParams = new List<KeyValuePair<String, String>>();
      var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
      var formParams = new Dictionary<String, String>();
      var fileParams = new Dictionary<String, RestSharp.FileParameter>();
            Object postBody = null;

            
    // to determine the Content-Type header
            String[] httpContentTypes = new String[] {"application/json"};
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

    // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {"application/json"};
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // add bearer token, if any
            if(!String.IsNullOrEmpty(this.Configuration.AccessToken))
            headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);


                
                int localVarStatusCode = (int)response.StatusCode;

                if (ExceptionFactory != null)
                {
                    Exception exception = ExceptionFactory("GetCohortsById", response);
                    if (exception != null) throw exception;
                }

            

            return new ApiResponse<RalvoBexCohort>(localVarStatusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexCohort) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexCohort)));
            
        }

        /// <summary>
        /// Returns change version key changes for `Cohort` resources. - GA
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequencing boundaries (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequencing boundaries (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot-Identifier associated with an active snapshot to be used to retrieve a set of data. The value of this is determined by the Snapshot-Identifier response header provided by a GET Snapshot request. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexCohortKeyChange&gt;</returns>
        public List<TrackedChangesRalvoBexCohortKeyChange> KeyChangesCohorts(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Only the key-change list is returned, without headers.
             ApiResponse<List<TrackedChangesRalvoBexCohortKeyChange>> localVarResponse = KeyChangesCohortsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Returns change version key changes for `Cohort` resources. - GA
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequencing boundaries (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequencing boundaries (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot-Identifier associated with an active snapshot to be used to retrieve a set of data. The value of this is determined by the Snapshot-Identifier response header provided by a GET Snapshot request. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexCohortKeyChange&gt;</returns>
        public RalvoBex.MN.Sdk.Client.ApiResponse< List<TrackedChangesRalvoBexCohortKeyChange> > KeyChangesCohortsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            

            // This feed reports records whose natural key changed, bounded and paged like the
            // deletes feed.
            var path_ = "/ralvobex/cohorts/keyChanges";

            var pathParams = new Dictionary<String, String>();
      var queryParams = new List<KeyValuePair<String, String>>();
      var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
      var formParams = new Dictionary<String, String>();
      var fileParams = new Dictionary<String, RestSharp.FileParameter>();
            Object postBody = null;

            
    // to determine the Content-Type header
            String[] httpContentTypes = new String[] {"application/json"};
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

    // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {"application/json"};
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (offset != null && offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null && limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The version bounds select which key changes are returned. Paging without them can
            // shift as new changes arrive.
            if (minChangeVersion != null && minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null && maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null && totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // add bearer token, if any
            if(!String.IsNullOrEmpty(this.Configuration.AccessToken))
            headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);


                
                int localVarStatusCode = (int)response.StatusCode;

                if (ExceptionFactory != null)
                {
                    // The name "KeyChangesCohorts" is shared by sync and async.
                    Exception exception = ExceptionFactory("KeyChangesCohorts", response);
                    if (exception != null) throw exception;
                }

            

            // The body is deserialized after the error check into the key-change list type.
            return new ApiResponse<List<TrackedChangesRalvoBexCohortKeyChange>>(localVarStatusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexCohortKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexCohortKeyChange>)));
            
        }

        /// <summary>
        /// Returns change version key changes for `Cohort` resources. - GA
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequencing boundaries (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequencing boundaries (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot-Identifier associated with an active snapshot to be used to retrieve a set of data. The value of this is determined by the Snapshot-Identifier response header provided by a GET Snapshot request. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexCohortKeyChange&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCohortKeyChange>> KeyChangesCohortsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Returns the awaited list only.
             ApiResponse<List<TrackedChangesRalvoBexCohortKeyChange>> localVarResponse = await KeyChangesCohortsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Returns change version key changes for `Cohort` resources. - GA
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequencing boundaries (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequencing boundaries (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot-Identifier associated with an active snapshot to be used to retrieve a set of data. The value of this is determined by the Snapshot-Identifier response header provided by a GET Snapshot request. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexCohortKeyChange&gt;)</returns>
        public async System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexCohortKeyChange>>> KeyChangesCohortsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            

            // The async twin of the key-change feed, with identical parameter rules.
            var path_ = "/ralvobex/cohorts/keyChanges";

            var pathParams = new Dictionary<String, String>();
      var queryParams = new List<KeyValuePair<String, String>>();
      var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
      var formParams = new Dictionary<String, String>();
      var fileParams = new Dictionary<String, RestSharp.FileParameter>();
            Object postBody = null;

            
    // to determine the Content-Type header
            String[] httpContentTypes = new String[] {"application/json"};
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

    // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {"application/json"};
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Null parameters are omitted, and zero or false values are sent.
            if (offset != null && offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null && limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null && minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null && maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null && totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // add bearer token, if any
            if(!String.IsNullOrEmpty(this.Configuration.AccessToken))
            headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);


                
                int localVarStatusCode = (int)response.StatusCode;

                if (ExceptionFactory != null)
                {
                    Exception exception = ExceptionFactory("KeyChangesCohorts", response);
                    if (exception != null) throw exception;
                }

            

            return new ApiResponse<List<TrackedChangesRalvoBexCohortKeyChange>>(localVarStatusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexCohortKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexCohortKeyChange>)));
            
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. - GA
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="cohort">The JSON representation of the \&quot;cohort\&quot; resource to be created or updated.</param>
        /// <returns></returns>
        public void PostCohort(RalvoBexCohort cohort)
        {
     // The result is discarded. Success means only that the factory raised nothing.
     PostCohortWithHttpInfo(cohort);
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. - GA
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="cohort">The JSON representation of the \&quot;cohort\&quot; resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public RalvoBex.MN.Sdk.Client.ApiResponse<Object> PostCohortWithHttpInfo(RalvoBexCohort cohort)
        {
            

                // verify the required parameter 'cohort' is set
                if (cohort == null)
                    throw new ApiException(400, "Missing required parameter 'cohort' when calling CohortsApi->PostCohort");

            // POST goes to the collection path without an id. The server decides between create
            // and update from the natural key inside the body, so two posts with the same key
            // update one record rather than creating two.
            var path_ = "/ralvobex/cohorts";

            var pathParams = new Dictionary<String, String>();
      var queryParams = new List<KeyValuePair<String, String>>();
      var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
      var formParams = new Dictionary<String, String>();
      var fileParams = new Dictionary<String, RestSharp.FileParameter>();
            Object postBody = null;

            
    // to determine the Content-Type header
            String[] httpContentTypes = new String[] {"application/json"};
            // JSON is declared as the body type, which matches the serialized model below.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

    // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {"application/json"};
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The body is serialized through ApiClient.Serialize unless it is already a byte
            // array, in which case the bytes would be passed through untouched. Because the
            // parameter is typed RalvoBexCohort and null was rejected above, the serialize branch is
            // the one taken here.
            if (cohort != null && cohort.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(cohort); // http body (model) parameter
            }
            else
            {
                postBody = cohort; // byte array
            }

            // add bearer token, if any
            if(!String.IsNullOrEmpty(this.Configuration.AccessToken))
            headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);


                
                int localVarStatusCode = (int)response.StatusCode;

                if (ExceptionFactory != null)
                {
                    // The name "PostCohort" is used for both sync and async posts.
                    Exception exception = ExceptionFactory("PostCohort", response);
                    if (exception != null) throw exception;
                }

            

            // No body is read. The server's reply headers, such as the location or ETag of the
            // stored record, are only in this dictionary.
            return new ApiResponse<Object>(localVarStatusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. - GA
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="cohort">The JSON representation of the \&quot;cohort\&quot; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostCohortAsync(RalvoBexCohort cohort)
        {
     // Awaits the post and drops the response details.
     await PostCohortAsyncWithHttpInfo(cohort);
     
    }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. - GA
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="cohort">The JSON representation of the \&quot;cohort\&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<Object>> PostCohortAsyncWithHttpInfo(RalvoBexCohort cohort)
        {
            

                // verify the required parameter 'cohort' is set
                if (cohort == null)
                    throw new ApiException(400, "Missing required parameter 'cohort' when calling CohortsApi->PostCohort");

            // The async post goes to the same collection path with upsert by natural key.
            var path_ = "/ralvobex/cohorts";

            var pathParams = new Dictionary<String, String>();
      var queryParams = new List<KeyValuePair<String, String>>();
      var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
      var formParams = new Dictionary<String, String>();
      var fileParams = new Dictionary<String, RestSharp.FileParameter>();
            Object postBody = null;

            
    // to determine the Content-Type header
            String[] httpContentTypes = new String[] {"application/json"};
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

    // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {"application/json"};
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Same body rule as the sync post: the model is serialized, and a byte array would
            // pass through as-is.
            if (cohort != null && cohort.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(cohort); // http body (model) parameter
            }
            else
            {
                postBody = cohort; // byte array
            }

            // add bearer token, if any
            if(!String.IsNullOrEmpty(this.Configuration.AccessToken))
            headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);


                
                int localVarStatusCode = (int)response.StatusCode;

                if (ExceptionFactory != null)
                {
                    // The factory is given "PostCohort" here as well.
                    Exception exception = ExceptionFactory("PostCohort", response);
                    if (exception != null) throw exception;
                }

            

            // No body is deserialized. Only status and headers are kept.
            return new ApiResponse<Object>(localVarStatusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Updates or creates a resource based on the resource identifier. DEPRECATED V2 FEATURE - GA This PUT operation replaces the resource identified by the URL if it exists. This is the only valid PUT operation and PUT operations are not used to create new resources.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for the resource.</param>
        /// <param name="cohort">The JSON representation of the \&quot;cohort\&quot; resource to be updated.</param>
        /// <param name="ifMatch">An Etag value typically the _etag field of a object is used and returned as an HTTP Header known in the JSON metadata as _etag. The purpose is to allow the author to have high confidence as to whether the Change Processing Model data set has changed. (optional)</param>
        /// <returns></returns>
        public void PutCohort(string id, RalvoBexCohort cohort, string ifMatch = null)
        {
     // The result is discarded. Use the WithHttpInfo form to read the new ETag.
     PutCohortWithHttpInfo(id, cohort, ifMatch);
        }

        /// <summary>
        /// Updates or creates a resource based on the resource identifier. DEPRECATED V2 FEATURE - GA This PUT operation replaces the resource identified by the URL if it exists. This is the only valid PUT operation and PUT operations are not used to create new resources.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for the resource.</param>
        /// <param name="cohort">The JSON representation of the \&quot;cohort\&quot; resource to be updated.</param>
        /// <param name="ifMatch">An Etag value typically the _etag field of a object is used and returned as an HTTP Header known in the JSON metadata as _etag. The purpose is to allow the author to have high confidence as to whether the Change Processing Model data set has changed. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public RalvoBex.MN.Sdk.Client.ApiResponse<Object> PutCohortWithHttpInfo(string id, RalvoBexCohort cohort, string ifMatch = null)
        {
            

                // verify the required parameter 'id' is set
                if (id == null)
                    throw new ApiException(400, "Missing required parameter 'id' when calling CohortsApi->PutCohort");
                // verify the required parameter 'cohort' is set
                if (cohort == null)
                    throw new ApiException(400, "Missing required parameter 'cohort' when calling CohortsApi->PutCohort");

            // PUT targets one record by its resource id in the path. Any id carried inside the
            // body does not select the target.
            var path_ = "/ralvobex/cohorts/{id}";

            var pathParams = new Dictionary<String, String>();
      var queryParams = new List<KeyValuePair<String, String>>();
      var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
      var formParams = new Dictionary<String, String>();
      var fileParams = new Dictionary<String, RestSharp.FileParameter>();
            Object postBody = null;

            
    // to determine the Content-Type header
            String[] httpContentTypes = new String[] {"application/json"};
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

    // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {"application/json"};
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The id fills the path segment that chooses which record is replaced.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match makes the update conditional on the stored ETag, so a stale value lets the
            // server reject the change. Leaving it null sends an unconditional update.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The body is serialized the same way as for POST.
            if (cohort != null && cohort.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(cohort); // http body (model) parameter
            }
            else
            {
                postBody = cohort; // byte array
            }

            // add bearer token, if any
            if(!String.IsNullOrEmpty(this.Configuration.AccessToken))
            headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_, 
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);


                
                int localVarStatusCode = (int)response.StatusCode;

                if (ExceptionFactory != null)
                {
                    // "PutCohort" is passed for both sync and async.
                    Exception exception = ExceptionFactory("PutCohort", response);
                    if (exception != null) throw exception;
                }

            

            // Status and headers only. The body of the reply is not read.
            return new ApiResponse<Object>(localVarStatusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Updates or creates a resource based on the resource identifier. DEPRECATED V2 FEATURE - GA This PUT operation replaces the resource identified by the URL if it exists. This is the only valid PUT operation and PUT operations are not used to create new resources.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for the resource.</param>
        /// <param name="cohort">The JSON representation of the \&quot;cohort\&quot; resource to be updated.</param>
        /// <param name="ifMatch">An Etag value typically the _etag field of a object is used and returned as an HTTP Header known in the JSON metadata as _etag. The purpose is to allow the author to have high confidence as to whether the Change Processing Model data set has changed. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutCohortAsync(string id, RalvoBexCohort cohort, string ifMatch = null)
        {
     // Awaits the update and drops the response details.
     await PutCohortAsyncWithHttpInfo(id, cohort, ifMatch);
     
    }

        /// <summary>
        /// Updates or creates a resource based on the resource identifier. DEPRECATED V2 FEATURE - GA This PUT operation replaces the resource identified by the URL if it exists. This is the only valid PUT operation and PUT operations are not used to create new resources.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for the resource.</param>
        /// <param name="cohort">The JSON representation of the \&quot;cohort\&quot; resource to be updated.</param>
        /// <param name="ifMatch">An Etag value typically the _etag field of a object is used and returned as an HTTP Header known in the JSON metadata as _etag. The purpose is to allow the author to have high confidence as to whether the Change Processing Model data set has changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<Object>> PutCohortAsyncWithHttpInfo(string id, RalvoBexCohort cohort, string ifMatch = null)
        {
            

                // verify the required parameter 'id' is set
                if (id == null)
                    throw new ApiException(400, "Missing required parameter 'id' when calling CohortsApi->PutCohort");
                // verify the required parameter 'cohort' is set
                if (cohort == null)
                    throw new ApiException(400, "Missing required parameter 'cohort' when calling CohortsApi->PutCohort");

            // Same target rule as sync: the path id, not the body, selects the record.
            var path_ = "/ralvobex/cohorts/{id}";

            var pathParams = new Dictionary<String, String>();
      var queryParams = new List<KeyValuePair<String, String>>();
      var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
      var formParams = new Dictionary<String, String>();
      var fileParams = new Dictionary<String, RestSharp.FileParameter>();
            Object postBody = null;

            
    // to determine the Content-Type header
            String[] httpContentTypes = new String[] {"application/json"};
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

    // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {"application/json"};
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The path id and the If-Match header are set before the body. Their order does not
            // matter to the request, since each goes to its own collection.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // Serializes the model, since the parameter type rules out a raw byte array.
            if (cohort != null && cohort.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(cohort); // http body (model) parameter
            }
            else
            {
                postBody = cohort; // byte array
            }

            // add bearer token, if any
            if(!String.IsNullOrEmpty(this.Configuration.AccessToken))
            headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);


                
                int localVarStatusCode = (int)response.StatusCode;

                if (ExceptionFactory != null)
                {
                    // The factory receives the same name as the sync update.
                    Exception exception = ExceptionFactory("PutCohort", response);
                    if (exception != null) throw exception;
                }

            

            // The status and response headers are returned, with no deserialized body.
            return new ApiResponse<Object>(localVarStatusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

    }
}
