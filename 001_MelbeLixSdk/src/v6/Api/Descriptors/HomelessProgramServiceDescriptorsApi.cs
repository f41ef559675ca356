using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;
using RestSharp;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    public class HomelessProgramServiceDescriptorsApi : IHomelessProgramServiceDescriptorsApi, IApiAccessor
    {
        /// <summary>
        /// The field starts as a lambda that returns null, so a response never turns into an
        /// exception until a factory is assigned. Both constructors replace it with
        /// Configuration.DefaultExceptionFactory.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        public HomelessProgramServiceDescriptorsApi(string basePath)
        {
            // This constructor builds a fresh Configuration, so it shares no headers or token with
            // Configuration.Default.
            Configuration = new Configuration { BasePath = basePath };
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        public HomelessProgramServiceDescriptorsApi(Configuration configuration = null)
        {
            // A null argument shares the process-wide Configuration.Default instance. Changes made
            // through this object's Configuration then affect every other client that uses the
            // default.
            if (configuration == null) // use the default one in Configuration
                Configuration = Configuration.Default;
            else
                Configuration = configuration;

            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        public String GetBasePath()
        {
            // The path is read back from the RestSharp client, not from Configuration.BasePath. It
            // reflects whatever client the configuration currently holds.
            return Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        [Obsolete("SetBasePath is deprecated, please do 'Configuration.ApiClient = new ApiClient(\"http://new-path\")' instead.")]
        public void SetBasePath(String basePath)
        {
        }

        public Configuration Configuration { get; set; }
        public ExceptionFactory ExceptionFactory
        {
            get
            {
                // Only a single-target delegate is handed out. With several targets, invoking it
                // would return only the last target's exception, so the getter throws instead.
                // Every API method reads this getter before checking a response, so a multicast
                // value makes every call fail at that point.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException(
                        "Multicast delegate for ExceptionFactory is unsupported.");
                }

                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }

        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // A read-only wrapper is returned, so callers cannot add headers through it. It is a
            // live view of Configuration.DefaultHeader, not a snapshot.
            return new ReadOnlyDictionary<string, string>(Configuration.DefaultHeader);
        }

        [Obsolete(
            "AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            // This writes to the shared Configuration, so the header applies to every API object
            // that uses that configuration.
            Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Delete
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed. (optional)</param>
        /// <returns></returns>
        public void DeleteHomelessProgramServiceDescriptorById (string id, string ifMatch = null)
        {
             DeleteHomelessProgramServiceDescriptorByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Delete
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> DeleteHomelessProgramServiceDescriptorByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling HomelessProgramServiceDescriptorsApi->DeleteHomelessProgramServiceDescriptorById");
            
            // The {id} placeholder is replaced from pathParams by the API client. The key "id"
            // must match the placeholder exactly.
            var path = "/ralvobex/homelessProgramServiceDescriptors/{id}";
            
            // path parameters
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Each call copies DefaultHeader into its own dictionary. Headers added for one
            // request never leak into the shared configuration. Add throws if DefaultHeader
            // already holds "Accept" or "If-Match", because those are added with Add rather than
            // the indexer.
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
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
            var localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);
            // The id was already checked for null above, so this condition always holds. The value
            // fills the {id} placeholder in the path.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only when given. Without it the server has no version to compare,
            // and the delete applies whatever the current state of the resource.
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            
            // The Authorization header is set with the indexer, not Add. If DefaultHeader already
            // has an Authorization entry, it is overwritten instead of throwing a duplicate-key
            // exception. An empty token sends no Authorization header, so any default one is kept.
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)Configuration.ApiClient.CallApi(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status code is read before the factory runs, so it reflects the raw HTTP result
            // even when the factory throws.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            // The status code is never checked here. A failed response is reported only if the
            // factory returns an exception for it. If ExceptionFactory is set to null, every
            // response, including an error, is returned as a normal result.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteHomelessProgramServiceDescriptorById", localVarResponse);
                if (exception != null) throw exception;
            }

            // ToDictionary throws an ArgumentException if the response has two headers with the
            // same name. The data is null because a delete returns no body.
            return new ApiResponse<Object>(localVarStatusCode, localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
            
        }

        /// <summary>
        /// Delete
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteHomelessProgramServiceDescriptorByIdAsync (string id, string ifMatch = null)
        {
             // The task is awaited so that exceptions from the request or the factory surface from
             // this method's task.
             await DeleteHomelessProgramServiceDescriptorByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// Delete
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteHomelessProgramServiceDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling HomelessProgramServiceDescriptorsApi->DeleteHomelessProgramServiceDescriptorById");
            
            var path = "/ralvobex/homelessProgramServiceDescriptors/{id}";
            
            // path parameters
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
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
            var localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteHomelessProgramServiceDescriptorById", localVarResponse);
                if (exception != null) throw exception;
            }

            // The same duplicate-header rule applies as in the sync delete: ToDictionary throws on
            // a repeated header name.
            return new ApiResponse<Object>(localVarStatusCode, localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
            
        }

        /// <summary>
        /// Retrieves deleted HomelessProgramServiceDescriptor items.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization set to designate the beginning version of the change queries (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization set to designate the ending version of the change queries (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot-Identifier of the database snapshot for which data need to be fetched. Note: Snapshot querying is only supported in Suite3 ODS/API (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexHomelessProgramServiceDescriptorDelete&gt;</returns>
        public List<TrackedChangesRalvoBexHomelessProgramServiceDescriptorDelete> DeletesHomelessProgramServiceDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             ApiResponse<List<TrackedChangesRalvoBexHomelessProgramServiceDescriptorDelete>> localVarResponse = DeletesHomelessProgramServiceDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             // Only the data is returned, so the status code and headers, including Total-Count,
             // are lost. Use the WithHttpInfo variant to read them.
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves deleted HomelessProgramServiceDescriptor items.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization set to designate the beginning version of the change queries (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization set to designate the ending version of the change queries (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot-Identifier of the database snapshot for which data need to be fetched. Note: Snapshot querying is only supported in Suite3 ODS/API (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexHomelessProgramServiceDescriptorDelete&gt;</returns>
        public ApiResponse< List<TrackedChangesRalvoBexHomelessProgramServiceDescriptorDelete> > DeletesHomelessProgramServiceDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/homelessProgramServiceDescriptors/deletes";
            
            // path parameters
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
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
            var localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);
            // Each optional filter is sent only when it has a value. Omitting offset and limit
            // leaves paging to the server's defaults. For example, offset 50 with limit 25 asks
            // for items 51 to 75.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // minChangeVersion and maxChangeVersion bound the change-version window. Each is added
            // independently, so either end may be left open.
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot identifier goes in a header, not the query string. Add throws if
            // DefaultHeader already holds "Snapshot-Identifier".
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesHomelessProgramServiceDescriptors", localVarResponse);
                if (exception != null) throw exception;
            }

            // The body is deserialized as a list of delete records. An empty JSON array gives an
            // empty list; what a missing body gives depends on ApiClient.Deserialize.
            return new ApiResponse<List<TrackedChangesRalvoBexHomelessProgramServiceDescriptorDelete>>(localVarStatusCode, localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), (List<TrackedChangesRalvoBexHomelessProgramServiceDescriptorDelete>) Configuration.ApiClient.Deserialize(localVarResponse, typeof(List<TrackedChangesRalvoBexHomelessProgramServiceDescriptorDelete>)));
            
        }

        /// <summary>
        /// Retrieves deleted HomelessProgramServiceDescriptor items.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization set to designate the beginning version of the change queries (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization set to designate the ending version of the change queries (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot-Identifier of the database snapshot for which data need to be fetched. Note: Snapshot querying is only supported in Suite3 ODS/API (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexHomelessProgramServiceDescriptorDelete&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexHomelessProgramServiceDescriptorDelete>> DeletesHomelessProgramServiceDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             ApiResponse<List<TrackedChangesRalvoBexHomelessProgramServiceDescriptorDelete>> localVarResponse = await DeletesHomelessProgramServiceDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves deleted HomelessProgramServiceDescriptor items.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization set to designate the beginning version of the change queries (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization set to designate the ending version of the change queries (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot-Identifier of the database snapshot for which data need to be fetched. Note: Snapshot querying is only supported in Suite3 ODS/API (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexHomelessProgramServiceDescriptorDelete&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexHomelessProgramServiceDescriptorDelete>>> DeletesHomelessProgramServiceDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/homelessProgramServiceDescriptors/deletes";
            
            // path parameters
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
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
            var localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesHomelessProgramServiceDescriptors", localVarResponse);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexHomelessProgramServiceDescriptorDelete>>(localVarStatusCode, localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), (List<TrackedChangesRalvoBexHomelessProgramServiceDescriptorDelete>) Configuration.ApiClient.Deserialize(localVarResponse, typeof(List<TrackedChangesRalvoBexHomelessProgramServiceDescriptorDelete>)));
            
        }

        /// <summary>
        /// Retrieves HomelessProgramServiceDescriptor list items.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization set to designate the beginning version of the change queries. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization set to designate the ending version of the change queries. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="homelessProgramServiceDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot-Identifier of the database snapshot for which data need to be fetched. Note: Snapshot querying is only supported in Suite3 ODS/API (optional)</param>
        /// <returns>List&lt;RalvoBexHomelessProgramServiceDescriptor&gt;</returns>
        public List<RalvoBexHomelessProgramServiceDescriptor> GetHomelessProgramServiceDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? homelessProgramServiceDescriptorId = null, string snapshotIdentifier = null)
        {
             ApiResponse<List<RalvoBexHomelessProgramServiceDescriptor>> localVarResponse = GetHomelessProgramServiceDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, homelessProgramServiceDescriptorId, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves HomelessProgramServiceDescriptor list items.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization set to designate the beginning version of the change queries. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization set to designate the ending version of the change queries. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="homelessProgramServiceDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot-Identifier of the database snapshot for which data need to be fetched. Note: Snapshot querying is only supported in Suite3 ODS/API (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexHomelessProgramServiceDescriptor&gt;</returns>
        public ApiResponse< List<RalvoBexHomelessProgramServiceDescriptor> > GetHomelessProgramServiceDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? homelessProgramServiceDescriptorId = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/homelessProgramServiceDescriptors";
            
            // path parameters
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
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
            var localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The descriptor id filter is sent as a query parameter and narrows the list to a
            // single numeric descriptor id.
            if (homelessProgramServiceDescriptorId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "homelessProgramServiceDescriptorId", homelessProgramServiceDescriptorId)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetHomelessProgramServiceDescriptors", localVarResponse);
                if (exception != null) throw exception;
            }

            // The list is deserialized from the response body after the factory check, so a
            // response that the factory rejects is never parsed.
            return new ApiResponse<List<RalvoBexHomelessProgramServiceDescriptor>>(localVarStatusCode, localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), (List<RalvoBexHomelessProgramServiceDescriptor>) Configuration.ApiClient.Deserialize(localVarResponse, typeof(List<RalvoBexHomelessProgramServiceDescriptor>)));
            
        }

        /// <summary>
        /// Retrieves HomelessProgramServiceDescriptor list items.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization set to designate the beginning version of the change queries. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization set to designate the ending version of the change queries. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="homelessProgramServiceDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot-Identifier of the database snapshot for which data need to be fetched. Note: Snapshot querying is only supported in Suite3 ODS/API (optional)</param>
        /// <returns>Task of List&lt;RalvoBexHomelessProgramServiceDescriptor&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexHomelessProgramServiceDescriptor>> GetHomelessProgramServiceDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? homelessProgramServiceDescriptorId = null, string snapshotIdentifier = null)
        {
             ApiResponse<List<RalvoBexHomelessProgramServiceDescriptor>> localVarResponse = await GetHomelessProgramServiceDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, homelessProgramServiceDescriptorId, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves HomelessProgramServiceDescriptor list items.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization set to designate the beginning version of the change queries. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization set to designate the ending version of the change queries. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="homelessProgramServiceDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot-Identifier of the database snapshot for which data need to be fetched. Note: Snapshot querying is only supported in Suite3 ODS/API (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexHomelessProgramServiceDescriptor&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexHomelessProgramServiceDescriptor>>> GetHomelessProgramServiceDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? homelessProgramServiceDescriptorId = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/homelessProgramServiceDescriptors";
            
            // path parameters
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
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
            var localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (homelessProgramServiceDescriptorId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "homelessProgramServiceDescriptorId", homelessProgramServiceDescriptorId)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetHomelessProgramServiceDescriptors", localVarResponse);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<RalvoBexHomelessProgramServiceDescriptor>>(localVarStatusCode, localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), (List<RalvoBexHomelessProgramServiceDescriptor>) Configuration.ApiClient.Deserialize(localVarResponse, typeof(List<RalvoBexHomelessProgramServiceDescriptor>)));
            
        }

        /// <summary>
        /// Retrieves the RalvoBexHomelessProgramServiceDescriptor with the given identifier.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer when the data has not changed.  (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot-Identifier of the database snapshot for which data need to be fetched. Note: Snapshot querying is only supported in Suite3 ODS/API (optional)</param>
        /// <returns>RalvoBexHomelessProgramServiceDescriptor</returns>
        public RalvoBexHomelessProgramServiceDescriptor GetHomelessProgramServiceDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             ApiResponse<RalvoBexHomelessProgramServiceDescriptor> localVarResponse = GetHomelessProgramServiceDescriptorsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves the RalvoBexHomelessProgramServiceDescriptor with the given identifier.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer when the data has not changed.  (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot-Identifier of the database snapshot for which data need to be fetched. Note: Snapshot querying is only supported in Suite3 ODS/API (optional)</param>
        /// <returns>ApiResponse of RalvoBexHomelessProgramServiceDescriptor</returns>
        public ApiResponse< RalvoBexHomelessProgramServiceDescriptor > GetHomelessProgramServiceDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling HomelessProgramServiceDescriptorsApi->GetHomelessProgramServiceDescriptorsById");
            
            var path = "/ralvobex/homelessProgramServiceDescriptors/{id}";
            
            // path parameters
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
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
            var localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match lets the server answer "not modified" without a body. In that case the
            // deserialized data may be null, unless the factory throws for that status.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetHomelessProgramServiceDescriptorsById", localVarResponse);
                if (exception != null) throw exception;
            }

            // The result type is a single descriptor, not a list, because this path addresses one
            // resource.
            return new ApiResponse<RalvoBexHomelessProgramServiceDescriptor>(localVarStatusCode, localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), (RalvoBexHomelessProgramServiceDescriptor) Configuration.ApiClient.Deserialize(localVarResponse, typeof(RalvoBexHomelessProgramServiceDescriptor)));
            
        }

        /// <summary>
        /// Retrieves the RalvoBexHomelessProgramServiceDescriptor with the given identifier.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer when the data has not changed.  (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot-Identifier of the database snapshot for which data need to be fetched. Note: Snapshot querying is only supported in Suite3 ODS/API (optional)</param>
        /// <returns>Task of RalvoBexHomelessProgramServiceDescriptor</returns>
        public async System.Threading.Tasks.Task<RalvoBexHomelessProgramServiceDescriptor> GetHomelessProgramServiceDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             ApiResponse<RalvoBexHomelessProgramServiceDescriptor> localVarResponse = await GetHomelessProgramServiceDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves the RalvoBexHomelessProgramServiceDescriptor with the given identifier.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer when the data has not changed.  (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot-Identifier of the database snapshot for which data need to be fetched. Note: Snapshot querying is only supported in Suite3 ODS/API (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexHomelessProgramServiceDescriptor)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexHomelessProgramServiceDescriptor>> GetHomelessProgramServiceDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling HomelessProgramServiceDescriptorsApi->GetHomelessProgramServiceDescriptorsById");
            
            var path = "/ralvobex/homelessProgramServiceDescriptors/{id}";
            
            // path parameters
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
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
            var localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetHomelessProgramServiceDescriptorsById", localVarResponse);
                if (exception != null) throw exception;
            }

            return new ApiResponse<RalvoBexHomelessProgramServiceDescriptor>(localVarStatusCode, localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), (RalvoBexHomelessProgramServiceDescriptor) Configuration.ApiClient.Deserialize(localVarResponse, typeof(RalvoBexHomelessProgramServiceDescriptor)));
            
        }

        /// <summary>
        /// Retrieves changed key field values for all GET items.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization set to designate the beginning version of the change queries. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization set to designate the ending version of the change queries. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot-Identifier of the database snapshot for which data need to be fetched. Note: Snapshot querying is only supported in Suite3 ODS/API (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexHomelessProgramServiceDescriptorKeyChange&gt;</returns>
        public List<TrackedChangesRalvoBexHomelessProgramServiceDescriptorKeyChange> KeyChangesHomelessProgramServiceDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             ApiResponse<List<TrackedChangesRalvoBexHomelessProgramServiceDescriptorKeyChange>> localVarResponse = KeyChangesHomelessProgramServiceDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves changed key field values for all GET items.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization set to designate the beginning version of the change queries. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization set to designate the ending version of the change queries. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot-Identifier of the database snapshot for which data need to be fetched. Note: Snapshot querying is only supported in Suite3 ODS/API (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexHomelessProgramServiceDescriptorKeyChange&gt;</returns>
        public ApiResponse< List<TrackedChangesRalvoBexHomelessProgramServiceDescriptorKeyChange> > KeyChangesHomelessProgramServiceDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // The keyChanges path returns the old and new key values of changed items, not the
            // items themselves.
            var path = "/ralvobex/homelessProgramServiceDescriptors/keyChanges";
            
            // path parameters
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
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
            var localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesHomelessProgramServiceDescriptors", localVarResponse);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexHomelessProgramServiceDescriptorKeyChange>>(localVarStatusCode, localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), (List<TrackedChangesRalvoBexHomelessProgramServiceDescriptorKeyChange>) Configuration.ApiClient.Deserialize(localVarResponse, typeof(List<TrackedChangesRalvoBexHomelessProgramServiceDescriptorKeyChange>)));
            
        }

        /// <summary>
        /// Retrieves changed key field values for all GET items.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization set to designate the beginning version of the change queries. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization set to designate the ending version of the change queries. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot-Identifier of the database snapshot for which data need to be fetched. Note: Snapshot querying is only supported in Suite3 ODS/API (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexHomelessProgramServiceDescriptorKeyChange&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexHomelessProgramServiceDescriptorKeyChange>> KeyChangesHomelessProgramServiceDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             ApiResponse<List<TrackedChangesRalvoBexHomelessProgramServiceDescriptorKeyChange>> localVarResponse = await KeyChangesHomelessProgramServiceDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves changed key field values for all GET items.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization set to designate the beginning version of the change queries. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization set to designate the ending version of the change queries. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot-Identifier of the database snapshot for which data need to be fetched. Note: Snapshot querying is only supported in Suite3 ODS/API (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexHomelessProgramServiceDescriptorKeyChange&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexHomelessProgramServiceDescriptorKeyChange>>> KeyChangesHomelessProgramServiceDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/homelessProgramServiceDescriptors/keyChanges";
            
            // path parameters
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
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
            var localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesHomelessProgramServiceDescriptors", localVarResponse);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexHomelessProgramServiceDescriptorKeyChange>>(localVarStatusCode, localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), (List<TrackedChangesRalvoBexHomelessProgramServiceDescriptorKeyChange>) Configuration.ApiClient.Deserialize(localVarResponse, typeof(List<TrackedChangesRalvoBexHomelessProgramServiceDescriptorKeyChange>)));
            
        }

        /// <summary>
        /// Adds a new HomelessProgramServiceDescriptor to the list.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="homelessProgramServiceDescriptor"></param>
        /// <returns></returns>
        public void PostHomelessProgramServiceDescriptor (RalvoBexHomelessProgramServiceDescriptor homelessProgramServiceDescriptor)
        {
             PostHomelessProgramServiceDescriptorWithHttpInfo(homelessProgramServiceDescriptor);
        }

        /// <summary>
        /// Adds a new HomelessProgramServiceDescriptor to the list.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="homelessProgramServiceDescriptor"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PostHomelessProgramServiceDescriptorWithHttpInfo (RalvoBexHomelessProgramServiceDescriptor homelessProgramServiceDescriptor)
        {
            // verify the required parameter 'homelessProgramServiceDescriptor' is set
            if (homelessProgramServiceDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'homelessProgramServiceDescriptor' when calling HomelessProgramServiceDescriptorsApi->PostHomelessProgramServiceDescriptor");
            
            var path = "/ralvobex/homelessProgramServiceDescriptors";
            
            // path parameters
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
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
            var localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);
            // The descriptor is never a byte array, so it is always serialized as JSON through the
            // API client.
            if (homelessProgramServiceDescriptor != null && homelessProgramServiceDescriptor.GetType() != typeof(byte[]))
                postBody = Configuration.ApiClient.Serialize(homelessProgramServiceDescriptor); // http body (model) parameter
            else
                postBody = homelessProgramServiceDescriptor; // byte array
            
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)Configuration.ApiClient.CallApi(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostHomelessProgramServiceDescriptor", localVarResponse);
                if (exception != null) throw exception;
            }

            // A create returns no body data. Any location or ETag of the new resource is available
            // only from the returned headers.
            return new ApiResponse<Object>(localVarStatusCode, localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
            
        }

        /// <summary>
        /// Adds a new HomelessProgramServiceDescriptor to the list.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="homelessProgramServiceDescriptor"></param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostHomelessProgramServiceDescriptorAsync (RalvoBexHomelessProgramServiceDescriptor homelessProgramServiceDescriptor)
        {
             await PostHomelessProgramServiceDescriptorAsyncWithHttpInfo(homelessProgramServiceDescriptor);

        }

        /// <summary>
        /// Adds a new HomelessProgramServiceDescriptor to the list.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="homelessProgramServiceDescriptor"></param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostHomelessProgramServiceDescriptorAsyncWithHttpInfo (RalvoBexHomelessProgramServiceDescriptor homelessProgramServiceDescriptor)
        {
            // verify the required parameter 'homelessProgramServiceDescriptor' is set
            if (homelessProgramServiceDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'homelessProgramServiceDescriptor' when calling HomelessProgramServiceDescriptorsApi->PostHomelessProgramServiceDescriptor");
            
            var path = "/ralvobex/homelessProgramServiceDescriptors";
            
            // path parameters
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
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
            var localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);
            // As in the sync create, the descriptor is always serialized as JSON.
            if (homelessProgramServiceDescriptor != null && homelessProgramServiceDescriptor.GetType() != typeof(byte[]))
                postBody = Configuration.ApiClient.Serialize(homelessProgramServiceDescriptor); // http body (model) parameter
            else
                postBody = homelessProgramServiceDescriptor; // byte array
            
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostHomelessProgramServiceDescriptor", localVarResponse);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(localVarStatusCode, localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
            
        }

        /// <summary>
        /// Updates/creates a HomelessProgramServiceDescriptor resource.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="homelessProgramServiceDescriptor"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed. (optional)</param>
        /// <returns></returns>
        public void PutHomelessProgramServiceDescriptor (string id, RalvoBexHomelessProgramServiceDescriptor homelessProgramServiceDescriptor, string ifMatch = null)
        {
             PutHomelessProgramServiceDescriptorWithHttpInfo(id, homelessProgramServiceDescriptor, ifMatch);
        }

        /// <summary>
        /// Updates/creates a HomelessProgramServiceDescriptor resource.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="homelessProgramServiceDescriptor"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PutHomelessProgramServiceDescriptorWithHttpInfo (string id, RalvoBexHomelessProgramServiceDescriptor homelessProgramServiceDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling HomelessProgramServiceDescriptorsApi->PutHomelessProgramServiceDescriptor");
            // verify the required parameter 'homelessProgramServiceDescriptor' is set
            if (homelessProgramServiceDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'homelessProgramServiceDescriptor' when calling HomelessProgramServiceDescriptorsApi->PutHomelessProgramServiceDescriptor");
            
            var path = "/ralvobex/homelessProgramServiceDescriptors/{id}";
            
            // path parameters
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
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
            var localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);
            // The id in the path selects the resource to replace. The body is serialized
            // separately and is not checked against that id here.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match makes the update conditional on the resource still having this ETag.
            // Without it, the last writer wins.
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            if (homelessProgramServiceDescriptor != null && homelessProgramServiceDescriptor.GetType() != typeof(byte[]))
                postBody = Configuration.ApiClient.Serialize(homelessProgramServiceDescriptor); // http body (model) parameter
            else
                postBody = homelessProgramServiceDescriptor; // byte array
            
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)Configuration.ApiClient.CallApi(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutHomelessProgramServiceDescriptor", localVarResponse);
                if (exception != null) throw exception;
            }

            // As with create, only the status and headers come back, with null data.
            return new ApiResponse<Object>(localVarStatusCode, localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
            
        }

        /// <summary>
        /// Updates/creates a HomelessProgramServiceDescriptor resource.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="homelessProgramServiceDescriptor"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutHomelessProgramServiceDescriptorAsync (string id, RalvoBexHomelessProgramServiceDescriptor homelessProgramServiceDescriptor, string ifMatch = null)
        {
             await PutHomelessProgramServiceDescriptorAsyncWithHttpInfo(id, homelessProgramServiceDescriptor, ifMatch);

        }

        /// <summary>
        /// Updates/creates a HomelessProgramServiceDescriptor resource.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="homelessProgramServiceDescriptor"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutHomelessProgramServiceDescriptorAsyncWithHttpInfo (string id, RalvoBexHomelessProgramServiceDescriptor homelessProgramServiceDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling HomelessProgramServiceDescriptorsApi->PutHomelessProgramServiceDescriptor");
            // verify the required parameter 'homelessProgramServiceDescriptor' is set
            if (homelessProgramServiceDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'homelessProgramServiceDescriptor' when calling HomelessProgramServiceDescriptorsApi->PutHomelessProgramServiceDescriptor");
            
            var path = "/ralvobex/homelessProgramServiceDescriptors/{id}";
            
            // path parameters
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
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
            var localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // As in the sync update, the body is always serialized JSON, and the path id comes
            // from the separate id argument.
            if (homelessProgramServiceDescriptor != null && homelessProgramServiceDescriptor.GetType() != typeof(byte[]))
                postBody = Configuration.ApiClient.Serialize(homelessProgramServiceDescriptor); // http body (model) parameter
            else
                postBody = homelessProgramServiceDescriptor; // byte array
            
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutHomelessProgramServiceDescriptor", localVarResponse);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(localVarStatusCode, localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
            
        }

    }
}
