using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

using RestSharp;
using RalvoBex.MN.Sdk.Client;

using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Each instance sends every request through Configuration.ApiClient. Per-call headers start as
    /// a copy of Configuration.DefaultHeader, so adding headers for one call never changes the
    /// configuration.
    /// </summary>
    public class CohortYearTypeDescriptorsApi : ICohortYearTypeDescriptorsApi, IApiAccessor
    {
        /// <summary>
        /// The starting factory returns null for every response, so no call throws on an error
        /// status until a constructor or caller replaces it.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        
        /// <summary>
        /// Builds a new Configuration of its own, so changes made through this instance do not
        /// reach Configuration.Default.
        /// </summary>
        public CohortYearTypeDescriptorsApi(String basePath)
        {
            // The new Configuration gets only the base path. Any access token or default headers
            // must be set on it afterwards.
            Configuration = new Configuration { BasePath = basePath };
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Without an argument, this instance shares Configuration.Default. Token, header or client
        /// changes made through it then affect every other user of that shared object.
        /// </summary>
        public CohortYearTypeDescriptorsApi(Configuration configuration = null)
        {
            if (configuration != null)
                Configuration = configuration;
            else
                Configuration = MN.Sdk.Client.Configuration.Default;


            // Both constructors replace the null-returning starting factory with the
            // configuration's default factory.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }


        public String GetBasePath()
        {
            // Reads the URL from the RestSharp client, not from Configuration.BasePath, so it
            // shows the address requests actually go to.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        [Obsolete("SetBasePath is deprecated, please do 'Configuration.ApiClient = new ApiClient(\"http://new-path\")' instead.")]
        public void SetBasePath(String basePath)
        {
            // do nothing
        }

        public Configuration Configuration { get; set; }


        /// <summary>
        /// Every call reads this property after the HTTP response arrives. A multicast delegate
        /// therefore fails only at that point, after the request has already been sent.
        /// </summary>
        public ExceptionFactory ExceptionFactory
        {
            get
            {
                // Only one factory may decide the exception, because invoking a multicast delegate
                // would keep only the last delegate's result.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }

        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // Wraps the live dictionary in a read-only view rather than copying it, so later
            // AddDefaultHeader calls show through the returned view.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        [Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            Configuration.AddDefaultHeader(key, value);
        }

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">  (optional)</param>
        public void DeleteCohortYearTypeDescriptorById (string id, string ifMatch = null)
        {
             // Discards the status code and headers. Errors surface only through the exception
             // factory.
             DeleteCohortYearTypeDescriptorByIdWithHttpInfo(id, ifMatch);
        }

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">  (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> DeleteCohortYearTypeDescriptorByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CohortYearTypeDescriptorsApi->DeleteCohortYearTypeDescriptorById");

            var path = "/ralvobex/cohortYearTypeDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This is a copy of the default headers. The Add calls below throw an
            // ArgumentException if the defaults already hold the same name, such as Accept or
            // If-Match.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;


            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // A null result leaves Accept unset rather than sending an empty value.
            String acceptHeader = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (acceptHeader != null)
                headerParams.Add("Accept", acceptHeader);

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);


            // authentication (oauth2) required
            // oauth required
            
            // path parameters
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            
            // header parameters
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // Uses the indexer rather than Add, so a token replaces any Authorization entry in the
            // default headers instead of throwing. An empty or null token sends no Authorization
            // header.
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path, 
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Converts the HttpStatusCode enum to its number, for example NotFound gives 404.
            int statusCode = (int) response.StatusCode;

            // The factory runs after every response, whatever the status. If it returns null, the
            // call returns normally even for error statuses.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteCohortYearTypeDescriptorById", response);
                if (exception != null) throw exception;
            }

            // ToDictionary throws if the response repeats a header name. Delete returns no body,
            // so Data is always null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">  (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteCohortYearTypeDescriptorByIdAsync (string id, string ifMatch = null)
        {
             // Awaits the call and drops the status and headers, in the same way as the blocking
             // version.
             await DeleteCohortYearTypeDescriptorByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">  (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteCohortYearTypeDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CohortYearTypeDescriptorsApi->DeleteCohortYearTypeDescriptorById");

            var path = "/ralvobex/cohortYearTypeDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;


            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String acceptHeader = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (acceptHeader != null)
                headerParams.Add("Accept", acceptHeader);

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);


            // authentication (oauth2) required
            // oauth required
            
            // path parameters
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            
            // header parameters
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // Overwrites any default Authorization entry. An empty token leaves the defaults as
            // they are.
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path, 
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            // The same rule as the blocking delete applies: a null result from the factory lets
            // any status through.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteCohortYearTypeDescriptorById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions, and only descriptors with change versions equal to or greater than the specified minChangeVersion will be included. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions, and only descriptors with change versions equal to or less than the specified maxChangeVersion will be included. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier that was acknowledged during the Change Query process. This parameter causes the service to return items whose delete operations were performed no later than the point in time that Snapshot-Identifier represents.  Note that this does not guarantee full snapshot isolation in the sense that changes that took place (and were deleted) prior to the snapshot identifier but have not yet been garbage collected will not be returned.  Since delete operations are considered extremely rare,  RalvoBex doesn&#39;t expect this behavior to show up in real scenarios. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexCohortYearTypeDescriptorDelete&gt;</returns>
        public List<TrackedChangesRalvoBexCohortYearTypeDescriptorDelete> DeletesCohortYearTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Returns only the deserialized body. A caller that needs the Total-Count header must
             // use the WithHttpInfo variant.
             ApiResponse<List<TrackedChangesRalvoBexCohortYearTypeDescriptorDelete>> localVarResponse = DeletesCohortYearTypeDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions, and only descriptors with change versions equal to or greater than the specified minChangeVersion will be included. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions, and only descriptors with change versions equal to or less than the specified maxChangeVersion will be included. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier that was acknowledged during the Change Query process. This parameter causes the service to return items whose delete operations were performed no later than the point in time that Snapshot-Identifier represents.  Note that this does not guarantee full snapshot isolation in the sense that changes that took place (and were deleted) prior to the snapshot identifier but have not yet been garbage collected will not be returned.  Since delete operations are considered extremely rare,  RalvoBex doesn&#39;t expect this behavior to show up in real scenarios. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexCohortYearTypeDescriptorDelete&gt;</returns>
        public ApiResponse< List<TrackedChangesRalvoBexCohortYearTypeDescriptorDelete> > DeletesCohortYearTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/cohortYearTypeDescriptors/deletes";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Snapshot-Identifier is added with Add below, so a default header with that name
            // makes this call throw.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;


            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String acceptHeader = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (acceptHeader != null)
                headerParams.Add("Accept", acceptHeader);

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);


            // authentication (oauth2) required
            // oauth required
            
            // query params
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            
            // header parameters
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // Replaces any default Authorization entry when a token is set.
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            // A null factory result returns the response whatever its status.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesCohortYearTypeDescriptors", response);
                if (exception != null) throw exception;
            }

            // When totalCount is true, the Total-Count header is available only through the
            // returned header dictionary. The cast fails if Deserialize returns some other type.
            return new ApiResponse<List<TrackedChangesRalvoBexCohortYearTypeDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexCohortYearTypeDescriptorDelete>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexCohortYearTypeDescriptorDelete>)));
            
        }

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions, and only descriptors with change versions equal to or greater than the specified minChangeVersion will be included. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions, and only descriptors with change versions equal to or less than the specified maxChangeVersion will be included. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier that was acknowledged during the Change Query process. This parameter causes the service to return items whose delete operations were performed no later than the point in time that Snapshot-Identifier represents.  Note that this does not guarantee full snapshot isolation in the sense that changes that took place (and were deleted) prior to the snapshot identifier but have not yet been garbage collected will not be returned.  Since delete operations are considered extremely rare,  RalvoBex doesn&#39;t expect this behavior to show up in real scenarios. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexCohortYearTypeDescriptorDelete&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCohortYearTypeDescriptorDelete>> DeletesCohortYearTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             ApiResponse<List<TrackedChangesRalvoBexCohortYearTypeDescriptorDelete>> localVarResponse = await DeletesCohortYearTypeDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             // The status code and headers, including Total-Count, are dropped here.
             return localVarResponse.Data;

        }

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions, and only descriptors with change versions equal to or greater than the specified minChangeVersion will be included. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions, and only descriptors with change versions equal to or less than the specified maxChangeVersion will be included. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier that was acknowledged during the Change Query process. This parameter causes the service to return items whose delete operations were performed no later than the point in time that Snapshot-Identifier represents.  Note that this does not guarantee full snapshot isolation in the sense that changes that took place (and were deleted) prior to the snapshot identifier but have not yet been garbage collected will not be returned.  Since delete operations are considered extremely rare,  RalvoBex doesn&#39;t expect this behavior to show up in real scenarios. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexCohortYearTypeDescriptorDelete&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCohortYearTypeDescriptorDelete>>> DeletesCohortYearTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/cohortYearTypeDescriptors/deletes";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;


            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String acceptHeader = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (acceptHeader != null)
                headerParams.Add("Accept", acceptHeader);

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);


            // authentication (oauth2) required
            // oauth required
            
            // query params
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            
            // header parameters
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesCohortYearTypeDescriptors", response);
                if (exception != null) throw exception;
            }

            // Deserialize must return this list type or the cast throws.
            return new ApiResponse<List<TrackedChangesRalvoBexCohortYearTypeDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexCohortYearTypeDescriptorDelete>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexCohortYearTypeDescriptorDelete>)));
            
        }

        
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions, and only descriptors with change versions equal to or greater than the specified minChangeVersion will be included. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions, and only descriptors with change versions equal to or less than the specified maxChangeVersion will be included. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="cohortYearTypeDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier that was acknowledged during the Change Query process. This parameter causes the service to return items whose delete operations were performed no later than the point in time that Snapshot-Identifier represents.  Note that this does not guarantee full snapshot isolation in the sense that changes that took place (and were deleted) prior to the snapshot identifier but have not yet been garbage collected will not be returned.  Since delete operations are considered extremely rare,  RalvoBex doesn&#39;t expect this behavior to show up in real scenarios. (optional)</param>
        /// <returns>List&lt;RalvoBexCohortYearTypeDescriptor&gt;</returns>
        public List<RalvoBexCohortYearTypeDescriptor> GetCohortYearTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? cohortYearTypeDescriptorId = null, string snapshotIdentifier = null)
        {
             // Returns only the body list. Paging totals need the WithHttpInfo variant.
             ApiResponse<List<RalvoBexCohortYearTypeDescriptor>> localVarResponse = GetCohortYearTypeDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, cohortYearTypeDescriptorId, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions, and only descriptors with change versions equal to or greater than the specified minChangeVersion will be included. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions, and only descriptors with change versions equal to or less than the specified maxChangeVersion will be included. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="cohortYearTypeDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier that was acknowledged during the Change Query process. This parameter causes the service to return items whose delete operations were performed no later than the point in time that Snapshot-Identifier represents.  Note that this does not guarantee full snapshot isolation in the sense that changes that took place (and were deleted) prior to the snapshot identifier but have not yet been garbage collected will not be returned.  Since delete operations are considered extremely rare,  RalvoBex doesn&#39;t expect this behavior to show up in real scenarios. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexCohortYearTypeDescriptor&gt;</returns>
        public ApiResponse< List<RalvoBexCohortYearTypeDescriptor> > GetCohortYearTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? cohortYearTypeDescriptorId = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/cohortYearTypeDescriptors";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;


            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String acceptHeader = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (acceptHeader != null)
                headerParams.Add("Accept", acceptHeader);

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);


            // authentication (oauth2) required
            // oauth required
            
            // query params
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The descriptor id filter is sent only when a value is given.
            if (cohortYearTypeDescriptorId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "cohortYearTypeDescriptorId", cohortYearTypeDescriptorId)); // query parameter
            
            // header parameters
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // A token replaces any default Authorization value.
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            // The factory is consulted after the response arrives. A null result means the list is
            // deserialized even for an error status.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetCohortYearTypeDescriptors", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<RalvoBexCohortYearTypeDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexCohortYearTypeDescriptor>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexCohortYearTypeDescriptor>)));
            
        }

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions, and only descriptors with change versions equal to or greater than the specified minChangeVersion will be included. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions, and only descriptors with change versions equal to or less than the specified maxChangeVersion will be included. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="cohortYearTypeDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier that was acknowledged during the Change Query process. This parameter causes the service to return items whose delete operations were performed no later than the point in time that Snapshot-Identifier represents.  Note that this does not guarantee full snapshot isolation in the sense that changes that took place (and were deleted) prior to the snapshot identifier but have not yet been garbage collected will not be returned.  Since delete operations are considered extremely rare,  RalvoBex doesn&#39;t expect this behavior to show up in real scenarios. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexCohortYearTypeDescriptor&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexCohortYearTypeDescriptor>> GetCohortYearTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? cohortYearTypeDescriptorId = null, string snapshotIdentifier = null)
        {
             ApiResponse<List<RalvoBexCohortYearTypeDescriptor>> localVarResponse = await GetCohortYearTypeDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, cohortYearTypeDescriptorId, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions, and only descriptors with change versions equal to or greater than the specified minChangeVersion will be included. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions, and only descriptors with change versions equal to or less than the specified maxChangeVersion will be included. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="cohortYearTypeDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier that was acknowledged during the Change Query process. This parameter causes the service to return items whose delete operations were performed no later than the point in time that Snapshot-Identifier represents.  Note that this does not guarantee full snapshot isolation in the sense that changes that took place (and were deleted) prior to the snapshot identifier but have not yet been garbage collected will not be returned.  Since delete operations are considered extremely rare,  RalvoBex doesn&#39;t expect this behavior to show up in real scenarios. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexCohortYearTypeDescriptor&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexCohortYearTypeDescriptor>>> GetCohortYearTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? cohortYearTypeDescriptorId = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/cohortYearTypeDescriptors";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;


            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String acceptHeader = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (acceptHeader != null)
                headerParams.Add("Accept", acceptHeader);

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);


            // authentication (oauth2) required
            // oauth required
            
            // query params
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // A null id filter leaves the list unfiltered by id.
            if (cohortYearTypeDescriptorId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "cohortYearTypeDescriptorId", cohortYearTypeDescriptorId)); // query parameter
            
            // header parameters
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetCohortYearTypeDescriptors", response);
                if (exception != null) throw exception;
            }

            // A duplicate response header name makes ToDictionary throw before anything is
            // deserialized.
            return new ApiResponse<List<RalvoBexCohortYearTypeDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexCohortYearTypeDescriptor>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexCohortYearTypeDescriptor>)));
            
        }

        
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch">  (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier that was acknowledged during the Change Query process. This parameter causes the service to return the requested item only if its latest persisted update operation was performed no later than the point in time that Snapshot-Identifier represents. This does not guarantee snapshot isolation, as there is always a chance that the requested item has been deleted, yet  not garbage collected, in which case the requested item will be returned eventhough it no longer exists in the data store. RalvoBex provides that all deletes are performed as soft-deletes. Therefore, objects that remain within the data store are rare. (optional)</param>
        /// <returns>RalvoBexCohortYearTypeDescriptor</returns>
        public RalvoBexCohortYearTypeDescriptor GetCohortYearTypeDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // When ifNoneMatch matches the current version, the service may answer without a
             // body. This wrapper then returns whatever Deserialize makes of the empty content.
             ApiResponse<RalvoBexCohortYearTypeDescriptor> localVarResponse = GetCohortYearTypeDescriptorsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch">  (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier that was acknowledged during the Change Query process. This parameter causes the service to return the requested item only if its latest persisted update operation was performed no later than the point in time that Snapshot-Identifier represents. This does not guarantee snapshot isolation, as there is always a chance that the requested item has been deleted, yet  not garbage collected, in which case the requested item will be returned eventhough it no longer exists in the data store. RalvoBex provides that all deletes are performed as soft-deletes. Therefore, objects that remain within the data store are rare. (optional)</param>
        /// <returns>ApiResponse of RalvoBexCohortYearTypeDescriptor</returns>
        public ApiResponse< RalvoBexCohortYearTypeDescriptor > GetCohortYearTypeDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CohortYearTypeDescriptorsApi->GetCohortYearTypeDescriptorsById");

            var path = "/ralvobex/cohortYearTypeDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;


            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String acceptHeader = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (acceptHeader != null)
                headerParams.Add("Accept", acceptHeader);

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);


            // authentication (oauth2) required
            // oauth required
            
            // path parameters
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            
            // header parameters
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // Assigned with the indexer, so it overrides any default Authorization value.
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            // A null factory result lets 304 and error statuses reach the deserializer.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetCohortYearTypeDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // The headers include the version tag that a later If-Match on put or delete can send
            // back.
            return new ApiResponse<RalvoBexCohortYearTypeDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexCohortYearTypeDescriptor) Configuration.ApiClient.Deserialize(response, typeof(RalvoBexCohortYearTypeDescriptor)));
            
        }

        
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch">  (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier that was acknowledged during the Change Query process. This parameter causes the service to return the requested item only if its latest persisted update operation was performed no later than the point in time that Snapshot-Identifier represents. This does not guarantee snapshot isolation, as there is always a chance that the requested item has been deleted, yet  not garbage collected, in which case the requested item will be returned eventhough it no longer exists in the data store. RalvoBex provides that all deletes are performed as soft-deletes. Therefore, objects that remain within the data store are rare. (optional)</param>
        /// <returns>Task of RalvoBexCohortYearTypeDescriptor</returns>
        public async System.Threading.Tasks.Task<RalvoBexCohortYearTypeDescriptor> GetCohortYearTypeDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             ApiResponse<RalvoBexCohortYearTypeDescriptor> localVarResponse = await GetCohortYearTypeDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             // Status and headers, including the version tag, are dropped here.
             return localVarResponse.Data;

        }

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch">  (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier that was acknowledged during the Change Query process. This parameter causes the service to return the requested item only if its latest persisted update operation was performed no later than the point in time that Snapshot-Identifier represents. This does not guarantee snapshot isolation, as there is always a chance that the requested item has been deleted, yet  not garbage collected, in which case the requested item will be returned eventhough it no longer exists in the data store. RalvoBex provides that all deletes are performed as soft-deletes. Therefore, objects that remain within the data store are rare. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexCohortYearTypeDescriptor)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexCohortYearTypeDescriptor>> GetCohortYearTypeDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CohortYearTypeDescriptorsApi->GetCohortYearTypeDescriptorsById");

            var path = "/ralvobex/cohortYearTypeDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;


            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String acceptHeader = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (acceptHeader != null)
                headerParams.Add("Accept", acceptHeader);

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);


            // authentication (oauth2) required
            // oauth required
            
            // path parameters
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            
            // header parameters
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Only non-null values are sent, and each is added with Add, which throws on a name
            // already present in the defaults.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetCohortYearTypeDescriptorsById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<RalvoBexCohortYearTypeDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexCohortYearTypeDescriptor) Configuration.ApiClient.Deserialize(response, typeof(RalvoBexCohortYearTypeDescriptor)));
            
        }

        
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions, and only descriptors with change versions equal to or greater than the specified minChangeVersion will be included. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions, and only descriptors with change versions equal to or less than the specified maxChangeVersion will be included. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier that was acknowledged during the Change Query process. This parameter causes the service to return items whose key value (i.e. natural key) changes were performed no later than the point in time that Snapshot-Identifier represents.  Note that this does not guarantee full snapshot isolation in the sense that changes that took place (and were deleted) prior to the snapshot identifier but have not yet been garbage collected will not be returned.  Since delete operations are considered extremely rare,  RalvoBex doesn&#39;t expect this behavior to show up in real scenarios. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexCohortYearTypeDescriptorKeyChange&gt;</returns>
        public List<TrackedChangesRalvoBexCohortYearTypeDescriptorKeyChange> KeyChangesCohortYearTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Returns only the body list of key changes.
             ApiResponse<List<TrackedChangesRalvoBexCohortYearTypeDescriptorKeyChange>> localVarResponse = KeyChangesCohortYearTypeDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions, and only descriptors with change versions equal to or greater than the specified minChangeVersion will be included. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions, and only descriptors with change versions equal to or less than the specified maxChangeVersion will be included. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier that was acknowledged during the Change Query process. This parameter causes the service to return items whose key value (i.e. natural key) changes were performed no later than the point in time that Snapshot-Identifier represents.  Note that this does not guarantee full snapshot isolation in the sense that changes that took place (and were deleted) prior to the snapshot identifier but have not yet been garbage collected will not be returned.  Since delete operations are considered extremely rare,  RalvoBex doesn&#39;t expect this behavior to show up in real scenarios. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexCohortYearTypeDescriptorKeyChange&gt;</returns>
        public ApiResponse< List<TrackedChangesRalvoBexCohortYearTypeDescriptorKeyChange> > KeyChangesCohortYearTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/cohortYearTypeDescriptors/keyChanges";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;


            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String acceptHeader = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (acceptHeader != null)
                headerParams.Add("Accept", acceptHeader);

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);


            // authentication (oauth2) required
            // oauth required
            
            // query params
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            // minChangeVersion and maxChangeVersion are both inclusive bounds, so paging by
            // version ranges should not overlap at the edges.
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            
            // header parameters
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The same factory name is used by the blocking and async variants, so a custom
                // factory cannot tell them apart.
                Exception exception = ExceptionFactory("KeyChangesCohortYearTypeDescriptors", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexCohortYearTypeDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexCohortYearTypeDescriptorKeyChange>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexCohortYearTypeDescriptorKeyChange>)));
            
        }

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions, and only descriptors with change versions equal to or greater than the specified minChangeVersion will be included. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions, and only descriptors with change versions equal to or less than the specified maxChangeVersion will be included. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier that was acknowledged during the Change Query process. This parameter causes the service to return items whose key value (i.e. natural key) changes were performed no later than the point in time that Snapshot-Identifier represents.  Note that this does not guarantee full snapshot isolation in the sense that changes that took place (and were deleted) prior to the snapshot identifier but have not yet been garbage collected will not be returned.  Since delete operations are considered extremely rare,  RalvoBex doesn&#39;t expect this behavior to show up in real scenarios. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexCohortYearTypeDescriptorKeyChange&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCohortYearTypeDescriptorKeyChange>> KeyChangesCohortYearTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             ApiResponse<List<TrackedChangesRalvoBexCohortYearTypeDescriptorKeyChange>> localVarResponse = await KeyChangesCohortYearTypeDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             // Drops the status and headers.
             return localVarResponse.Data;

        }

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions, and only descriptors with change versions equal to or greater than the specified minChangeVersion will be included. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions, and only descriptors with change versions equal to or less than the specified maxChangeVersion will be included. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot-Identifier that was acknowledged during the Change Query process. This parameter causes the service to return items whose key value (i.e. natural key) changes were performed no later than the point in time that Snapshot-Identifier represents.  Note that this does not guarantee full snapshot isolation in the sense that changes that took place (and were deleted) prior to the snapshot identifier but have not yet been garbage collected will not be returned.  Since delete operations are considered extremely rare,  RalvoBex doesn&#39;t expect this behavior to show up in real scenarios. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexCohortYearTypeDescriptorKeyChange&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCohortYearTypeDescriptorKeyChange>>> KeyChangesCohortYearTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/cohortYearTypeDescriptors/keyChanges";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;


            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String acceptHeader = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (acceptHeader != null)
                headerParams.Add("Accept", acceptHeader);

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);


            // authentication (oauth2) required
            // oauth required
            
            // query params
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            // The version bounds are passed unchecked. A minimum above the maximum is left for the
            // service to handle.
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            
            // header parameters
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesCohortYearTypeDescriptors", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexCohortYearTypeDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexCohortYearTypeDescriptorKeyChange>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexCohortYearTypeDescriptorKeyChange>)));
            
        }

        
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void PostCohortYearTypeDescriptor (RalvoBexCohortYearTypeDescriptor cohortYearTypeDescriptor)
        {
             // The body is required, and a null argument throws an ApiException with code 400
             // before any request is made.
             PostCohortYearTypeDescriptorWithHttpInfo(cohortYearTypeDescriptor);
        }

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PostCohortYearTypeDescriptorWithHttpInfo (RalvoBexCohortYearTypeDescriptor cohortYearTypeDescriptor)
        {
            // verify the required parameter 'cohortYearTypeDescriptor' is set
            if (cohortYearTypeDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'cohortYearTypeDescriptor' when calling CohortYearTypeDescriptorsApi->PostCohortYearTypeDescriptor");

            var path = "/ralvobex/cohortYearTypeDescriptors";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;


            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String acceptHeader = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (acceptHeader != null)
                headerParams.Add("Accept", acceptHeader);

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);


            // authentication (oauth2) required
            // oauth required
            
            if (cohortYearTypeDescriptor != null && cohortYearTypeDescriptor.GetType() != typeof(byte[]))
            {
                // The model is serialized here, so the JSON shape depends on ApiClient.Serialize.
                postBody = Configuration.ApiClient.Serialize(cohortYearTypeDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = cohortYearTypeDescriptor; // byte array
            }

            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path, 
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            // A null factory result returns normally even if the service rejected the post.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostCohortYearTypeDescriptor", response);
                if (exception != null) throw exception;
            }

            // A post returns no body. Any location or version headers are available only in this
            // dictionary.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostCohortYearTypeDescriptorAsync (RalvoBexCohortYearTypeDescriptor cohortYearTypeDescriptor)
        {
             // Awaits the post and drops its headers.
             await PostCohortYearTypeDescriptorAsyncWithHttpInfo(cohortYearTypeDescriptor);
        }

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostCohortYearTypeDescriptorAsyncWithHttpInfo (RalvoBexCohortYearTypeDescriptor cohortYearTypeDescriptor)
        {
            // verify the required parameter 'cohortYearTypeDescriptor' is set
            if (cohortYearTypeDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'cohortYearTypeDescriptor' when calling CohortYearTypeDescriptorsApi->PostCohortYearTypeDescriptor");

            var path = "/ralvobex/cohortYearTypeDescriptors";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;


            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String acceptHeader = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (acceptHeader != null)
                headerParams.Add("Accept", acceptHeader);

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);


            // authentication (oauth2) required
            // oauth required
            
            if (cohortYearTypeDescriptor != null && cohortYearTypeDescriptor.GetType() != typeof(byte[]))
            {
                postBody = Configuration.ApiClient.Serialize(cohortYearTypeDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = cohortYearTypeDescriptor; // byte array
            }

            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path, 
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The same factory name is used as in the blocking post.
                Exception exception = ExceptionFactory("PostCohortYearTypeDescriptor", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">  (optional)</param>
        public void PutCohortYearTypeDescriptor (string id, RalvoBexCohortYearTypeDescriptor cohortYearTypeDescriptor, string ifMatch = null)
        {
             // Both id and the body are required. If either is null, an ApiException with code 400
             // is thrown before any request.
             PutCohortYearTypeDescriptorWithHttpInfo(id, cohortYearTypeDescriptor, ifMatch);
        }

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">  (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PutCohortYearTypeDescriptorWithHttpInfo (string id, RalvoBexCohortYearTypeDescriptor cohortYearTypeDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CohortYearTypeDescriptorsApi->PutCohortYearTypeDescriptor");
            
            // verify the required parameter 'cohortYearTypeDescriptor' is set
            if (cohortYearTypeDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'cohortYearTypeDescriptor' when calling CohortYearTypeDescriptorsApi->PutCohortYearTypeDescriptor");

            var path = "/ralvobex/cohortYearTypeDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;


            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String acceptHeader = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (acceptHeader != null)
                headerParams.Add("Accept", acceptHeader);

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);


            // authentication (oauth2) required
            // oauth required
            
            // path parameters
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            
            // header parameters
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The body is serialized after the headers are built. Reordering these steps does not
            // change the request.
            if (cohortYearTypeDescriptor != null && cohortYearTypeDescriptor.GetType() != typeof(byte[]))
            {
                postBody = Configuration.ApiClient.Serialize(cohortYearTypeDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = cohortYearTypeDescriptor; // byte array
            }

            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path, 
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            // When If-Match is sent and the version does not match, the outcome depends entirely
            // on the factory, because a null result returns normally.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutCohortYearTypeDescriptor", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">  (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutCohortYearTypeDescriptorAsync (string id, RalvoBexCohortYearTypeDescriptor cohortYearTypeDescriptor, string ifMatch = null)
        {
             // Awaits the put and drops its status and headers.
             await PutCohortYearTypeDescriptorAsyncWithHttpInfo(id, cohortYearTypeDescriptor, ifMatch);
        }

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">  (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutCohortYearTypeDescriptorAsyncWithHttpInfo (string id, RalvoBexCohortYearTypeDescriptor cohortYearTypeDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CohortYearTypeDescriptorsApi->PutCohortYearTypeDescriptor");
            
            // verify the required parameter 'cohortYearTypeDescriptor' is set
            if (cohortYearTypeDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'cohortYearTypeDescriptor' when calling CohortYearTypeDescriptorsApi->PutCohortYearTypeDescriptor");

            var path = "/ralvobex/cohortYearTypeDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;


            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String acceptHeader = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (acceptHeader != null)
                headerParams.Add("Accept", acceptHeader);

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);


            // authentication (oauth2) required
            // oauth required
            
            // path parameters
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            
            // header parameters
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            if (cohortYearTypeDescriptor != null && cohortYearTypeDescriptor.GetType() != typeof(byte[]))
            {
                postBody = Configuration.ApiClient.Serialize(cohortYearTypeDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = cohortYearTypeDescriptor; // byte array
            }

            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path, 
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            // The factory is read through the property, which throws InvalidOperationException if
            // a multicast delegate was set.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutCohortYearTypeDescriptor", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        
    }
}
