using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Mn2324profile;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RalvoBex.MN.Sdk.Apis.Mn2324profile
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class StudentADSISProgramAssociationsApi : IStudentADSISProgramAssociationsApi, IApiAccessor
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
            // This reads the base URL from the RestSharp client, so it reflects the ApiClient
            // currently held by Configuration, not any value given to SetBasePath.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Gets or sets the configuration object
        /// </summary>
        /// <value>An instance of the Configuration</value>
        public Configuration Configuration { get; set; }

        /// <summary>
        /// Provides a factory method hook for the creation of exceptions.
        /// </summary>
        public Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // A delegate holding more than one target is refused on read, because only one
                // exception could be returned per call; every API method reads this property, so a
                // multicast value makes every call fail with this error.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            // Assigning null here is allowed; the API methods then skip the error check and return
            // the response whatever its status code.
            set { _exceptionFactory = value; }
        }
        /// <summary>
        /// This initial value returns null for every response, so no exception is raised; both
        /// constructors replace it with Configuration.DefaultExceptionFactory.
        /// </summary>
        private Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="StudentADSISProgramAssociationsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="basePath"></param>
        /// <returns></returns>
        public StudentADSISProgramAssociationsApi(String basePath)
        {
            // A new Configuration is built for this base path, so default headers and the access
            // token set on Configuration.Default do not apply to this instance.
            this.Configuration = new Configuration { BasePath = basePath };

            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StudentADSISProgramAssociationsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        /// <returns></returns>
        public StudentADSISProgramAssociationsApi(Configuration configuration = null)
        {
            // A null argument shares Configuration.Default, so header or token changes made
            // through this instance also affect every other user of the default configuration.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = Configuration.Default;
            else
                this.Configuration = configuration;

            // This reads the static DefaultExceptionFactory, not a factory on the chosen
            // configuration instance.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Gets the default header.
        /// </summary>
        /// <returns>Dictionary of HTTP header</returns>
        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // The wrapper is read-only, but it is a live view of Configuration.DefaultHeader, so
            // later changes to the defaults show through it.
            return new System.Collections.ObjectModel.ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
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
            // This goes straight to the shared configuration, so the header is sent by every API
            // object that uses the same Configuration.
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.  The ChangeVersion values are returned in the \&quot;RalvoBex-Change-Version\&quot; header of any API **GET** response.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">This parameter works in conjunction with the Change Queries feature. SnapshotIdentifier is an optional parameter that can be used to retrieve a subset of resources based on moments in time, identified by a snapshot.  The snapshot is always a point in time after which some data was modified. The field must contain the byte value of a signed 64-bit integer value. A query must provide also provide a &#39;MaxChangeVersionfield in order to make use of this field. Using the field returns a dataset that can be used by a client for a consistent snapshot of their local data set. (optional)</param>
        /// <returns>List&lt;TrackedChangesMnStudentADSISProgramAssociationReadableDelete&gt;</returns>
        public List<TrackedChangesMnStudentADSISProgramAssociationReadableDelete> DeletesStudentADSISProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            var localVarResponse = DeletesStudentADSISProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.  The ChangeVersion values are returned in the \&quot;RalvoBex-Change-Version\&quot; header of any API **GET** response.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">This parameter works in conjunction with the Change Queries feature. SnapshotIdentifier is an optional parameter that can be used to retrieve a subset of resources based on moments in time, identified by a snapshot.  The snapshot is always a point in time after which some data was modified. The field must contain the byte value of a signed 64-bit integer value. A query must provide also provide a &#39;MaxChangeVersionfield in order to make use of this field. Using the field returns a dataset that can be used by a client for a consistent snapshot of their local data set. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesMnStudentADSISProgramAssociationReadableDelete&gt;</returns>
        public ApiResponse<List<TrackedChangesMnStudentADSISProgramAssociationReadableDelete>> DeletesStudentADSISProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            var path_ = "/MN/studentADSISProgramAssociations/deletes";

            var pathParams = new Dictionary<string, string>();
            var queryParams = new List<KeyValuePair<string, string>>();
            // The default headers are copied into a new dictionary for each call, so the headers
            // added below never change Configuration.DefaultHeader.
            var headerParams = new Dictionary<string, string>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<string, string>();
            var fileParams = new Dictionary<string, FileParameter>();
            Object postBody = null;


            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/vnd.ralvobex.studentadsisprogramassociation.ralsavio-twenty-six-twenty-seven-sis-vendor-profile.writable+json"
            };
            // This request has no body, so this Content-Type is passed along but carries no
            // payload.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // Dictionary.Add throws ArgumentException if the default headers already contain
            // "Accept"; the same holds for Snapshot-Identifier and the conditional headers below.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // query params
            if (offset != null)
            {
                // Each optional filter is sent only when it is non-null, so the server's own
                // defaults apply to omitted offset and limit; paging is done by raising offset by
                // limit per call, for example offset 0, 25, 50 with limit 25.
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset));
            }
            if (limit != null)
            {
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit));
            }
            if (minChangeVersion != null)
            {
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion));
            }
            if (maxChangeVersion != null)
            {
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion));
            }
            if (totalCount != null)
            {
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount));
            }
            // The snapshot identifier is sent as a header rather than a query parameter, and only
            // when it is given.
            if (snapshotIdentifier != null)
                headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The indexer is used rather than Add, so a token on the configuration replaces
                // any Authorization value in the default headers instead of throwing; an empty or
                // null token sends no Authorization header of its own.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status code is read before the exception check so it can be returned with the
            // data when no exception is raised.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            // The property getter runs again here, so a multicast factory throws
            // InvalidOperationException at this point, after the request has already been sent.
            if (ExceptionFactory != null)
            {
                // The operation name passed here lets the factory word its error; a null result
                // means the response is treated as a success.
                Exception exception = ExceptionFactory("DeletesStudentADSISProgramAssociations", localVarResponse);
                if (exception != null) throw exception;
            }

            // ToDictionary throws if the response repeats a header name, and the body is
            // deserialized only after the error check has passed.
            return new ApiResponse<List<TrackedChangesMnStudentADSISProgramAssociationReadableDelete>>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesMnStudentADSISProgramAssociationReadableDelete>)this.Configuration.ApiClient.Deserialize(localVarResponse, typeof(List<TrackedChangesMnStudentADSISProgramAssociationReadableDelete>)));
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.  The ChangeVersion values are returned in the \&quot;RalvoBex-Change-Version\&quot; header of any API **GET** response.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">This parameter works in conjunction with the Change Queries feature. SnapshotIdentifier is an optional parameter that can be used to retrieve a subset of resources based on moments in time, identified by a snapshot.  The snapshot is always a point in time after which some data was modified. The field must contain the byte value of a signed 64-bit integer value. A query must provide also provide a &#39;MaxChangeVersionfield in order to make use of this field. Using the field returns a dataset that can be used by a client for a consistent snapshot of their local data set. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesMnStudentADSISProgramAssociationReadableDelete&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesMnStudentADSISProgramAssociationReadableDelete>> DeletesStudentADSISProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // Only the data is returned; status code and headers such as Total-Count are dropped,
            // so callers who need them use the WithHttpInfo variant.
            ApiResponse<List<TrackedChangesMnStudentADSISProgramAssociationReadableDelete>> localVarResponse = await DeletesStudentADSISProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves deleted resources based on change version.  The ChangeVersion values are returned in the \&quot;RalvoBex-Change-Version\&quot; header of any API **GET** response.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">This parameter works in conjunction with the Change Queries feature. SnapshotIdentifier is an optional parameter that can be used to retrieve a subset of resources based on moments in time, identified by a snapshot.  The snapshot is always a point in time after which some data was modified. The field must contain the byte value of a signed 64-bit integer value. A query must provide also provide a &#39;MaxChangeVersionfield in order to make use of this field. Using the field returns a dataset that can be used by a client for a consistent snapshot of their local data set. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesMnStudentADSISProgramAssociationReadableDelete&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesMnStudentADSISProgramAssociationReadableDelete>>> DeletesStudentADSISProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            var path_ = "/MN/studentADSISProgramAssociations/deletes";

            var pathParams = new Dictionary<string, string>();
            var queryParams = new List<KeyValuePair<string, string>>();
            // This is the same per-call copy of the default headers as in the blocking variant;
            // the two methods must be kept in step when either is changed.
            var headerParams = new Dictionary<string, string>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<string, string>();
            var fileParams = new Dictionary<string, FileParameter>();
            Object postBody = null;


            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/vnd.ralvobex.studentadsisprogramassociation.ralsavio-twenty-six-twenty-seven-sis-vendor-profile.writable+json"
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // query params
            if (offset != null)
            {
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset));
            }
            if (limit != null)
            {
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit));
            }
            if (minChangeVersion != null)
            {
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion));
            }
            if (maxChangeVersion != null)
            {
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion));
            }
            if (totalCount != null)
            {
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount));
            }
            if (snapshotIdentifier != null)
                headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // A configured token replaces any Authorization default, as in the blocking
                // variant.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // This uses the same operation name as the blocking call, so a factory cannot tell
                // the blocking and async paths apart.
                Exception exception = ExceptionFactory("DeletesStudentADSISProgramAssociations", localVarResponse);
                if (exception != null) throw exception;
            }

            // The header and body handling is the same as in the blocking variant.
            return new ApiResponse<List<TrackedChangesMnStudentADSISProgramAssociationReadableDelete>>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesMnStudentADSISProgramAssociationReadableDelete>)this.Configuration.ApiClient.Deserialize(localVarResponse, typeof(List<TrackedChangesMnStudentADSISProgramAssociationReadableDelete>)));

        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier.  The RalvoBex-ChangeVersion header value from a GET can be used in an If-Match header in the PUT or DELETE request to ensure that a change has not been made since the resource was last accessed.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT or DELETE from executing if there was a change to the resource since the specific version was retrieved. (optional)</param>
        /// <returns></returns>
        public void DeletestudentADSISProgramAssociationById(string id, string ifMatch = null)
        {
            // The response is discarded; failures reach the caller only as exceptions from the
            // exception factory.
            DeletestudentADSISProgramAssociationByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier.  The RalvoBex-ChangeVersion header value from a GET can be used in an If-Match header in the PUT or DELETE request to ensure that a change has not been made since the resource was last accessed.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT or DELETE from executing if there was a change to the resource since the specific version was retrieved. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<object> DeletestudentADSISProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentADSISProgramAssociationsApi->DeletestudentADSISProgramAssociationById");

            // The {id} segment is filled from pathParams by the API client.
            var path_ = "/MN/studentADSISProgramAssociations/{id}";

            var pathParams = new Dictionary<string, string>();
            var queryParams = new List<KeyValuePair<string, string>>();
            var headerParams = new Dictionary<string, string>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<string, string>();
            var fileParams = new Dictionary<string, FileParameter>();
            Object postBody = null;


            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/vnd.ralvobex.studentadsisprogramassociation.ralsavio-twenty-six-twenty-seven-sis-vendor-profile.writable+json"
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // path (url segment) params
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // When If-Match is given, the server can refuse the delete if the record changed since
            // that version was read; without it the delete is unconditional.
            if (ifMatch != null)
                headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)this.Configuration.ApiClient.CallApi(path_,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // Any status the factory does not turn into an exception counts as success, and no
                // body is read.
                Exception exception = ExceptionFactory("DeletestudentADSISProgramAssociationById", localVarResponse);
                if (exception != null) throw exception;
            }

            // A delete returns no data, so only the status and headers are kept.
            return new ApiResponse<object>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier.  The RalvoBex-ChangeVersion header value from a GET can be used in an If-Match header in the PUT or DELETE request to ensure that a change has not been made since the resource was last accessed.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT or DELETE from executing if there was a change to the resource since the specific version was retrieved. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeletestudentADSISProgramAssociationByIdAsync(string id, string ifMatch = null)
        {
            // The response is discarded; only exceptions report failure.
            await DeletestudentADSISProgramAssociationByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier.  The RalvoBex-ChangeVersion header value from a GET can be used in an If-Match header in the PUT or DELETE request to ensure that a change has not been made since the resource was last accessed.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT or DELETE from executing if there was a change to the resource since the specific version was retrieved. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeletestudentADSISProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentADSISProgramAssociationsApi->DeletestudentADSISProgramAssociationById");

            var path_ = "/MN/studentADSISProgramAssociations/{id}";

            var pathParams = new Dictionary<string, string>();
            var queryParams = new List<KeyValuePair<string, string>>();
            var headerParams = new Dictionary<string, string>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<string, string>();
            var fileParams = new Dictionary<string, FileParameter>();
            Object postBody = null;


            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/vnd.ralvobex.studentadsisprogramassociation.ralsavio-twenty-six-twenty-seven-sis-vendor-profile.writable+json"
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // path (url segment) params
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // This is conditional, as in the blocking delete.
            if (ifMatch != null)
                headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletestudentADSISProgramAssociationById", localVarResponse);
                if (exception != null) throw exception;
            }

            // No body is deserialized for a delete.
            return new ApiResponse<object>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);

        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get By Example\&quot; pattern).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="beginDate">The specific date on which the student became a participant in the ADSIS program association. (optional)</param>
        /// <param name="educationOrganizationId">The leaEducationOrganizationId passed as part of the URI.  This parameter is currently not in use due to the predominant council/RalvoBex working group agreeing to remove this property from all resources in V3.x. (optional)</param>
        /// <param name="programEducationOrganizationId">The identifier assigned to an education organization. (optional)</param>
        /// <param name="programName">The name of the ADSIS program. (optional)</param>
        /// <param name="programTypeDescriptor">The type of ADSIS program. (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student. (optional)</param>
        /// <param name="snapshotIdentifier">This parameter works in conjunction with the Change Queries feature. SnapshotIdentifier is an optional parameter that can be used to retrieve a subset of resources based on moments in time, identified by a snapshot.  The snapshot is always a point in time after which some data was modified. The field must contain the byte value of a signed 64-bit integer value. A query must provide also provide a &#39;MaxChangeVersionfield in order to make use of this field. Using the field returns a dataset that can be used by a client for a consistent snapshot of their local data set. (optional)</param>
        /// <returns>List&lt;MnStudentADSISProgramAssociationReadable&gt;</returns>
        public List<MnStudentADSISProgramAssociationReadable> GetStudentADSISProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null)
        {
            // Only the list is returned; a Total-Count header requested through totalCount is
            // reachable only through the WithHttpInfo variant.
            var localVarResponse = GetStudentADSISProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, beginDate, educationOrganizationId, programEducationOrganizationId, programName, programTypeDescriptor, studentUniqueId, snapshotIdentifier);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get By Example\&quot; pattern).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="beginDate">The specific date on which the student became a participant in the ADSIS program association. (optional)</param>
        /// <param name="educationOrganizationId">The leaEducationOrganizationId passed as part of the URI.  This parameter is currently not in use due to the predominant council/RalvoBex working group agreeing to remove this property from all resources in V3.x. (optional)</param>
        /// <param name="programEducationOrganizationId">The identifier assigned to an education organization. (optional)</param>
        /// <param name="programName">The name of the ADSIS program. (optional)</param>
        /// <param name="programTypeDescriptor">The type of ADSIS program. (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student. (optional)</param>
        /// <param name="snapshotIdentifier">This parameter works in conjunction with the Change Queries feature. SnapshotIdentifier is an optional parameter that can be used to retrieve a subset of resources based on moments in time, identified by a snapshot.  The snapshot is always a point in time after which some data was modified. The field must contain the byte value of a signed 64-bit integer value. A query must provide also provide a &#39;MaxChangeVersionfield in order to make use of this field. Using the field returns a dataset that can be used by a client for a consistent snapshot of their local data set. (optional)</param>
        /// <returns>ApiResponse of List&lt;MnStudentADSISProgramAssociationReadable&gt;</returns>
        public ApiResponse<List<MnStudentADSISProgramAssociationReadable>> GetStudentADSISProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null)
        {
            var path_ = "/MN/studentADSISProgramAssociations";

            var pathParams = new Dictionary<string, string>();
            var queryParams = new List<KeyValuePair<string, string>>();
            var headerParams = new Dictionary<string, string>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<string, string>();
            var fileParams = new Dictionary<string, FileParameter>();
            Object postBody = null;


            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // This GET sends no body, so the plain JSON content type has no effect on the payload.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/vnd.ralvobex.studentadsisprogramassociation.ralsavio-twenty-six-twenty-seven-sis-vendor-profile.readable+json"
            };
            // The profile-specific readable media type is what selects the shape of the returned
            // records.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // query params
            if (offset != null)
            {
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset));
            }
            if (limit != null)
            {
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit));
            }
            if (minChangeVersion != null)
            {
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion));
            }
            if (maxChangeVersion != null)
            {
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion));
            }
            if (totalCount != null)
            {
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount));
            }
            // The date is formatted by the API client's parameter conversion, so its format
            // depends on that code, not on this method.
            if (beginDate != null)
            {
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate));
            }
            // Each filter is added only when it is non-null, so an empty string is still sent as a
            // filter while null is omitted.
            if (educationOrganizationId != null)
            {
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId));
            }
            if (programEducationOrganizationId != null)
            {
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programEducationOrganizationId", programEducationOrganizationId));
            }
            if (programName != null)
            {
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programName", programName));
            }
            if (programTypeDescriptor != null)
            {
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programTypeDescriptor", programTypeDescriptor));
            }
            if (studentUniqueId != null)
            {
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId));
            }
            if (snapshotIdentifier != null)
                headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // A null result from the factory lets the deserialization below run on whatever
                // body came back.
                Exception exception = ExceptionFactory("GetStudentADSISProgramAssociations", localVarResponse);
                if (exception != null) throw exception;
            }

            // An empty JSON array deserializes to an empty list; what an empty body yields depends
            // on ApiClient.Deserialize.
            return new ApiResponse<List<MnStudentADSISProgramAssociationReadable>>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<MnStudentADSISProgramAssociationReadable>)this.Configuration.ApiClient.Deserialize(localVarResponse, typeof(List<MnStudentADSISProgramAssociationReadable>)));
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get By Example\&quot; pattern).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="beginDate">The specific date on which the student became a participant in the ADSIS program association. (optional)</param>
        /// <param name="educationOrganizationId">The leaEducationOrganizationId passed as part of the URI.  This parameter is currently not in use due to the predominant council/RalvoBex working group agreeing to remove this property from all resources in V3.x. (optional)</param>
        /// <param name="programEducationOrganizationId">The identifier assigned to an education organization. (optional)</param>
        /// <param name="programName">The name of the ADSIS program. (optional)</param>
        /// <param name="programTypeDescriptor">The type of ADSIS program. (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student. (optional)</param>
        /// <param name="snapshotIdentifier">This parameter works in conjunction with the Change Queries feature. SnapshotIdentifier is an optional parameter that can be used to retrieve a subset of resources based on moments in time, identified by a snapshot.  The snapshot is always a point in time after which some data was modified. The field must contain the byte value of a signed 64-bit integer value. A query must provide also provide a &#39;MaxChangeVersionfield in order to make use of this field. Using the field returns a dataset that can be used by a client for a consistent snapshot of their local data set. (optional)</param>
        /// <returns>Task of List&lt;MnStudentADSISProgramAssociationReadable&gt;</returns>
        public async System.Threading.Tasks.Task<List<MnStudentADSISProgramAssociationReadable>> GetStudentADSISProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null)
        {
            // Only the list is returned; headers are dropped.
            ApiResponse<List<MnStudentADSISProgramAssociationReadable>> localVarResponse = await GetStudentADSISProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, beginDate, educationOrganizationId, programEducationOrganizationId, programName, programTypeDescriptor, studentUniqueId, snapshotIdentifier);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get By Example\&quot; pattern).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="beginDate">The specific date on which the student became a participant in the ADSIS program association. (optional)</param>
        /// <param name="educationOrganizationId">The leaEducationOrganizationId passed as part of the URI.  This parameter is currently not in use due to the predominant council/RalvoBex working group agreeing to remove this property from all resources in V3.x. (optional)</param>
        /// <param name="programEducationOrganizationId">The identifier assigned to an education organization. (optional)</param>
        /// <param name="programName">The name of the ADSIS program. (optional)</param>
        /// <param name="programTypeDescriptor">The type of ADSIS program. (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student. (optional)</param>
        /// <param name="snapshotIdentifier">This parameter works in conjunction with the Change Queries feature. SnapshotIdentifier is an optional parameter that can be used to retrieve a subset of resources based on moments in time, identified by a snapshot.  The snapshot is always a point in time after which some data was modified. The field must contain the byte value of a signed 64-bit integer value. A query must provide also provide a &#39;MaxChangeVersionfield in order to make use of this field. Using the field returns a dataset that can be used by a client for a consistent snapshot of their local data set. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;MnStudentADSISProgramAssociationReadable&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<MnStudentADSISProgramAssociationReadable>>> GetStudentADSISProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null)
        {
            var path_ = "/MN/studentADSISProgramAssociations";

            var pathParams = new Dictionary<string, string>();
            var queryParams = new List<KeyValuePair<string, string>>();
            var headerParams = new Dictionary<string, string>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<string, string>();
            var fileParams = new Dictionary<string, FileParameter>();
            Object postBody = null;


            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/vnd.ralvobex.studentadsisprogramassociation.ralsavio-twenty-six-twenty-seven-sis-vendor-profile.readable+json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // query params
            if (offset != null)
            {
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset));
            }
            if (limit != null)
            {
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit));
            }
            if (minChangeVersion != null)
            {
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion));
            }
            if (maxChangeVersion != null)
            {
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion));
            }
            if (totalCount != null)
            {
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount));
            }
            if (beginDate != null)
            {
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate));
            }
            if (educationOrganizationId != null)
            {
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId));
            }
            if (programEducationOrganizationId != null)
            {
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programEducationOrganizationId", programEducationOrganizationId));
            }
            if (programName != null)
            {
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programName", programName));
            }
            if (programTypeDescriptor != null)
            {
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programTypeDescriptor", programTypeDescriptor));
            }
            if (studentUniqueId != null)
            {
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId));
            }
            // The snapshot header is added only when given, as in the blocking list call.
            if (snapshotIdentifier != null)
                headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentADSISProgramAssociations", localVarResponse);
                if (exception != null) throw exception;
            }

            // This deserializes in the same way as the blocking list call.
            return new ApiResponse<List<MnStudentADSISProgramAssociationReadable>>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<MnStudentADSISProgramAssociationReadable>)this.Configuration.ApiClient.Deserialize(localVarResponse, typeof(List<MnStudentADSISProgramAssociationReadable>)));

        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">This parameter works in conjunction with the Change Queries feature. SnapshotIdentifier is an optional parameter that can be used to retrieve a subset of resources based on moments in time, identified by a snapshot.  The snapshot is always a point in time after which some data was modified. The field must contain the byte value of a signed 64-bit integer value. A query must provide also provide a &#39;MaxChangeVersionfield in order to make use of this field. Using the field returns a dataset that can be used by a client for a consistent snapshot of their local data set. (optional)</param>
        /// <returns>MnStudentADSISProgramAssociationReadable</returns>
        public MnStudentADSISProgramAssociationReadable GetStudentADSISProgramAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // With If-None-Match, an unchanged record may come back without a body, so Data can be
            // empty unless the factory throws for that status.
            var localVarResponse = GetStudentADSISProgramAssociationsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">This parameter works in conjunction with the Change Queries feature. SnapshotIdentifier is an optional parameter that can be used to retrieve a subset of resources based on moments in time, identified by a snapshot.  The snapshot is always a point in time after which some data was modified. The field must contain the byte value of a signed 64-bit integer value. A query must provide also provide a &#39;MaxChangeVersionfield in order to make use of this field. Using the field returns a dataset that can be used by a client for a consistent snapshot of their local data set. (optional)</param>
        /// <returns>ApiResponse of MnStudentADSISProgramAssociationReadable</returns>
        public ApiResponse<MnStudentADSISProgramAssociationReadable> GetStudentADSISProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentADSISProgramAssociationsApi->GetStudentADSISProgramAssociationsById");

            var path_ = "/MN/studentADSISProgramAssociations/{id}";

            var pathParams = new Dictionary<string, string>();
            var queryParams = new List<KeyValuePair<string, string>>();
            var headerParams = new Dictionary<string, string>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<string, string>();
            var fileParams = new Dictionary<string, FileParameter>();
            Object postBody = null;


            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/vnd.ralvobex.studentadsisprogramassociation.ralsavio-twenty-six-twenty-seven-sis-vendor-profile.readable+json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // path (url segment) params
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The previous ETag is sent so the server can skip sending an unchanged record.
            if (ifNoneMatch != null)
                headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // A snapshot read and a conditional read may be combined; each header is added
            // independently.
            if (snapshotIdentifier != null)
                headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentADSISProgramAssociationsById", localVarResponse);
                if (exception != null) throw exception;
            }

            // This casts a single readable record, not a list.
            return new ApiResponse<MnStudentADSISProgramAssociationReadable>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (MnStudentADSISProgramAssociationReadable)this.Configuration.ApiClient.Deserialize(localVarResponse, typeof(MnStudentADSISProgramAssociationReadable)));
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">This parameter works in conjunction with the Change Queries feature. SnapshotIdentifier is an optional parameter that can be used to retrieve a subset of resources based on moments in time, identified by a snapshot.  The snapshot is always a point in time after which some data was modified. The field must contain the byte value of a signed 64-bit integer value. A query must provide also provide a &#39;MaxChangeVersionfield in order to make use of this field. Using the field returns a dataset that can be used by a client for a consistent snapshot of their local data set. (optional)</param>
        /// <returns>Task of MnStudentADSISProgramAssociationReadable</returns>
        public async System.Threading.Tasks.Task<MnStudentADSISProgramAssociationReadable> GetStudentADSISProgramAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            ApiResponse<MnStudentADSISProgramAssociationReadable> localVarResponse = await GetStudentADSISProgramAssociationsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
            // Only Data is returned, so the caller cannot tell an unchanged-record response from
            // an empty one.
            return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">This parameter works in conjunction with the Change Queries feature. SnapshotIdentifier is an optional parameter that can be used to retrieve a subset of resources based on moments in time, identified by a snapshot.  The snapshot is always a point in time after which some data was modified. The field must contain the byte value of a signed 64-bit integer value. A query must provide also provide a &#39;MaxChangeVersionfield in order to make use of this field. Using the field returns a dataset that can be used by a client for a consistent snapshot of their local data set. (optional)</param>
        /// <returns>Task of ApiResponse (MnStudentADSISProgramAssociationReadable)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<MnStudentADSISProgramAssociationReadable>> GetStudentADSISProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentADSISProgramAssociationsApi->GetStudentADSISProgramAssociationsById");

            var path_ = "/MN/studentADSISProgramAssociations/{id}";

            var pathParams = new Dictionary<string, string>();
            var queryParams = new List<KeyValuePair<string, string>>();
            var headerParams = new Dictionary<string, string>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<string, string>();
            var fileParams = new Dictionary<string, FileParameter>();
            Object postBody = null;


            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/vnd.ralvobex.studentadsisprogramassociation.ralsavio-twenty-six-twenty-seven-sis-vendor-profile.readable+json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // path (url segment) params
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // This is the same conditional read as in the blocking variant.
            if (ifNoneMatch != null)
                headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null)
                headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentADSISProgramAssociationsById", localVarResponse);
                if (exception != null) throw exception;
            }

            // This deserializes in the same way as the blocking get-by-id call.
            return new ApiResponse<MnStudentADSISProgramAssociationReadable>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (MnStudentADSISProgramAssociationReadable)this.Configuration.ApiClient.Deserialize(localVarResponse, typeof(MnStudentADSISProgramAssociationReadable)));

        }

        /// <summary>
        /// Retrieves key changes to available data.  The Key Changes feature allows for consumer applications to maintain changes to a resource based upon changes to entities referenced in the resource&#39;s key.  This resource makes available to consumer applications the most recent identifying information-resources and descriptors which have had their key values changed.  The Key Changes facility requires that the client application regularly poll this resource and locally store the results of key changes in order to make appropriate adjustments while processing resource changes.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">This parameter works in conjunction with the Change Queries feature. SnapshotIdentifier is an optional parameter that can be used to retrieve a subset of resources based on moments in time, identified by a snapshot.  The snapshot is always a point in time after which some data was modified. The field must contain the byte value of a signed 64-bit integer value. A query must provide also provide a &#39;MaxChangeVersionfield in order to make use of this field. Using the field returns a dataset that can be used by a client for a consistent snapshot of their local data set. (optional)</param>
        /// <returns>List&lt;TrackedChangesMnStudentADSISProgramAssociationReadableKeyChange&gt;</returns>
        public List<TrackedChangesMnStudentADSISProgramAssociationReadableKeyChange> KeyChangesStudentADSISProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // Only the list is returned; use the WithHttpInfo variant to read change-version
            // headers.
            var localVarResponse = KeyChangesStudentADSISProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves key changes to available data.  The Key Changes feature allows for consumer applications to maintain changes to a resource based upon changes to entities referenced in the resource&#39;s key.  This resource makes available to consumer applications the most recent identifying information-resources and descriptors which have had their key values changed.  The Key Changes facility requires that the client application regularly poll this resource and locally store the results of key changes in order to make appropriate adjustments while processing resource changes.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">This parameter works in conjunction with the Change Queries feature. SnapshotIdentifier is an optional parameter that can be used to retrieve a subset of resources based on moments in time, identified by a snapshot.  The snapshot is always a point in time after which some data was modified. The field must contain the byte value of a signed 64-bit integer value. A query must provide also provide a &#39;MaxChangeVersionfield in order to make use of this field. Using the field returns a dataset that can be used by a client for a consistent snapshot of their local data set. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesMnStudentADSISProgramAssociationReadableKeyChange&gt;</returns>
        public ApiResponse<List<TrackedChangesMnStudentADSISProgramAssociationReadableKeyChange>> KeyChangesStudentADSISProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // This path returns key changes, not the records themselves; the result type is the
            // KeyChange list.
            var path_ = "/MN/studentADSISProgramAssociations/keyChanges";

            var pathParams = new Dictionary<string, string>();
            var queryParams = new List<KeyValuePair<string, string>>();
            var headerParams = new Dictionary<string, string>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<string, string>();
            var fileParams = new Dictionary<string, FileParameter>();
            Object postBody = null;


            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/vnd.ralvobex.studentadsisprogramassociation.ralsavio-twenty-six-twenty-seven-sis-vendor-profile.writable+json"
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // query params
            if (offset != null)
            {
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset));
            }
            if (limit != null)
            {
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit));
            }
            if (minChangeVersion != null)
            {
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion));
            }
            if (maxChangeVersion != null)
            {
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion));
            }
            if (totalCount != null)
            {
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount));
            }
            // The snapshot header is added only when given.
            if (snapshotIdentifier != null)
                headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // This is the operation name passed to the exception factory.
                Exception exception = ExceptionFactory("KeyChangesStudentADSISProgramAssociations", localVarResponse);
                if (exception != null) throw exception;
            }

            // The list of key changes is deserialized only after the error check.
            return new ApiResponse<List<TrackedChangesMnStudentADSISProgramAssociationReadableKeyChange>>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesMnStudentADSISProgramAssociationReadableKeyChange>)this.Configuration.ApiClient.Deserialize(localVarResponse, typeof(List<TrackedChangesMnStudentADSISProgramAssociationReadableKeyChange>)));
        }

        /// <summary>
        /// Retrieves key changes to available data.  The Key Changes feature allows for consumer applications to maintain changes to a resource based upon changes to entities referenced in the resource&#39;s key.  This resource makes available to consumer applications the most recent identifying information-resources and descriptors which have had their key values changed.  The Key Changes facility requires that the client application regularly poll this resource and locally store the results of key changes in order to make appropriate adjustments while processing resource changes.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">This parameter works in conjunction with the Change Queries feature. SnapshotIdentifier is an optional parameter that can be used to retrieve a subset of resources based on moments in time, identified by a snapshot.  The snapshot is always a point in time after which some data was modified. The field must contain the byte value of a signed 64-bit integer value. A query must provide also provide a &#39;MaxChangeVersionfield in order to make use of this field. Using the field returns a dataset that can be used by a client for a consistent snapshot of their local data set. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesMnStudentADSISProgramAssociationReadableKeyChange&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesMnStudentADSISProgramAssociationReadableKeyChange>> KeyChangesStudentADSISProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // Only the list is returned.
            ApiResponse<List<TrackedChangesMnStudentADSISProgramAssociationReadableKeyChange>> localVarResponse = await KeyChangesStudentADSISProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves key changes to available data.  The Key Changes feature allows for consumer applications to maintain changes to a resource based upon changes to entities referenced in the resource&#39;s key.  This resource makes available to consumer applications the most recent identifying information-resources and descriptors which have had their key values changed.  The Key Changes facility requires that the client application regularly poll this resource and locally store the results of key changes in order to make appropriate adjustments while processing resource changes.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minima. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maxima. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">This parameter works in conjunction with the Change Queries feature. SnapshotIdentifier is an optional parameter that can be used to retrieve a subset of resources based on moments in time, identified by a snapshot.  The snapshot is always a point in time after which some data was modified. The field must contain the byte value of a signed 64-bit integer value. A query must provide also provide a &#39;MaxChangeVersionfield in order to make use of this field. Using the field returns a dataset that can be used by a client for a consistent snapshot of their local data set. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesMnStudentADSISProgramAssociationReadableKeyChange&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesMnStudentADSISProgramAssociationReadableKeyChange>>> KeyChangesStudentADSISProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            var path_ = "/MN/studentADSISProgramAssociations/keyChanges";

            var pathParams = new Dictionary<string, string>();
            var queryParams = new List<KeyValuePair<string, string>>();
            var headerParams = new Dictionary<string, string>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<string, string>();
            var fileParams = new Dictionary<string, FileParameter>();
            Object postBody = null;


            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/vnd.ralvobex.studentadsisprogramassociation.ralsavio-twenty-six-twenty-seven-sis-vendor-profile.writable+json"
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // query params
            if (offset != null)
            {
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset));
            }
            if (limit != null)
            {
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit));
            }
            if (minChangeVersion != null)
            {
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion));
            }
            if (maxChangeVersion != null)
            {
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion));
            }
            if (totalCount != null)
            {
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount));
            }
            if (snapshotIdentifier != null)
                headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // This is the same operation name as the blocking key-changes call.
                Exception exception = ExceptionFactory("KeyChangesStudentADSISProgramAssociations", localVarResponse);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesMnStudentADSISProgramAssociationReadableKeyChange>>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesMnStudentADSISProgramAssociationReadableKeyChange>)this.Configuration.ApiClient.Deserialize(localVarResponse, typeof(List<TrackedChangesMnStudentADSISProgramAssociationReadableKeyChange>)));

        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.    The API will respond with a status of 201 (Created) whether the resource is created or updated.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentADSISProgramAssociation"></param>
        /// <returns></returns>
        public void PoststudentADSISProgramAssociation(MnStudentADSISProgramAssociationWritable studentADSISProgramAssociation)
        {
            // The server creates or updates by natural key, so posting the same record twice
            // updates it rather than adding a duplicate.
            PoststudentADSISProgramAssociationWithHttpInfo(studentADSISProgramAssociation);
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.    The API will respond with a status of 201 (Created) whether the resource is created or updated.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentADSISProgramAssociation"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<object> PoststudentADSISProgramAssociationWithHttpInfo(MnStudentADSISProgramAssociationWritable studentADSISProgramAssociation)
        {
            // verify the required parameter 'studentADSISProgramAssociation' is set
            if (studentADSISProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentADSISProgramAssociation' when calling StudentADSISProgramAssociationsApi->PoststudentADSISProgramAssociation");

            var path_ = "/MN/studentADSISProgramAssociations";

            var pathParams = new Dictionary<string, string>();
            var queryParams = new List<KeyValuePair<string, string>>();
            var headerParams = new Dictionary<string, string>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<string, string>();
            var fileParams = new Dictionary<string, FileParameter>();
            Object postBody = null;


            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/vnd.ralvobex.studentadsisprogramassociation.ralsavio-twenty-six-twenty-seven-sis-vendor-profile.writable+json"
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // body params
            if (studentADSISProgramAssociation != null && studentADSISProgramAssociation.GetType() != typeof(byte[]))
            {
                // The model is serialized into the body by the API client before the request is
                // built.
                postBody = this.Configuration.ApiClient.Serialize(studentADSISProgramAssociation); // http body (model) parameter
            }
            else
            {
                postBody = studentADSISProgramAssociation; // byte array
            }

            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // A configured token replaces any Authorization default.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)this.Configuration.ApiClient.CallApi(path_,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // 201 is returned for both a create and an update, so the status alone does not show
            // which happened.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PoststudentADSISProgramAssociation", localVarResponse);
                if (exception != null) throw exception;
            }

            // No body is read after a post; headers are the only returned detail.
            return new ApiResponse<object>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.    The API will respond with a status of 201 (Created) whether the resource is created or updated.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentADSISProgramAssociation"></param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PoststudentADSISProgramAssociationAsync(MnStudentADSISProgramAssociationWritable studentADSISProgramAssociation)
        {
            // The response is discarded.
            await PoststudentADSISProgramAssociationAsyncWithHttpInfo(studentADSISProgramAssociation);

        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.    The API will respond with a status of 201 (Created) whether the resource is created or updated.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentADSISProgramAssociation"></param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PoststudentADSISProgramAssociationAsyncWithHttpInfo(MnStudentADSISProgramAssociationWritable studentADSISProgramAssociation)
        {
            // verify the required parameter 'studentADSISProgramAssociation' is set
            if (studentADSISProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentADSISProgramAssociation' when calling StudentADSISProgramAssociationsApi->PoststudentADSISProgramAssociation");

            var path_ = "/MN/studentADSISProgramAssociations";

            var pathParams = new Dictionary<string, string>();
            var queryParams = new List<KeyValuePair<string, string>>();
            var headerParams = new Dictionary<string, string>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<string, string>();
            var fileParams = new Dictionary<string, FileParameter>();
            Object postBody = null;


            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/vnd.ralvobex.studentadsisprogramassociation.ralsavio-twenty-six-twenty-seven-sis-vendor-profile.writable+json"
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // body params
            if (studentADSISProgramAssociation != null && studentADSISProgramAssociation.GetType() != typeof(byte[]))
            {
                // This serializes the body in the same way as the blocking post.
                postBody = this.Configuration.ApiClient.Serialize(studentADSISProgramAssociation); // http body (model) parameter
            }
            else
            {
                postBody = studentADSISProgramAssociation; // byte array
            }

            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PoststudentADSISProgramAssociation", localVarResponse);
                if (exception != null) throw exception;
            }

            // Only the status and headers are returned.
            return new ApiResponse<object>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);

        }

        /// <summary>
        /// Updates a resource based on the resource identifier.  The RalvoBex-ChangeVersion header value from a GET can be used in an If-Match header in the PUT request to force the update to fail if there was a change to the resource since the specific version was retrieved.  The API will respond with a status of 200 (OK) or a status of 204 (No Content).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="studentADSISProgramAssociation"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT or DELETE from executing if there was a change to the resource since the specific version was retrieved. (optional)</param>
        /// <returns></returns>
        public void PutstudentADSISProgramAssociation(string id, MnStudentADSISProgramAssociationWritable studentADSISProgramAssociation, string ifMatch = null)
        {
            // Both id and the body are required; a null for either throws ApiException(400) before
            // any request is made.
            PutstudentADSISProgramAssociationWithHttpInfo(id, studentADSISProgramAssociation, ifMatch);
        }

        /// <summary>
        /// Updates a resource based on the resource identifier.  The RalvoBex-ChangeVersion header value from a GET can be used in an If-Match header in the PUT request to force the update to fail if there was a change to the resource since the specific version was retrieved.  The API will respond with a status of 200 (OK) or a status of 204 (No Content).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="studentADSISProgramAssociation"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT or DELETE from executing if there was a change to the resource since the specific version was retrieved. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<object> PutstudentADSISProgramAssociationWithHttpInfo(string id, MnStudentADSISProgramAssociationWritable studentADSISProgramAssociation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentADSISProgramAssociationsApi->PutstudentADSISProgramAssociation");
            // verify the required parameter 'studentADSISProgramAssociation' is set
            if (studentADSISProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentADSISProgramAssociation' when calling StudentADSISProgramAssociationsApi->PutstudentADSISProgramAssociation");

            var path_ = "/MN/studentADSISProgramAssociations/{id}";

            var pathParams = new Dictionary<string, string>();
            var queryParams = new List<KeyValuePair<string, string>>();
            var headerParams = new Dictionary<string, string>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<string, string>();
            var fileParams = new Dictionary<string, FileParameter>();
            Object postBody = null;


            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/vnd.ralvobex.studentadsisprogramassociation.ralsavio-twenty-six-twenty-seven-sis-vendor-profile.writable+json"
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // path (url segment) params
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match makes the update conditional on the version last read; without it the
            // record is overwritten.
            if (ifMatch != null)
                headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // body params
            if (studentADSISProgramAssociation != null && studentADSISProgramAssociation.GetType() != typeof(byte[]))
            {
                // The body is serialized after the headers and path values are set; order does not
                // matter here because nothing reads postBody until CallApi.
                postBody = this.Configuration.ApiClient.Serialize(studentADSISProgramAssociation); // http body (model) parameter
            }
            else
            {
                postBody = studentADSISProgramAssociation; // byte array
            }

            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)this.Configuration.ApiClient.CallApi(path_,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // A 200 or 204 counts as success unless the factory returns an exception.
                Exception exception = ExceptionFactory("PutstudentADSISProgramAssociation", localVarResponse);
                if (exception != null) throw exception;
            }

            // No body is read after an update.
            return new ApiResponse<object>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Updates a resource based on the resource identifier.  The RalvoBex-ChangeVersion header value from a GET can be used in an If-Match header in the PUT request to force the update to fail if there was a change to the resource since the specific version was retrieved.  The API will respond with a status of 200 (OK) or a status of 204 (No Content).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="studentADSISProgramAssociation"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT or DELETE from executing if there was a change to the resource since the specific version was retrieved. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutstudentADSISProgramAssociationAsync(string id, MnStudentADSISProgramAssociationWritable studentADSISProgramAssociation, string ifMatch = null)
        {
            // The response is discarded.
            await PutstudentADSISProgramAssociationAsyncWithHttpInfo(id, studentADSISProgramAssociation, ifMatch);

        }

        /// <summary>
        /// Updates a resource based on the resource identifier.  The RalvoBex-ChangeVersion header value from a GET can be used in an If-Match header in the PUT request to force the update to fail if there was a change to the resource since the specific version was retrieved.  The API will respond with a status of 200 (OK) or a status of 204 (No Content).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="studentADSISProgramAssociation"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT or DELETE from executing if there was a change to the resource since the specific version was retrieved. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutstudentADSISProgramAssociationAsyncWithHttpInfo(string id, MnStudentADSISProgramAssociationWritable studentADSISProgramAssociation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentADSISProgramAssociationsApi->PutstudentADSISProgramAssociation");
            // verify the required parameter 'studentADSISProgramAssociation' is set
            if (studentADSISProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentADSISProgramAssociation' when calling StudentADSISProgramAssociationsApi->PutstudentADSISProgramAssociation");

            var path_ = "/MN/studentADSISProgramAssociations/{id}";

            var pathParams = new Dictionary<string, string>();
            var queryParams = new List<KeyValuePair<string, string>>();
            var headerParams = new Dictionary<string, string>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<string, string>();
            var fileParams = new Dictionary<string, FileParameter>();
            Object postBody = null;


            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/vnd.ralvobex.studentadsisprogramassociation.ralsavio-twenty-six-twenty-seven-sis-vendor-profile.writable+json"
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // path (url segment) params
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // This is conditional, as in the blocking update.
            if (ifMatch != null)
                headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // body params
            if (studentADSISProgramAssociation != null && studentADSISProgramAssociation.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(studentADSISProgramAssociation); // http body (model) parameter
            }
            else
            {
                postBody = studentADSISProgramAssociation; // byte array
            }

            // authentication (OAuth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // This is the same operation name as the blocking update.
                Exception exception = ExceptionFactory("PutstudentADSISProgramAssociation", localVarResponse);
                if (exception != null) throw exception;
            }

            // Only the status and headers are returned.
            return new ApiResponse<object>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

    }
}
