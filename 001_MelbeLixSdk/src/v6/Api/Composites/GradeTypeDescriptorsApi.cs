using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    public class GradeTypeDescriptorsApi : IGradeTypeDescriptorsApi, IApiAccessor
    {
        /// <summary>
        /// Until a constructor runs, this factory returns null for every response, so no status
        /// code would ever raise an exception. Both constructors replace it with the default
        /// factory.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        public GradeTypeDescriptorsApi(String basePath)
        {
            // This builds a new Configuration that belongs to this instance alone, so the base
            // path set here does not reach Configuration.Default or any other API object.
            Configuration = new MelbeLix.Sdk.Client.Configuration { BasePath = basePath };
            ExceptionFactory = Client.Configuration.DefaultExceptionFactory;
        }

        public GradeTypeDescriptorsApi(MelbeLix.Sdk.Client.Configuration configuration = null)
        {
            // With no configuration given, this instance shares Configuration.Default. Changing
            // its headers, token or client here also changes them for every other API object that
            // uses the default.
            if (configuration == null)
                Configuration = MelbeLix.Sdk.Client.Configuration.Default;
            else
                Configuration = configuration;

            ExceptionFactory = Client.Configuration.DefaultExceptionFactory;
        }

        public String GetBasePath()
        {
            // The path is read from the RestClient held by ApiClient, so it reflects the client
            // actually used for calls, not a copy kept elsewhere.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        [Obsolete("SetBasePath is deprecated, please do 'Configuration.ApiClient = new ApiClient(\"http://new-path\")' instead.")]
        public void SetBasePath(String basePath)
        {
        }

        public MelbeLix.Sdk.Client.Configuration Configuration { get; set; }

        public MelbeLix.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // A multicast delegate would run every handler but return only the last one's
                // result, which could hide an exception built by an earlier handler. For that
                // reason, reading the property fails instead of handing one back.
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
            // ReadOnlyDictionary wraps the live header dictionary and does not copy it. Headers
            // added to the configuration later show up through this view.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        [Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            // This writes into the shared configuration, so the header is sent by every API object
            // that uses the same Configuration.
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        public void DeleteGradeTypeDescriptorById(string id, string ifMatch = null)
        {
             // Only the status check matters here. The status and headers in the ApiResponse are
             // discarded.
             DeleteGradeTypeDescriptorByIdWithHttpInfo(id, ifMatch);
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public MelbeLix.Sdk.Client.ApiResponse<Object> DeleteGradeTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling GradeTypeDescriptorsApi->DeleteGradeTypeDescriptorById");

            // "{id}" is a placeholder that the API client fills from pathParams under the key
            // "id". The key and the placeholder name must stay identical.
            var path = "/ralvobex/gradeTypeDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The defaults are copied into a new dictionary, so headers added for this call never
            // leak into Configuration.DefaultHeader or into later calls.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] { "application/json" };
            // A DELETE sends no body, but the content type is still chosen from the single JSON
            // entry and passed to the client.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] { "application/json" };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            // Dictionary.Add throws ArgumentException if the default headers already contain
            // "Accept", so a default with that name makes every call fail before it is sent.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The id is required and was checked above, so this branch always runs. An empty
            // string passes that check and yields a path with an empty segment.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only when given. Add throws if a default header of the same name
            // exists.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // The indexer overwrites any "Authorization" taken from the default headers instead of
            // throwing. A null or empty token leaves that default, if any, in place.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path, 
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status code is read before the factory check, so it is available even when the
            // response is later turned into an exception.
            int statusCode = (int) response.StatusCode;

            // Without a factory, no status code raises an exception, and the caller must inspect
            // the returned status itself.
            if (ExceptionFactory != null)
            {
                // The operation name passed here goes into the exception the factory builds. It
                // must match the public method name for errors to be traced back to the call.
                var exception = ExceptionFactory("DeleteGradeTypeDescriptorById", response);
                if (exception != null) throw exception;
            }

            // ToDictionary throws ArgumentException when the response repeats a header name, so a
            // duplicated header fails the call even after the request has succeeded.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteGradeTypeDescriptorByIdAsync(string id, string ifMatch = null)
        {
             // Same steps as the blocking delete. Only the transport call is awaited, and the
             // ApiResponse is discarded.
             await DeleteGradeTypeDescriptorByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> DeleteGradeTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling GradeTypeDescriptorsApi->DeleteGradeTypeDescriptorById");

            var path = "/ralvobex/gradeTypeDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This is copied per call for the same reason as the blocking form: concurrent async
            // calls must not share or change one header dictionary.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] { "application/json" };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] { "application/json" };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            // A default header named "Accept" makes Add throw here, just as in the blocking form.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

             if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // This overwrites a default Authorization header only when a token is set.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path, 
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The name matches the blocking delete, so error handling cannot tell the async
                // path from the blocking one.
                var exception = ExceptionFactory("DeleteGradeTypeDescriptorById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier">Specifies that the response should use the data associated with the indicated snapshot identifier.  When specified, the response will include a Snapshot-Identifier header to be used for future requests. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexGradeTypeDescriptorDelete&gt;</returns>
        public List<TrackedChangesRalvoBexGradeTypeDescriptorDelete> DeletesGradeTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Only the deserialized list is returned. Response headers, including any
             // Snapshot-Identifier the service sends back, are reachable only through the
             // WithHttpInfo form.
             ApiResponse<List<TrackedChangesRalvoBexGradeTypeDescriptorDelete>> localVarResponse = DeletesGradeTypeDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier">Specifies that the response should use the data associated with the indicated snapshot identifier.  When specified, the response will include a Snapshot-Identifier header to be used for future requests. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexGradeTypeDescriptorDelete&gt;</returns>
        public ApiResponse< List<TrackedChangesRalvoBexGradeTypeDescriptorDelete> > DeletesGradeTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // The literal path segment "deletes" comes after the collection path and takes no id.
            var path = "/ralvobex/gradeTypeDescriptors/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This is a per-call copy of the default headers, so the snapshot header added below
            // affects this request only.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] { "application/json" };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] { "application/json" };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Each filter is added only when it has a value, so a null leaves the service default
            // in force. A value of zero is still sent, because only null is skipped.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // minChangeVersion and maxChangeVersion are sent as given. No check here makes min not
            // exceed max.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount is sent only when non-null, so false is sent explicitly and differs from
            // leaving it out.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter            
            // The snapshot identifier goes in a header, not the query. Add throws if a default
            // header already holds "Snapshot-Identifier".
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // This overwrites a default Authorization header only when a token is present.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is captured before the exception check and is returned with the data when
            // no exception is raised.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory sees the raw response before any deserialization, so an error body
                // is never parsed as a list.
                var exception = ExceptionFactory("DeletesGradeTypeDescriptors", response);
                if (exception != null) throw exception;
            }

            // Deserialize is given the list type explicitly. The cast relies on the client
            // returning an object of exactly that type.
            return new ApiResponse<List<TrackedChangesRalvoBexGradeTypeDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexGradeTypeDescriptorDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexGradeTypeDescriptorDelete>)));
            
        }
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier">Specifies that the response should use the data associated with the indicated snapshot identifier.  When specified, the response will include a Snapshot-Identifier header to be used for future requests. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexGradeTypeDescriptorDelete&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexGradeTypeDescriptorDelete>> DeletesGradeTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // The async wrapper returns only Data and discards the status and headers, just as
             // the blocking form does.
             ApiResponse<List<TrackedChangesRalvoBexGradeTypeDescriptorDelete>> localVarResponse = await DeletesGradeTypeDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier">Specifies that the response should use the data associated with the indicated snapshot identifier.  When specified, the response will include a Snapshot-Identifier header to be used for future requests. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexGradeTypeDescriptorDelete&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexGradeTypeDescriptorDelete>>> DeletesGradeTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // Same endpoint as the blocking deletes call. Keep the two paths in step.
            var path = "/ralvobex/gradeTypeDescriptors/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The defaults are copied so that concurrent async calls each get their own header
            // set.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] { "application/json" };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] { "application/json" };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

             // The query parameters are added in the same order as the blocking form, and null
             // values are skipped.
             if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
             if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
             if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
             if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
             if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot header is sent only when given. A default header with the same name
            // makes Add throw.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name matches the blocking form.
                var exception = ExceptionFactory("DeletesGradeTypeDescriptors", response);
                if (exception != null) throw exception;
            }

            // The deserialized list may be empty when the service returns no entries. What comes
            // back for an empty body depends on the client's Deserialize.
            return new ApiResponse<List<TrackedChangesRalvoBexGradeTypeDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexGradeTypeDescriptorDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexGradeTypeDescriptorDelete>)));
            
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="gradeTypeDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">Specifies that the response should use the data associated with the indicated snapshot identifier.  When specified, the response will include a Snapshot-Identifier header to be used for future requests. (optional)</param>
        /// <returns>List&lt;RalvoBexGradeTypeDescriptor&gt;</returns>
        public List<RalvoBexGradeTypeDescriptor> GetGradeTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? gradeTypeDescriptorId = null, string snapshotIdentifier = null)
        {
             // Only the list is returned. Use the WithHttpInfo form to read the response headers.
             ApiResponse<List<RalvoBexGradeTypeDescriptor>> localVarResponse = GetGradeTypeDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, gradeTypeDescriptorId, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="gradeTypeDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">Specifies that the response should use the data associated with the indicated snapshot identifier.  When specified, the response will include a Snapshot-Identifier header to be used for future requests. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexGradeTypeDescriptor&gt;</returns>
        public ApiResponse< List<RalvoBexGradeTypeDescriptor> > GetGradeTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? gradeTypeDescriptorId = null, string snapshotIdentifier = null)
        {

            // The collection path has no placeholder, so pathParams stays empty for this call.
            var path = "/ralvobex/gradeTypeDescriptors";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] { "application/json" };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] { "application/json" };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The paging and change-version filters are added only when non-null, in a fixed
            // order.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // gradeTypeDescriptorId filters the list through the query string, unlike the string
            // id used in the path by the read, update and delete calls.
            if (gradeTypeDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "gradeTypeDescriptorId", gradeTypeDescriptorId)); // query parameter
            // The snapshot identifier travels as a header. A duplicate key from the defaults
            // throws.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // An error status raises an exception here, before the body is deserialized.
                var exception = ExceptionFactory("GetGradeTypeDescriptors", response);
                if (exception != null) throw exception;
            }

            // The list type passed to Deserialize must match the cast.
            return new ApiResponse<List<RalvoBexGradeTypeDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexGradeTypeDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexGradeTypeDescriptor>)));
            
        }
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="gradeTypeDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">Specifies that the response should use the data associated with the indicated snapshot identifier.  When specified, the response will include a Snapshot-Identifier header to be used for future requests. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexGradeTypeDescriptor&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexGradeTypeDescriptor>> GetGradeTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? gradeTypeDescriptorId = null, string snapshotIdentifier = null)
        {
             // The async wrapper returns only Data.
             ApiResponse<List<RalvoBexGradeTypeDescriptor>> localVarResponse = await GetGradeTypeDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, gradeTypeDescriptorId, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="gradeTypeDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">Specifies that the response should use the data associated with the indicated snapshot identifier.  When specified, the response will include a Snapshot-Identifier header to be used for future requests. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexGradeTypeDescriptor&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexGradeTypeDescriptor>>> GetGradeTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? gradeTypeDescriptorId = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/gradeTypeDescriptors";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This is a per-call header copy.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] { "application/json" };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] { "application/json" };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

             // Same parameter order and null-skipping as the blocking list call.
             if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
             if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
             if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
             if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
             if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
             if (gradeTypeDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "gradeTypeDescriptorId", gradeTypeDescriptorId)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name matches the blocking list call.
                var exception = ExceptionFactory("GetGradeTypeDescriptors", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<RalvoBexGradeTypeDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexGradeTypeDescriptor>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexGradeTypeDescriptor>)));
            
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier">Specifies that the response should use the data associated with the indicated snapshot identifier.  When specified, the response will include a Snapshot-Identifier header to be used for future requests. (optional)</param>
        /// <returns>RalvoBexGradeTypeDescriptor</returns>
        public RalvoBexGradeTypeDescriptor GetGradeTypeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // Only the descriptor is returned. An ETag or other response header is reachable only
             // through the WithHttpInfo form.
             ApiResponse<RalvoBexGradeTypeDescriptor> localVarResponse = GetGradeTypeDescriptorsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier">Specifies that the response should use the data associated with the indicated snapshot identifier.  When specified, the response will include a Snapshot-Identifier header to be used for future requests. (optional)</param>
        /// <returns>ApiResponse of RalvoBexGradeTypeDescriptor</returns>
        public ApiResponse< RalvoBexGradeTypeDescriptor > GetGradeTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling GradeTypeDescriptorsApi->GetGradeTypeDescriptorsById");

            // "{id}" is filled from pathParams. The id checked above is always present at this
            // point.
            var path = "/ralvobex/gradeTypeDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This is a per-call header copy, so If-None-Match and Snapshot-Identifier do not
            // persist beyond this request.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] { "application/json" };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] { "application/json" };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match is sent only when given. A default header of the same name makes Add
            // throw.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // The snapshot header is added after If-None-Match. The order does not matter, but
            // each name may appear once only.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Whether a status from a conditional read such as 304 raises an exception depends
                // entirely on the configured factory.
                var exception = ExceptionFactory("GetGradeTypeDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as a single descriptor, not a list.
            return new ApiResponse<RalvoBexGradeTypeDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexGradeTypeDescriptor) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexGradeTypeDescriptor)));
            
        }
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier">Specifies that the response should use the data associated with the indicated snapshot identifier.  When specified, the response will include a Snapshot-Identifier header to be used for future requests. (optional)</param>
        /// <returns>Task of RalvoBexGradeTypeDescriptor</returns>
        public async System.Threading.Tasks.Task<RalvoBexGradeTypeDescriptor> GetGradeTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // The async wrapper returns only Data.
             ApiResponse<RalvoBexGradeTypeDescriptor> localVarResponse = await GetGradeTypeDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier">Specifies that the response should use the data associated with the indicated snapshot identifier.  When specified, the response will include a Snapshot-Identifier header to be used for future requests. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexGradeTypeDescriptor)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexGradeTypeDescriptor>> GetGradeTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling GradeTypeDescriptorsApi->GetGradeTypeDescriptorsById");

            var path = "/ralvobex/gradeTypeDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This is a per-call header copy.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] { "application/json" };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] { "application/json" };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

             // The id is required and checked above, so it is always added.
             if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name matches the blocking read.
                var exception = ExceptionFactory("GetGradeTypeDescriptorsById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<RalvoBexGradeTypeDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexGradeTypeDescriptor) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexGradeTypeDescriptor)));
            
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier">Specifies that the response should use the data associated with the indicated snapshot identifier.  When specified, the response will include a Snapshot-Identifier header to be used for future requests. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexGradeTypeDescriptorKeyChange&gt;</returns>
        public List<TrackedChangesRalvoBexGradeTypeDescriptorKeyChange> KeyChangesGradeTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Only the list is returned. Headers are available through the WithHttpInfo form.
             ApiResponse<List<TrackedChangesRalvoBexGradeTypeDescriptorKeyChange>> localVarResponse = KeyChangesGradeTypeDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier">Specifies that the response should use the data associated with the indicated snapshot identifier.  When specified, the response will include a Snapshot-Identifier header to be used for future requests. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexGradeTypeDescriptorKeyChange&gt;</returns>
        public ApiResponse< List<TrackedChangesRalvoBexGradeTypeDescriptorKeyChange> > KeyChangesGradeTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // The literal path segment "keyChanges" takes no id.
            var path = "/ralvobex/gradeTypeDescriptors/keyChanges";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This is a per-call header copy.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] { "application/json" };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] { "application/json" };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Filters are added only when non-null. Zero is still sent.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter            
            // The snapshot identifier is sent as a header. A duplicate from the defaults throws.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory runs before deserialization, so error bodies are not parsed.
                var exception = ExceptionFactory("KeyChangesGradeTypeDescriptors", response);
                if (exception != null) throw exception;
            }

            // The key-change list type passed to Deserialize must match the cast.
            return new ApiResponse<List<TrackedChangesRalvoBexGradeTypeDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexGradeTypeDescriptorKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexGradeTypeDescriptorKeyChange>)));
            
        }
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier">Specifies that the response should use the data associated with the indicated snapshot identifier.  When specified, the response will include a Snapshot-Identifier header to be used for future requests. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexGradeTypeDescriptorKeyChange&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexGradeTypeDescriptorKeyChange>> KeyChangesGradeTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // The async wrapper returns only Data.
             ApiResponse<List<TrackedChangesRalvoBexGradeTypeDescriptorKeyChange>> localVarResponse = await KeyChangesGradeTypeDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier">Specifies that the response should use the data associated with the indicated snapshot identifier.  When specified, the response will include a Snapshot-Identifier header to be used for future requests. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexGradeTypeDescriptorKeyChange&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexGradeTypeDescriptorKeyChange>>> KeyChangesGradeTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/gradeTypeDescriptors/keyChanges";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This is a per-call header copy.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] { "application/json" };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] { "application/json" };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

             // Same order and null-skipping as the blocking key-changes call.
             if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
             if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
             if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
             if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
             if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name matches the blocking form.
                var exception = ExceptionFactory("KeyChangesGradeTypeDescriptors", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexGradeTypeDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexGradeTypeDescriptorKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexGradeTypeDescriptorKeyChange>)));
            
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void PostGradeTypeDescriptor(RalvoBexGradeTypeDescriptor gradeTypeDescriptor)
        {
             // Only the status check matters here. Response headers from the create call are
             // discarded.
             PostGradeTypeDescriptorWithHttpInfo(gradeTypeDescriptor);
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of Object(void)</returns>
        public MelbeLix.Sdk.Client.ApiResponse<Object> PostGradeTypeDescriptorWithHttpInfo(RalvoBexGradeTypeDescriptor gradeTypeDescriptor)
        {
            // verify the required parameter 'gradeTypeDescriptor' is set
            if (gradeTypeDescriptor == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'gradeTypeDescriptor' when calling GradeTypeDescriptorsApi->PostGradeTypeDescriptor");

            // The create call posts to the collection path, with no id in the path.
            var path = "/ralvobex/gradeTypeDescriptors";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // postBody is replaced below by the serialized descriptor.
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] { "application/json" };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] { "application/json" };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The descriptor is serialized to a JSON string by the API client, and that string
            // becomes the request body.
            if (gradeTypeDescriptor != null && gradeTypeDescriptor.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(gradeTypeDescriptor); // http body (model) parameter
            else
                postBody = gradeTypeDescriptor; // byte array

            // This overwrites a default Authorization header only when a token is set.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path, 
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // An error status raises an exception here. On success, no body is read.
                var exception = ExceptionFactory("PostGradeTypeDescriptor", response);
                if (exception != null) throw exception;
            }

            // Data is always null for this call. Only the status and headers are returned.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostGradeTypeDescriptorAsync(RalvoBexGradeTypeDescriptor gradeTypeDescriptor)
        {
             // The async create discards the ApiResponse.
             await PostGradeTypeDescriptorAsyncWithHttpInfo(gradeTypeDescriptor);
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PostGradeTypeDescriptorAsyncWithHttpInfo(RalvoBexGradeTypeDescriptor gradeTypeDescriptor)
        {
            // verify the required parameter 'gradeTypeDescriptor' is set
            if (gradeTypeDescriptor == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'gradeTypeDescriptor' when calling GradeTypeDescriptorsApi->PostGradeTypeDescriptor");

            var path = "/ralvobex/gradeTypeDescriptors";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This is a per-call header copy.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] { "application/json" };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] { "application/json" };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

             // The body is serialized the same way as in the blocking create.
             if (gradeTypeDescriptor != null && gradeTypeDescriptor.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(gradeTypeDescriptor); // http body (model) parameter
            else
                postBody = gradeTypeDescriptor; // byte array

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path, 
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name matches the blocking create.
                var exception = ExceptionFactory("PostGradeTypeDescriptor", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        public void PutGradeTypeDescriptor(string id, RalvoBexGradeTypeDescriptor gradeTypeDescriptor, string ifMatch = null)
        {
             // Only the status check matters here. Response headers are discarded.
             PutGradeTypeDescriptorWithHttpInfo(id, gradeTypeDescriptor, ifMatch);
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public MelbeLix.Sdk.Client.ApiResponse<Object> PutGradeTypeDescriptorWithHttpInfo(string id, RalvoBexGradeTypeDescriptor gradeTypeDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling GradeTypeDescriptorsApi->PutGradeTypeDescriptor");
            // verify the required parameter 'gradeTypeDescriptor' is set
            if (gradeTypeDescriptor == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'gradeTypeDescriptor' when calling GradeTypeDescriptorsApi->PutGradeTypeDescriptor");

            // The update targets a single entry by id, so both the id and the body must be
            // non-null; both are checked above.
            var path = "/ralvobex/gradeTypeDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This is a per-call header copy, so If-Match applies to this request only.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] { "application/json" };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] { "application/json" };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only when given. A default header with the same name makes Add
            // throw.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The descriptor is serialized to JSON for the request body.
            if (gradeTypeDescriptor != null && gradeTypeDescriptor.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(gradeTypeDescriptor); // http body (model) parameter
            else
                postBody = gradeTypeDescriptor; // byte array

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path, 
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // A failed precondition or any other error status becomes an exception only if the
                // factory returns one.
                var exception = ExceptionFactory("PutGradeTypeDescriptor", response);
                if (exception != null) throw exception;
            }

            // Data is always null for this call.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutGradeTypeDescriptorAsync(string id, RalvoBexGradeTypeDescriptor gradeTypeDescriptor, string ifMatch = null)
        {
             // The async update discards the ApiResponse.
             await PutGradeTypeDescriptorAsyncWithHttpInfo(id, gradeTypeDescriptor, ifMatch);
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PutGradeTypeDescriptorAsyncWithHttpInfo(string id, RalvoBexGradeTypeDescriptor gradeTypeDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling GradeTypeDescriptorsApi->PutGradeTypeDescriptor");
            // verify the required parameter 'gradeTypeDescriptor' is set
            if (gradeTypeDescriptor == null)
                throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'gradeTypeDescriptor' when calling GradeTypeDescriptorsApi->PutGradeTypeDescriptor");

            var path = "/ralvobex/gradeTypeDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This is a per-call header copy.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] { "application/json" };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] { "application/json" };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

             // The id was checked above and is always added.
             if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
             // The body is serialized the same way as in the blocking update.
             if (gradeTypeDescriptor != null && gradeTypeDescriptor.GetType() != typeof(byte[]))
                postBody = this.Configuration.ApiClient.Serialize(gradeTypeDescriptor); // http body (model) parameter
            else
                postBody = gradeTypeDescriptor; // byte array

            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path, 
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name matches the blocking update.
                var exception = ExceptionFactory("PutGradeTypeDescriptor", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }
    }
}
