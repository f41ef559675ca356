using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Descriptors;

namespace MelbeLix.Sdk.Api.Descriptors
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public partial class DisciplineActionLengthDifferenceReasonDescriptorsApi : IDisciplineActionLengthDifferenceReasonDescriptorsApi, IApiAccessor
    {
        public void DeleteDisciplineActionLengthDifferenceReasonDescriptorById(string id, string ifMatch = null) { DeleteDisciplineActionLengthDifferenceReasonDescriptorByIdWithHttpInfo(id, ifMatch); }
        public void PostDisciplineActionLengthDifferenceReasonDescriptor(RalvoBexDisciplineActionLengthDifferenceReasonDescriptor disciplineActionLengthDifferenceReasonDescriptor) { PostDisciplineActionLengthDifferenceReasonDescriptorWithHttpInfo(disciplineActionLengthDifferenceReasonDescriptor); }
        public void PutDisciplineActionLengthDifferenceReasonDescriptor(string id, RalvoBexDisciplineActionLengthDifferenceReasonDescriptor disciplineActionLengthDifferenceReasonDescriptor, string ifMatch = null) { PutDisciplineActionLengthDifferenceReasonDescriptorWithHttpInfo(id, disciplineActionLengthDifferenceReasonDescriptor, ifMatch); }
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
            // SetBasePath does nothing, so the base path can change only through the
            // Configuration's ApiClient. This reads it back from the underlying RestClient.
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
        private NorlaNix.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Gets or sets the exception factory.
        /// </summary>
        /// <value>The exception factory.</value>
        public NorlaNix.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // Only a single-target delegate is allowed here. Invoking a multicast delegate
                // returns just the last target's result, so an exception built by an earlier
                // target would be lost.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            // Null is accepted and turns off error mapping everywhere, because each call tests for
            // null before invoking the factory.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DisciplineActionLengthDifferenceReasonDescriptorsApi"/> class
        /// using a base path
        /// </summary>
        /// <param name="basePath">The base path</param>
        public DisciplineActionLengthDifferenceReasonDescriptorsApi(string basePath)
        {
            // This builds a private Configuration, so a token or default headers set on it leave
            // Configuration.Default untouched.
            this.Configuration = new Client.Configuration { BasePath = basePath };
            // This replaces the field initializer's factory, which always returns null. Responses
            // are then mapped through Configuration.DefaultExceptionFactory unless a caller sets
            // something else.
            ExceptionFactory = Sdk.Client.Configuration.DefaultExceptionFactory;

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DisciplineActionLengthDifferenceReasonDescriptorsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        public DisciplineActionLengthDifferenceReasonDescriptorsApi(Configuration configuration = null)
        {
            // A null argument falls back to the process-wide Configuration.Default. Every API
            // object built this way shares its ApiClient, token and default headers, so changing
            // them through one affects all of them.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = Client.Configuration.Default;
            else
                this.Configuration = configuration;

            // As in the other constructor, the shared default factory replaces the no-op
            // initializer whichever Configuration was chosen.
            ExceptionFactory = Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Gets the default header.
        /// </summary>
        /// <returns>Dictionary of HTTP header</returns>
        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // ReadOnlyDictionary wraps the dictionary rather than copying it. Later changes to
            // Configuration.DefaultHeader show through this view, but callers cannot add or remove
            // entries via it.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">identifier resource</param>
        /// <param name="ifMatch">identifier last modified date (optional)</param>
        public NorlaNix.Client.ApiResponse<Object> DeleteDisciplineActionLengthDifferenceReasonDescriptorByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new NorlaNix.Client.ApiException(400, "Missing required parameter 'id' when calling DisciplineActionLengthDifferenceReasonDescriptorsApi->DeleteDisciplineActionLengthDifferenceReasonDescriptorById");
            
            // The id is not escaped here; it is placed into "{id}" through pathParams by the
            // ApiClient.
            var path = "/ralvobex/disciplineActionLengthDifferenceReasonDescriptors/{id}";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Headers are copied for each call, so the Accept, If-Match and Authorization entries
            // added below never change the shared Configuration.DefaultHeader. Accept and If-Match
            // go in through Add, so a default entry with the same exact-cased name throws
            // ArgumentException before anything is sent. Authorization is set through the indexer:
            // a non-empty token replaces any Authorization default, and a null or empty token
            // leaves that default as it is.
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

            // If-Match makes the delete conditional on the resource's current ETag. Under HTTP
            // rules a mismatch is refused with 412 instead of removing a newer version. Leaving it
            // null deletes unconditionally.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // authentication (OAuth2) required
            // oAuth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            var response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The raw status is kept even when the factory raises nothing, so callers of the
            // WithHttpInfo form must check it themselves if the factory lets failures through.
            int statusCode = (int) response.StatusCode;
            

            // The factory getter runs only after the request has been sent. A multicast factory
            // therefore throws InvalidOperationException even though the DELETE already reached
            // the server. A null factory skips error mapping, so every status code comes back as a
            // normal result.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteDisciplineActionLengthDifferenceReasonDescriptorById", response);
                if (exception != null) throw exception;
            }
            // ToDictionary throws ArgumentException if the response repeats a header name, even
            // though the call itself succeeded. Data is always null for a delete, so only the
            // status and headers carry the outcome.
            return new NorlaNix.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">identifier resource</param>
        /// <param name="ifMatch">identifier last modified date (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteDisciplineActionLengthDifferenceReasonDescriptorByIdAsync(string id, string ifMatch = null)
        {
            // This awaits the WithHttpInfo variant and discards its status and headers. Failures
            // still surface as whatever the factory throws.
            await DeleteDisciplineActionLengthDifferenceReasonDescriptorByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary> 
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">identifier resource</param>
        /// <param name="ifMatch">identifier last modified date (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<NorlaNix.Client.ApiResponse<Object>> DeleteDisciplineActionLengthDifferenceReasonDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new NorlaNix.Client.ApiException(400, "Missing required parameter 'id' when calling DisciplineActionLengthDifferenceReasonDescriptorsApi->DeleteDisciplineActionLengthDifferenceReasonDescriptorById");
            
            // This has the same steps as the synchronous delete, but the request goes through
            // CallApiAsync.
            var path = "/ralvobex/disciplineActionLengthDifferenceReasonDescriptors/{id}";
            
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

            // With a null ifMatch no concurrency check is requested and the delete is
            // unconditional.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // authentication (OAuth2) required
            // oAuth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // As in the synchronous form, the factory decides whether this status becomes an
            // exception.
            int statusCode = (int) response.StatusCode;
            

            // A multicast factory throws here after the asynchronous DELETE has already been sent.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteDisciplineActionLengthDifferenceReasonDescriptorById", response);
                if (exception != null) throw exception;
            }
            // Duplicate response header names make ToDictionary throw. Data is always null for a
            // delete.
            return new NorlaNix.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results to be returned. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates that the result set should be based on a snapshot.  The snapshot identifier is returned in the &#39;Location&#39; header of the response when a GET call includes &#39;useSnapshot&#39; parameter set to &#x60;true&#x60;. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexDisciplineActionLengthDifferenceReasonDescriptorDelete&gt;</returns>
        public List<TrackedChangesRalvoBexDisciplineActionLengthDifferenceReasonDescriptorDelete> DeletesDisciplineActionLengthDifferenceReasonDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            ApiResponse<List<TrackedChangesRalvoBexDisciplineActionLengthDifferenceReasonDescriptorDelete>> localVarResponse = DeletesDisciplineActionLengthDifferenceReasonDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
            // Only Data is returned, so the Total-Count header asked for by totalCount and the
            // snapshot Location header are dropped. Use the WithHttpInfo form to read them.
            return localVarResponse.Data;
        }

        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results to be returned. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates that the result set should be based on a snapshot.  The snapshot identifier is returned in the &#39;Location&#39; header of the response when a GET call includes &#39;useSnapshot&#39; parameter set to &#x60;true&#x60;. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexDisciplineActionLengthDifferenceReasonDescriptorDelete&gt;</returns>
        public ApiResponse< List<TrackedChangesRalvoBexDisciplineActionLengthDifferenceReasonDescriptorDelete> > DeletesDisciplineActionLengthDifferenceReasonDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            
            // This reads the feed of deleted resources. Every filter is optional, and a null one
            // is left out of the request entirely rather than sent empty.
            var path = "/ralvobex/disciplineActionLengthDifferenceReasonDescriptors/deletes";
            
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
            // minChangeVersion and maxChangeVersion bound the change window. The client does not
            // check that min is at most max; that is left to the server.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Use-Snapshot travels as a header, unlike the other options, which go in the query
            // string. Adding it with Add throws if DefaultHeader already has a same-cased
            // Use-Snapshot entry.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (OAuth2) required
            // oAuth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            var response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;
            

            // The request has been sent by this point. A multicast factory throws here regardless
            // of the status.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesDisciplineActionLengthDifferenceReasonDescriptors", response);
                if (exception != null) throw exception;
            }
            // Duplicate header names make ToDictionary throw. Data is whatever Deserialize yields
            // for the list type, cast directly.
            return new NorlaNix.Client.ApiResponse<List<TrackedChangesRalvoBexDisciplineActionLengthDifferenceReasonDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexDisciplineActionLengthDifferenceReasonDescriptorDelete>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexDisciplineActionLengthDifferenceReasonDescriptorDelete>)));
            
        }

        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results to be returned. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates that the result set should be based on a snapshot.  The snapshot identifier is returned in the &#39;Location&#39; header of the response when a GET call includes &#39;useSnapshot&#39; parameter set to &#x60;true&#x60;. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexDisciplineActionLengthDifferenceReasonDescriptorDelete&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexDisciplineActionLengthDifferenceReasonDescriptorDelete>> DeletesDisciplineActionLengthDifferenceReasonDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             ApiResponse<List<TrackedChangesRalvoBexDisciplineActionLengthDifferenceReasonDescriptorDelete>> localVarResponse = await DeletesDisciplineActionLengthDifferenceReasonDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             // The headers, including Total-Count when requested, are dropped here.
             return localVarResponse.Data;

        }

        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results to be returned. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates that the result set should be based on a snapshot.  The snapshot identifier is returned in the &#39;Location&#39; header of the response when a GET call includes &#39;useSnapshot&#39; parameter set to &#x60;true&#x60;. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexDisciplineActionLengthDifferenceReasonDescriptorDelete&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexDisciplineActionLengthDifferenceReasonDescriptorDelete>>> DeletesDisciplineActionLengthDifferenceReasonDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            
            // This is the same deletes query as the synchronous form, sent through CallApiAsync.
            var path = "/ralvobex/disciplineActionLengthDifferenceReasonDescriptors/deletes";
            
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
            // The snapshot flag goes as a header, as in the synchronous form, so a same-cased
            // default Use-Snapshot entry makes Add throw.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (OAuth2) required
            // oAuth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;
            

            // The asynchronous request has completed before the factory is consulted.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesDisciplineActionLengthDifferenceReasonDescriptors", response);
                if (exception != null) throw exception;
            }
            // Only the WithHttpInfo form keeps the Total-Count and Location headers for the
            // caller.
            return new NorlaNix.Client.ApiResponse<List<TrackedChangesRalvoBexDisciplineActionLengthDifferenceReasonDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexDisciplineActionLengthDifferenceReasonDescriptorDelete>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexDisciplineActionLengthDifferenceReasonDescriptorDelete>)));
            
        }
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results to be returned. (optional)</param>
        /// <param name="pageToken">A keyset index that indicates where to begin a subsequent page. The &#x60;next&#x60; and &#x60;previous&#x60; links returned from a query contain this parameter automatically when using pageable requests. Do not construct this manually.  (optional)</param>
        /// <param name="pageSize">Sets the maximum number of results to be returned per page (optional - Default 25). Performance may degrade beyond 500 total returned elements. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="codeValue"> (optional)</param>
        /// <param name="description"> (optional)</param>
        /// <param name="effectiveBeginDate"> (optional)</param>
        /// <param name="effectiveEndDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="shortDescription"> (optional)</param>
        /// <param name="useSnapshot">Indicates that the result set should be based on a snapshot.  The snapshot identifier is returned in the &#39;Location&#39; header of the response when a GET call includes &#39;useSnapshot&#39; parameter set to &#x60;true&#x60;. (optional)</param>
        /// <returns>List&lt;RalvoBexDisciplineActionLengthDifferenceReasonDescriptor&gt;</returns>
        public List<RalvoBexDisciplineActionLengthDifferenceReasonDescriptor> GetDisciplineActionLengthDifferenceReasonDescriptors(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
            ApiResponse<List<RalvoBexDisciplineActionLengthDifferenceReasonDescriptor>> localVarResponse = GetDisciplineActionLengthDifferenceReasonDescriptorsWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
            // Data only. The paging links and Total-Count come in headers that this form drops.
            return localVarResponse.Data;
        }

        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results to be returned. (optional)</param>
        /// <param name="pageToken">A keyset index that indicates where to begin a subsequent page. The &#x60;next&#x60; and &#x60;previous&#x60; links returned from a query contain this parameter automatically when using pageable requests. Do not construct this manually.  (optional)</param>
        /// <param name="pageSize">Sets the maximum number of results to be returned per page (optional - Default 25). Performance may degrade beyond 500 total returned elements. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="codeValue"> (optional)</param>
        /// <param name="description"> (optional)</param>
        /// <param name="effectiveBeginDate"> (optional)</param>
        /// <param name="effectiveEndDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="shortDescription"> (optional)</param>
        /// <param name="useSnapshot">Indicates that the result set should be based on a snapshot.  The snapshot identifier is returned in the &#39;Location&#39; header of the response when a GET call includes &#39;useSnapshot&#39; parameter set to &#x60;true&#x60;. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexDisciplineActionLengthDifferenceReasonDescriptor&gt;</returns>
        public ApiResponse< List<RalvoBexDisciplineActionLengthDifferenceReasonDescriptor> > GetDisciplineActionLengthDifferenceReasonDescriptorsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
            
            // offset/limit and pageToken/pageSize are all forwarded when set; the client does not
            // stop them being combined. pageToken should come from the next and previous links of
            // an earlier response, not be built by hand.
            var path = "/ralvobex/disciplineActionLengthDifferenceReasonDescriptors";
            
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
            // The token is passed through unchanged, so it must be the exact value taken from the
            // server's link.
            if (pageToken != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            if (pageSize != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (codeValue != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter
            if (description != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter
            if (effectiveBeginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter
            if (effectiveEndDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // The C# parameter is _namespace because namespace is a keyword; the query key sent is
            // "namespace".
            if (_namespace != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (shortDescription != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter
            // Use-Snapshot is a header here too, so it cannot be combined with a same-cased
            // DefaultHeader entry.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (OAuth2) required
            // oAuth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            var response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;
            

            // The factory runs only after the GET has completed.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetDisciplineActionLengthDifferenceReasonDescriptors", response);
                if (exception != null) throw exception;
            }
            // Data is cast straight from Deserialize. Duplicate header names make ToDictionary
            // throw.
            return new NorlaNix.Client.ApiResponse<List<RalvoBexDisciplineActionLengthDifferenceReasonDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexDisciplineActionLengthDifferenceReasonDescriptor>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexDisciplineActionLengthDifferenceReasonDescriptor>)));
            
        }

        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results to be returned. (optional)</param>
        /// <param name="pageToken">A keyset index that indicates where to begin a subsequent page. The &#x60;next&#x60; and &#x60;previous&#x60; links returned from a query contain this parameter automatically when using pageable requests. Do not construct this manually.  (optional)</param>
        /// <param name="pageSize">Sets the maximum number of results to be returned per page (optional - Default 25). Performance may degrade beyond 500 total returned elements. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="codeValue"> (optional)</param>
        /// <param name="description"> (optional)</param>
        /// <param name="effectiveBeginDate"> (optional)</param>
        /// <param name="effectiveEndDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="shortDescription"> (optional)</param>
        /// <param name="useSnapshot">Indicates that the result set should be based on a snapshot.  The snapshot identifier is returned in the &#39;Location&#39; header of the response when a GET call includes &#39;useSnapshot&#39; parameter set to &#x60;true&#x60;. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexDisciplineActionLengthDifferenceReasonDescriptor&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexDisciplineActionLengthDifferenceReasonDescriptor>> GetDisciplineActionLengthDifferenceReasonDescriptorsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
             ApiResponse<List<RalvoBexDisciplineActionLengthDifferenceReasonDescriptor>> localVarResponse = await GetDisciplineActionLengthDifferenceReasonDescriptorsAsyncWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
             // Paging and count headers are discarded. Call the WithHttpInfo form to read them.
             return localVarResponse.Data;

        }

        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results to be returned. (optional)</param>
        /// <param name="pageToken">A keyset index that indicates where to begin a subsequent page. The &#x60;next&#x60; and &#x60;previous&#x60; links returned from a query contain this parameter automatically when using pageable requests. Do not construct this manually.  (optional)</param>
        /// <param name="pageSize">Sets the maximum number of results to be returned per page (optional - Default 25). Performance may degrade beyond 500 total returned elements. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="codeValue"> (optional)</param>
        /// <param name="description"> (optional)</param>
        /// <param name="effectiveBeginDate"> (optional)</param>
        /// <param name="effectiveEndDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="shortDescription"> (optional)</param>
        /// <param name="useSnapshot">Indicates that the result set should be based on a snapshot.  The snapshot identifier is returned in the &#39;Location&#39; header of the response when a GET call includes &#39;useSnapshot&#39; parameter set to &#x60;true&#x60;. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexDisciplineActionLengthDifferenceReasonDescriptor&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexDisciplineActionLengthDifferenceReasonDescriptor>>> GetDisciplineActionLengthDifferenceReasonDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
            
            // This has the same query building as the synchronous list call, in the same order,
            // sent through CallApiAsync.
            var path = "/ralvobex/disciplineActionLengthDifferenceReasonDescriptors";
            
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
            if (pageToken != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            if (pageSize != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (codeValue != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter
            if (description != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter
            if (effectiveBeginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter
            if (effectiveEndDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // The keyword-safe _namespace parameter is sent under the key "namespace".
            if (_namespace != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (shortDescription != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (OAuth2) required
            // oAuth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;
            

            // Status mapping is left entirely to the factory, as in the synchronous form.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetDisciplineActionLengthDifferenceReasonDescriptors", response);
                if (exception != null) throw exception;
            }
            // Duplicate header names make ToDictionary throw. Otherwise the headers are returned
            // as strings alongside the deserialized list.
            return new NorlaNix.Client.ApiResponse<List<RalvoBexDisciplineActionLengthDifferenceReasonDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexDisciplineActionLengthDifferenceReasonDescriptor>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexDisciplineActionLengthDifferenceReasonDescriptor>)));
            
        }
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">identifier resource </param>
        /// <param name="ifNoneMatch">value of resource ETag. Synchronization does not apply to this endpoint, so elements are guaranteed to be unique. If used, a &#x27;304 - Not Modified&#x27; will result when resource has not changes since last call. (optional)</param>
        /// <param name="useSnapshot">Indicates that the result set should be based on a snapshot.  The snapshot identifier is returned in the &#39;Location&#39; header of the response when a GET call includes &#39;useSnapshot&#39; parameter set to &#x60;true&#x60;. (optional)</param>
        /// <returns>RalvoBexDisciplineActionLengthDifferenceReasonDescriptor</returns>
        public RalvoBexDisciplineActionLengthDifferenceReasonDescriptor GetDisciplineActionLengthDifferenceReasonDescriptorsById(string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            ApiResponse<RalvoBexDisciplineActionLengthDifferenceReasonDescriptor> localVarResponse = GetDisciplineActionLengthDifferenceReasonDescriptorsByIdWithHttpInfo(id, ifNoneMatch, useSnapshot);
            // Data only, so the ETag a later If-None-Match or If-Match would need is not available
            // from this form.
            return localVarResponse.Data;
        }

        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">identifier resource </param>
        /// <param name="ifNoneMatch">value of resource ETag. Synchronization does not apply to this endpoint, so elements are guaranteed to be unique. If used, a &#x27;304 - Not Modified&#x27; will result when resource has not changes since last call. (optional)</param>
        /// <param name="useSnapshot">Indicates that the result set should be based on a snapshot.  The snapshot identifier is returned in the &#39;Location&#39; header of the response when a GET call includes &#39;useSnapshot&#39; parameter set to &#x60;true&#x60;. (optional)</param>
        /// <returns>ApiResponse of RalvoBexDisciplineActionLengthDifferenceReasonDescriptor</returns>
        public ApiResponse< RalvoBexDisciplineActionLengthDifferenceReasonDescriptor > GetDisciplineActionLengthDifferenceReasonDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new NorlaNix.Client.ApiException(400, "Missing required parameter 'id' when calling DisciplineActionLengthDifferenceReasonDescriptorsApi->GetDisciplineActionLengthDifferenceReasonDescriptorsById");
            
            // A null id is refused above, so the path always has a value to substitute.
            var path = "/ralvobex/disciplineActionLengthDifferenceReasonDescriptors/{id}";
            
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
            // With If-None-Match, an unchanged resource is answered with 304 Not Modified instead
            // of the resource. Whether that becomes an exception depends on the factory.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // The snapshot flag is a header; Add throws on a same-cased DefaultHeader entry.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (OAuth2) required
            // oAuth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            var response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;
            

            // The factory is consulted only after the GET has been sent.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetDisciplineActionLengthDifferenceReasonDescriptorsById", response);
                if (exception != null) throw exception;
            }
            // The ETag needed for conditional calls is available only in these headers.
            return new NorlaNix.Client.ApiResponse<RalvoBexDisciplineActionLengthDifferenceReasonDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexDisciplineActionLengthDifferenceReasonDescriptor) Configuration.ApiClient.Deserialize(response, typeof(RalvoBexDisciplineActionLengthDifferenceReasonDescriptor)));
            
        }

        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">identifier resource </param>
        /// <param name="ifNoneMatch">value of resource ETag. Synchronization does not apply to this endpoint, so elements are guaranteed to be unique. If used, a &#x27;304 - Not Modified&#x27; will result when resource has not changes since last call. (optional)</param>
        /// <param name="useSnapshot">Indicates that the result set should be based on a snapshot.  The snapshot identifier is returned in the &#39;Location&#39; header of the response when a GET call includes &#39;useSnapshot&#39; parameter set to &#x60;true&#x60;. (optional)</param>
        /// <returns>Task of RalvoBexDisciplineActionLengthDifferenceReasonDescriptor</returns>
        public async System.Threading.Tasks.Task<RalvoBexDisciplineActionLengthDifferenceReasonDescriptor> GetDisciplineActionLengthDifferenceReasonDescriptorsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             ApiResponse<RalvoBexDisciplineActionLengthDifferenceReasonDescriptor> localVarResponse = await GetDisciplineActionLengthDifferenceReasonDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, useSnapshot);
             // This drops the headers, including any ETag, and returns only the deserialized
             // resource.
             return localVarResponse.Data;

        }

        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">identifier resource </param>
        /// <param name="ifNoneMatch">value of resource ETag. Synchronization does not apply to this endpoint, so elements are guaranteed to be unique. If used, a &#x27;304 - Not Modified&#x27; will result when resource has not changes since last call. (optional)</param>
        /// <param name="useSnapshot">Indicates that the result set should be based on a snapshot.  The snapshot identifier is returned in the &#39;Location&#39; header of the response when a GET call includes &#39;useSnapshot&#39; parameter set to &#x60;true&#x60;. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexDisciplineActionLengthDifferenceReasonDescriptor)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexDisciplineActionLengthDifferenceReasonDescriptor>> GetDisciplineActionLengthDifferenceReasonDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new NorlaNix.Client.ApiException(400, "Missing required parameter 'id' when calling DisciplineActionLengthDifferenceReasonDescriptorsApi->GetDisciplineActionLengthDifferenceReasonDescriptorsById");
            
            // This has the same steps as the synchronous fetch by id, sent through CallApiAsync.
            var path = "/ralvobex/disciplineActionLengthDifferenceReasonDescriptors/{id}";
            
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
            // If-None-Match turns an unchanged resource into a 304 reply, as in the synchronous
            // form.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (OAuth2) required
            // oAuth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;
            

            // The asynchronous GET has completed before the factory runs.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetDisciplineActionLengthDifferenceReasonDescriptorsById", response);
                if (exception != null) throw exception;
            }
            // Duplicate header names make ToDictionary throw. The ETag, if sent, is among these
            // headers.
            return new NorlaNix.Client.ApiResponse<RalvoBexDisciplineActionLengthDifferenceReasonDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexDisciplineActionLengthDifferenceReasonDescriptor) Configuration.ApiClient.Deserialize(response, typeof(RalvoBexDisciplineActionLengthDifferenceReasonDescriptor)));
            
        }
        /// <summary>
        /// Returns the range of allowed page (offset) values for the max allowable page size as criteria for when paging should no longer be used.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">The value used to determine the maximum page number between 0 and this value. If the value is 0, only minimum and maximum values will be returned. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="codeValue"> (optional)</param>
        /// <param name="description"> (optional)</param>
        /// <param name="effectiveBeginDate"> (optional)</param>
        /// <param name="effectiveEndDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="shortDescription"> (optional)</param>
        /// <param name="useSnapshot">Indicates that the result set should be based on a snapshot.  The snapshot identifier is returned in the &#39;Location&#39; header of the response when a GET call includes &#39;useSnapshot&#39; parameter set to &#x60;true&#x60;. (optional)</param>
        /// <returns>InlineResponse200</returns>
        public InlineResponse200 GetDisciplineActionLengthDifferenceReasonDescriptorsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
            ApiResponse<InlineResponse200> localVarResponse = GetDisciplineActionLengthDifferenceReasonDescriptorsPartitionsWithHttpInfo(number, minChangeVersion, maxChangeVersion, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
            // Only Data is returned; headers are dropped.
            return localVarResponse.Data;
        }

        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">The value used to determine the maximum page number between 0 and this value. If the value is 0, only minimum and maximum values will be returned. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="codeValue"> (optional)</param>
        /// <param name="description"> (optional)</param>
        /// <param name="effectiveBeginDate"> (optional)</param>
        /// <param name="effectiveEndDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="shortDescription"> (optional)</param>
        /// <param name="useSnapshot">Indicates that the result set should be based on a snapshot.  The snapshot identifier is returned in the &#39;Location&#39; header of the response when a GET call includes &#39;useSnapshot&#39; parameter set to &#x60;true&#x60;. (optional)</param>
        /// <returns>ApiResponse of InlineResponse200</returns>
        public ApiResponse< InlineResponse200 > GetDisciplineActionLengthDifferenceReasonDescriptorsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
            
            // This returns page ranges rather than resources. It takes the same filters as the
            // list call minus the paging options, so the ranges describe a list query with the
            // same filters.
            var path = "/ralvobex/disciplineActionLengthDifferenceReasonDescriptors/partitions";
            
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

            // A null number is left out of the query entirely rather than sent as 0.
            if (number != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (codeValue != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter
            if (description != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter
            if (effectiveBeginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter
            if (effectiveEndDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // The keyword-safe _namespace parameter is sent under the key "namespace".
            if (_namespace != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (shortDescription != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter
            // Use-Snapshot is a header; Add throws on a same-cased default entry.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (OAuth2) required
            // oAuth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            var response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;
            

            // The factory decides whether a non-success status throws.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetDisciplineActionLengthDifferenceReasonDescriptorsPartitions", response);
                if (exception != null) throw exception;
            }
            // Duplicate header names make ToDictionary throw.
            return new NorlaNix.Client.ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
            
        }

        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">The value used to determine the maximum page number between 0 and this value. If the value is 0, only minimum and maximum values will be returned. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="codeValue"> (optional)</param>
        /// <param name="description"> (optional)</param>
        /// <param name="effectiveBeginDate"> (optional)</param>
        /// <param name="effectiveEndDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="shortDescription"> (optional)</param>
        /// <param name="useSnapshot">Indicates that the result set should be based on a snapshot.  The snapshot identifier is returned in the &#39;Location&#39; header of the response when a GET call includes &#39;useSnapshot&#39; parameter set to &#x60;true&#x60;. (optional)</param>
        /// <returns>Task of InlineResponse200</returns>
        public async System.Threading.Tasks.Task<InlineResponse200> GetDisciplineActionLengthDifferenceReasonDescriptorsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
             ApiResponse<InlineResponse200> localVarResponse = await GetDisciplineActionLengthDifferenceReasonDescriptorsPartitionsAsyncWithHttpInfo(number, minChangeVersion, maxChangeVersion, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
             // Only Data is returned; headers are dropped.
             return localVarResponse.Data;

        }

        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">The value used to determine the maximum page number between 0 and this value. If the value is 0, only minimum and maximum values will be returned. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="codeValue"> (optional)</param>
        /// <param name="description"> (optional)</param>
        /// <param name="effectiveBeginDate"> (optional)</param>
        /// <param name="effectiveEndDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="shortDescription"> (optional)</param>
        /// <param name="useSnapshot">Indicates that the result set should be based on a snapshot.  The snapshot identifier is returned in the &#39;Location&#39; header of the response when a GET call includes &#39;useSnapshot&#39; parameter set to &#x60;true&#x60;. (optional)</param>
        /// <returns>Task of ApiResponse (InlineResponse200)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetDisciplineActionLengthDifferenceReasonDescriptorsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
            
            // This has the same partitions query as the synchronous form, sent through
            // CallApiAsync.
            var path = "/ralvobex/disciplineActionLengthDifferenceReasonDescriptors/partitions";
            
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

            if (number != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (codeValue != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter
            if (description != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter
            if (effectiveBeginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter
            if (effectiveEndDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (_namespace != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (shortDescription != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter
            // The snapshot flag is a header here as well.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (OAuth2) required
            // oAuth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;
            

            // The asynchronous request has already completed when the factory is asked.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetDisciplineActionLengthDifferenceReasonDescriptorsPartitions", response);
                if (exception != null) throw exception;
            }
            // Duplicate header names make ToDictionary throw.
            return new NorlaNix.Client.ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
            
        }
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results to be returned. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates that the result set should be based on a snapshot.  The snapshot identifier is returned in the &#39;Location&#39; header of the response when a GET call includes &#39;useSnapshot&#39; parameter set to &#x60;true&#x60;. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexDisciplineActionLengthDifferenceReasonDescriptorKeyChange&gt;</returns>
        public List<TrackedChangesRalvoBexDisciplineActionLengthDifferenceReasonDescriptorKeyChange> KeyChangesDisciplineActionLengthDifferenceReasonDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            ApiResponse<List<TrackedChangesRalvoBexDisciplineActionLengthDifferenceReasonDescriptorKeyChange>> localVarResponse = KeyChangesDisciplineActionLengthDifferenceReasonDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
            // Data only, so Total-Count and snapshot headers are lost.
            return localVarResponse.Data;
        }

        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results to be returned. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates that the result set should be based on a snapshot.  The snapshot identifier is returned in the &#39;Location&#39; header of the response when a GET call includes &#39;useSnapshot&#39; parameter set to &#x60;true&#x60;. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexDisciplineActionLengthDifferenceReasonDescriptorKeyChange&gt;</returns>
        public ApiResponse< List<TrackedChangesRalvoBexDisciplineActionLengthDifferenceReasonDescriptorKeyChange> > KeyChangesDisciplineActionLengthDifferenceReasonDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            
            // This reads the feed of changed natural keys. It takes the same optional window,
            // paging and snapshot options as the deletes feed.
            var path = "/ralvobex/disciplineActionLengthDifferenceReasonDescriptors/keyChanges";
            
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
            // The change-version bounds are sent as given; their order is not checked here.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Use-Snapshot is a header, not a query value; Add throws on a same-cased default
            // entry.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (OAuth2) required
            // oAuth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            var response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;
            

            // The GET has been sent before this check.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesDisciplineActionLengthDifferenceReasonDescriptors", response);
                if (exception != null) throw exception;
            }
            // Duplicate header names make ToDictionary throw.
            return new NorlaNix.Client.ApiResponse<List<TrackedChangesRalvoBexDisciplineActionLengthDifferenceReasonDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexDisciplineActionLengthDifferenceReasonDescriptorKeyChange>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexDisciplineActionLengthDifferenceReasonDescriptorKeyChange>)));
            
        }

        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results to be returned. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates that the result set should be based on a snapshot.  The snapshot identifier is returned in the &#39;Location&#39; header of the response when a GET call includes &#39;useSnapshot&#39; parameter set to &#x60;true&#x60;. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexDisciplineActionLengthDifferenceReasonDescriptorKeyChange&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexDisciplineActionLengthDifferenceReasonDescriptorKeyChange>> KeyChangesDisciplineActionLengthDifferenceReasonDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             ApiResponse<List<TrackedChangesRalvoBexDisciplineActionLengthDifferenceReasonDescriptorKeyChange>> localVarResponse = await KeyChangesDisciplineActionLengthDifferenceReasonDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             // Headers, including Total-Count, are dropped here.
             return localVarResponse.Data;

        }

        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results to be returned. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates that the result set should be based on a snapshot.  The snapshot identifier is returned in the &#39;Location&#39; header of the response when a GET call includes &#39;useSnapshot&#39; parameter set to &#x60;true&#x60;. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexDisciplineActionLengthDifferenceReasonDescriptorKeyChange&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexDisciplineActionLengthDifferenceReasonDescriptorKeyChange>>> KeyChangesDisciplineActionLengthDifferenceReasonDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            
            // This has the same key-change query as the synchronous form, sent through
            // CallApiAsync.
            var path = "/ralvobex/disciplineActionLengthDifferenceReasonDescriptors/keyChanges";
            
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
            // The snapshot flag is a header here as well.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (OAuth2) required
            // oAuth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;
            

            // The factory is consulted after the asynchronous request completes.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesDisciplineActionLengthDifferenceReasonDescriptors", response);
                if (exception != null) throw exception;
            }
            // Duplicate header names make ToDictionary throw.
            return new NorlaNix.Client.ApiResponse<List<TrackedChangesRalvoBexDisciplineActionLengthDifferenceReasonDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexDisciplineActionLengthDifferenceReasonDescriptorKeyChange>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexDisciplineActionLengthDifferenceReasonDescriptorKeyChange>)));
            
        }
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="disciplineActionLengthDifferenceReasonDescriptor">The JSON representation of the &quot;disciplineActionLengthDifferenceReasonDescriptor&quot; resource to be created. </param>
        public NorlaNix.Client.ApiResponse<Object> PostDisciplineActionLengthDifferenceReasonDescriptorWithHttpInfo(RalvoBexDisciplineActionLengthDifferenceReasonDescriptor disciplineActionLengthDifferenceReasonDescriptor)
        {
            // verify the required parameter 'disciplineActionLengthDifferenceReasonDescriptor' is set
            if (disciplineActionLengthDifferenceReasonDescriptor == null)
                throw new NorlaNix.Client.ApiException(400, "Missing required parameter 'disciplineActionLengthDifferenceReasonDescriptor' when calling DisciplineActionLengthDifferenceReasonDescriptorsApi->PostDisciplineActionLengthDifferenceReasonDescriptor");
            
            // This creates a resource. There is no id in the path, and the body is the only
            // required input.
            var path = "/ralvobex/disciplineActionLengthDifferenceReasonDescriptors";
            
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

            if (disciplineActionLengthDifferenceReasonDescriptor != null && disciplineActionLengthDifferenceReasonDescriptor.GetType() != typeof(byte[]))
            {
                // The model is serialized before CallApi, so the body matches the application/json
                // content type chosen above.
                postBody = this.Configuration.ApiClient.Serialize(disciplineActionLengthDifferenceReasonDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = disciplineActionLengthDifferenceReasonDescriptor; // byte array
            }

            // authentication (OAuth2) required
            // oAuth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            var response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;
            

            // A multicast factory throws here after the POST has already been sent, so a retry
            // could create the resource twice.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostDisciplineActionLengthDifferenceReasonDescriptor", response);
                if (exception != null) throw exception;
            }
            // Data is always null. Whatever the server reports about the created resource is
            // available only in the status and headers.
            return new NorlaNix.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="disciplineActionLengthDifferenceReasonDescriptor">The JSON representation of the &quot;disciplineActionLengthDifferenceReasonDescriptor&quot; resource to be created. </param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostDisciplineActionLengthDifferenceReasonDescriptorAsync(RalvoBexDisciplineActionLengthDifferenceReasonDescriptor disciplineActionLengthDifferenceReasonDescriptor)
        {
             // The status and headers are discarded, so anything the server reports in headers is
             // lost in this form.
             await PostDisciplineActionLengthDifferenceReasonDescriptorAsyncWithHttpInfo(disciplineActionLengthDifferenceReasonDescriptor);

        }

        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="disciplineActionLengthDifferenceReasonDescriptor">The JSON representation of the &quot;disciplineActionLengthDifferenceReasonDescriptor&quot; resource to be created. </param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<NorlaNix.Client.ApiResponse<Object>> PostDisciplineActionLengthDifferenceReasonDescriptorAsyncWithHttpInfo(RalvoBexDisciplineActionLengthDifferenceReasonDescriptor disciplineActionLengthDifferenceReasonDescriptor)
        {
            // verify the required parameter 'disciplineActionLengthDifferenceReasonDescriptor' is set
            if (disciplineActionLengthDifferenceReasonDescriptor == null)
                throw new NorlaNix.Client.ApiException(400, "Missing required parameter 'disciplineActionLengthDifferenceReasonDescriptor' when calling DisciplineActionLengthDifferenceReasonDescriptorsApi->PostDisciplineActionLengthDifferenceReasonDescriptor");
            
            // This has the same create request as the synchronous form, sent through CallApiAsync.
            var path = "/ralvobex/disciplineActionLengthDifferenceReasonDescriptors";
            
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

            if (disciplineActionLengthDifferenceReasonDescriptor != null && disciplineActionLengthDifferenceReasonDescriptor.GetType() != typeof(byte[]))
            {
                // The model is serialized to match the application/json content type, as in the
                // synchronous form.
                postBody = this.Configuration.ApiClient.Serialize(disciplineActionLengthDifferenceReasonDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = disciplineActionLengthDifferenceReasonDescriptor; // byte array
            }

            // authentication (OAuth2) required
            // oAuth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;
            

            // The POST has already been sent when the factory runs. A multicast factory therefore
            // throws after creation may have happened.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostDisciplineActionLengthDifferenceReasonDescriptor", response);
                if (exception != null) throw exception;
            }
            // Data is always null. Only the status and headers describe the result.
            return new NorlaNix.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }
        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">identifier resource</param>
        /// <param name="disciplineActionLengthDifferenceReasonDescriptor">The JSON representation of the &quot;disciplineActionLengthDifferenceReasonDescriptor&quot; resource to be created or updated. </param>
        /// <param name="ifMatch">identifier last modified date (optional)</param>
        public NorlaNix.Client.ApiResponse<Object> PutDisciplineActionLengthDifferenceReasonDescriptorWithHttpInfo(string id, RalvoBexDisciplineActionLengthDifferenceReasonDescriptor disciplineActionLengthDifferenceReasonDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new NorlaNix.Client.ApiException(400, "Missing required parameter 'id' when calling DisciplineActionLengthDifferenceReasonDescriptorsApi->PutDisciplineActionLengthDifferenceReasonDescriptor");
            // verify the required parameter 'disciplineActionLengthDifferenceReasonDescriptor' is set
            if (disciplineActionLengthDifferenceReasonDescriptor == null)
                throw new NorlaNix.Client.ApiException(400, "Missing required parameter 'disciplineActionLengthDifferenceReasonDescriptor' when calling DisciplineActionLengthDifferenceReasonDescriptorsApi->PutDisciplineActionLengthDifferenceReasonDescriptor");
            
            // Both the path id and the body are required, and each null is refused before any
            // header work.
            var path = "/ralvobex/disciplineActionLengthDifferenceReasonDescriptors/{id}";
            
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

            // If-Match makes the update conditional on the current ETag. Under HTTP rules a stale
            // value gets 412 instead of overwriting a newer version. Leaving it null overwrites
            // unconditionally.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            if (disciplineActionLengthDifferenceReasonDescriptor != null && disciplineActionLengthDifferenceReasonDescriptor.GetType() != typeof(byte[]))
            {
                // The body is serialized as JSON to match the declared content type.
                postBody = this.Configuration.ApiClient.Serialize(disciplineActionLengthDifferenceReasonDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = disciplineActionLengthDifferenceReasonDescriptor; // byte array
            }

            // authentication (OAuth2) required
            // oAuth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            var response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;
            

            // The PUT has already been sent when the factory is consulted.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutDisciplineActionLengthDifferenceReasonDescriptor", response);
                if (exception != null) throw exception;
            }
            // Data is always null for an update.
            return new NorlaNix.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }
        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">identifier resource</param>
        /// <param name="disciplineActionLengthDifferenceReasonDescriptor">The JSON representation of the &quot;disciplineActionLengthDifferenceReasonDescriptor&quot; resource to be created or updated. </param>
        /// <param name="ifMatch">identifier last modified date (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutDisciplineActionLengthDifferenceReasonDescriptorAsync(string id, RalvoBexDisciplineActionLengthDifferenceReasonDescriptor disciplineActionLengthDifferenceReasonDescriptor, string ifMatch = null)
        {
             // This awaits the WithHttpInfo variant and discards its status and headers.
             await PutDisciplineActionLengthDifferenceReasonDescriptorAsyncWithHttpInfo(id, disciplineActionLengthDifferenceReasonDescriptor, ifMatch);

        }

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">identifier resource</param>
        /// <param name="disciplineActionLengthDifferenceReasonDescriptor">The JSON representation of the &quot;disciplineActionLengthDifferenceReasonDescriptor&quot; resource to be created or updated. </param>
        /// <param name="ifMatch">identifier last modified date (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<NorlaNix.Client.ApiResponse<Object>> PutDisciplineActionLengthDifferenceReasonDescriptorAsyncWithHttpInfo(string id, RalvoBexDisciplineActionLengthDifferenceReasonDescriptor disciplineActionLengthDifferenceReasonDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new NorlaNix.Client.ApiException(400, "Missing required parameter 'id' when calling DisciplineActionLengthDifferenceReasonDescriptorsApi->PutDisciplineActionLengthDifferenceReasonDescriptor");
            // verify the required parameter 'disciplineActionLengthDifferenceReasonDescriptor' is set
            if (disciplineActionLengthDifferenceReasonDescriptor == null)
                throw new NorlaNix.Client.ApiException(400, "Missing required parameter 'disciplineActionLengthDifferenceReasonDescriptor' when calling DisciplineActionLengthDifferenceReasonDescriptorsApi->PutDisciplineActionLengthDifferenceReasonDescriptor");
            
            // This has the same update request as the synchronous form, sent through CallApiAsync.
            var path = "/ralvobex/disciplineActionLengthDifferenceReasonDescriptors/{id}";
            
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

            // A null ifMatch makes the update unconditional, as in the synchronous form.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            if (disciplineActionLengthDifferenceReasonDescriptor != null && disciplineActionLengthDifferenceReasonDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(disciplineActionLengthDifferenceReasonDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = disciplineActionLengthDifferenceReasonDescriptor; // byte array
            }

            // authentication (OAuth2) required
            // oAuth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;
            

            // The factory runs after the asynchronous PUT has completed.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutDisciplineActionLengthDifferenceReasonDescriptor", response);
                if (exception != null) throw exception;
            }
            // Data is always null. Duplicate header names make ToDictionary throw.
            return new NorlaNix.Client.ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

    }
}
