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
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class StaffSchoolAssociationsApi : IStaffSchoolAssociationsApi, IApiAccessor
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
            // The base path comes from the RestClient of the current ApiClient, so replacing
            // Configuration.ApiClient changes what this returns.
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
            get
            {
                // Reading the factory throws when more than one delegate is combined, and every
                // request reads it, so chaining handlers with += makes every later call fail here
                // instead of calling only the last one.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// This fallback never builds an exception, so a response would pass through unchecked;
        /// both constructors replace it with the configured default.
        /// </summary>
        private NorlaNix.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Gets the default header.
        /// </summary>
        /// <returns>Dictionary of HTTP header</returns>
        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // ReadOnlyDictionary wraps the live header dictionary rather than copying it, so later
            // changes to Configuration.DefaultHeader show through this view.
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
            // This writes to the shared Configuration, so the header goes out on every later
            // request from any client using that Configuration.
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StaffSchoolAssociationsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="basePath">The base path.</param>
        /// <returns></returns>
        public StaffSchoolAssociationsApi(String basePath)
        {
            // Each instance built from a base path gets its own Configuration, so headers or
            // tokens set on it do not leak into other instances.
            this.Configuration = new NorlaNix.Client.Configuration { BasePath = basePath };

            // The default factory is installed here, so error responses only stop being turned
            // into exceptions if a caller swaps it out or sets it to null.
            ExceptionFactory = NorlaNix.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StaffSchoolAssociationsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        /// <returns></returns>
        public StaffSchoolAssociationsApi(NorlaNix.Client.Configuration configuration = null)
        {
            // Without an argument the shared Configuration.Default is used, so header or token
            // changes made through this instance also affect every other client built the same
            // way.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = NorlaNix.Client.Configuration.Default;
            else
                this.Configuration = configuration;

            // The default factory is installed here too, overriding the field initializer's
            // factory that always returns null.
            ExceptionFactory = NorlaNix.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary> 
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the API from updating or deleting a resource that has been modified by another consumer (optional)</param>
        /// <returns></returns>
        public void DeleteStaffSchoolAssociationById (string id, string ifMatch = null)
        {
             // The response wrapper is discarded; failures still surface because the WithHttpInfo
             // call throws whatever the ExceptionFactory returns.
             DeleteStaffSchoolAssociationByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the API from updating or deleting a resource that has been modified by another consumer (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> DeleteStaffSchoolAssociationByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StaffSchoolAssociationsApi->DeleteStaffSchoolAssociationById");

            var path = "/ralvobex/staffSchoolAssociations/{id}";
            Dictionary<String, String> constants = new Dictionary<String, String>();
            List<KeyValuePair<String, String>> queryParams = new List<KeyValuePair<String, String>>();
            // The default headers are copied so per-request headers never change the shared
            // Configuration. Because Dictionary.Add throws on a duplicate key, a default header
            // named Accept or If-Match makes this call fail with ArgumentException, while
            // Authorization is set by indexer and replaces any default.
            Dictionary<String, String> headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            Dictionary<String, String> formParams = new Dictionary<String, String>();
            Dictionary<String, FileParameter> fileParams = new Dictionary<String, FileParameter>();
            object postBody = null;

    
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // The content type is chosen even though a delete sends no body, because CallApi takes
            // it as a required argument.
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            // Accept is only added when a value was selected, so a null selection leaves the
            // header out and does not cause an Add failure.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The key "id" must match the {id} placeholder in the path. The earlier null check
            // makes this condition always true here.
            if (id != null) constants.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The If-Match header is only sent when an ETag is given, so a null ifMatch makes the
            // delete unconditional.
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication setting, if any
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path, 
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, constants, 
                httpContentType);

            // The status code is captured before the factory check so that the returned wrapper
            // carries it on success.
            int _statusCode = (int) response.StatusCode;

            // A null factory skips all error mapping, and then even a failing response is returned
            // as an ordinary result.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteStaffSchoolAssociationById", response);
                // Only a non-null exception aborts the call; if the factory returns null for a
                // status, execution continues as if that status were success.
                if (exception != null) throw exception;
            }

            

            // The data is null because a delete has no payload. ToDictionary throws if the
            // response holds two headers with the same name.
            return new ApiResponse<Object>(_statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the API from updating or deleting a resource that has been modified by another consumer (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteStaffSchoolAssociationByIdAsync (string id, string ifMatch = null)
        {
             // The async form mirrors the sync one; exceptions from the factory surface when the
             // returned task is awaited.
             await DeleteStaffSchoolAssociationByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the API from updating or deleting a resource that has been modified by another consumer (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStaffSchoolAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StaffSchoolAssociationsApi->DeleteStaffSchoolAssociationById");

            var path = "/ralvobex/staffSchoolAssociations/{id}";
            Dictionary<String, String> constants = new Dictionary<String, String>();
            List<KeyValuePair<String, String>> queryParams = new List<KeyValuePair<String, String>>();
            // The same copy-then-add rule applies as in the sync version: a default Accept or
            // If-Match header makes Add throw.
            Dictionary<String, String> headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            Dictionary<String, String> formParams = new Dictionary<String, String>();
            Dictionary<String, FileParameter> fileParams = new Dictionary<String, FileParameter>();
            object postBody = null;

    
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The key "id" must match the {id} placeholder; the earlier null check makes this
            // condition always true.
            if (id != null) constants.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is added only when given, so a null value makes the delete unconditional.
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication setting, if any
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path, 
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, constants, 
                httpContentType);

            int _statusCode = (int) response.StatusCode;

            // A null factory means errors are never thrown here.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteStaffSchoolAssociationById", response);
                if (exception != null) throw exception;
            }

            

            // ToDictionary throws on repeated response header names, exactly as in the sync path.
            return new ApiResponse<Object>(_statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.  The ChangeVersion values are opaque.
        /// </summary> 
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the value of the Snapshot-Identifier header value from a Change Queries response used to get the associated Snapshot.  Omitting the header will result in the current state being returned (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexStaffSchoolAssociationDelete&gt;</returns>
        public List<TrackedChangesRalvoBexStaffSchoolAssociationDelete> DeletesStaffSchoolAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Only the deserialized list is returned, so the Total-Count header requested through
             // totalCount is lost; use the WithHttpInfo variant to read it.
             ApiResponse<List<TrackedChangesRalvoBexStaffSchoolAssociationDelete>> localVarResponse = DeletesStaffSchoolAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.  The ChangeVersion values are opaque.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the value of the Snapshot-Identifier header value from a Change Queries response used to get the associated Snapshot.  Omitting the header will result in the current state being returned (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStaffSchoolAssociationDelete&gt;</returns>
        public ApiResponse< List<TrackedChangesRalvoBexStaffSchoolAssociationDelete> > DeletesStaffSchoolAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/staffSchoolAssociations/deletes";
            Dictionary<String, String> constants = new Dictionary<String, String>();
            List<KeyValuePair<String, String>> queryParams = new List<KeyValuePair<String, String>>();
            // Copying the defaults keeps these request headers out of the shared Configuration; a
            // default Accept or Snapshot-Identifier would make the later Add throw.
            Dictionary<String, String> headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            Dictionary<String, String> formParams = new Dictionary<String, String>();
            Dictionary<String, FileParameter> fileParams = new Dictionary<String, FileParameter>();
            object postBody = null;

    
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Each filter is only sent when non-null, so null leaves it to the server default,
            // while an explicit false for totalCount is sent as a value.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // Change versions are passed through as given; the range they select is decided by the
            // server.
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot identifier travels as a header, not a query value, so the server reads
            // the same snapshot for every page when the same value is passed each time.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication setting, if any
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, constants, 
                httpContentType);

            int _statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name given to the factory is the base name without the
                // WithHttpInfo suffix, so mapping keyed on names sees one name for sync and async
                // calls.
                Exception exception = ExceptionFactory("DeletesStaffSchoolAssociations", response);
                if (exception != null) throw exception;
            }

            

            // The body is deserialized only after the factory check, so an error body is only
            // parsed as this list when the factory returned null for it.
            return new ApiResponse<List<TrackedChangesRalvoBexStaffSchoolAssociationDelete>>(_statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStaffSchoolAssociationDelete>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStaffSchoolAssociationDelete>)));
            
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.  The ChangeVersion values are opaque.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the value of the Snapshot-Identifier header value from a Change Queries response used to get the associated Snapshot.  Omitting the header will result in the current state being returned (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStaffSchoolAssociationDelete&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStaffSchoolAssociationDelete>> DeletesStaffSchoolAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Only the Data part is returned; headers such as Total-Count require the
             // WithHttpInfo variant.
             ApiResponse<List<TrackedChangesRalvoBexStaffSchoolAssociationDelete>> localVarResponse = await DeletesStaffSchoolAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves deleted resources based on change version.  The ChangeVersion values are opaque.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the value of the Snapshot-Identifier header value from a Change Queries response used to get the associated Snapshot.  Omitting the header will result in the current state being returned (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStaffSchoolAssociationDelete&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStaffSchoolAssociationDelete>>> DeletesStaffSchoolAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/staffSchoolAssociations/deletes";
            Dictionary<String, String> constants = new Dictionary<String, String>();
            List<KeyValuePair<String, String>> queryParams = new List<KeyValuePair<String, String>>();
            // The headers are a per-call copy of the defaults; a default header with the same name
            // as a later Add makes that Add throw.
            Dictionary<String, String> headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            Dictionary<String, String> formParams = new Dictionary<String, String>();
            Dictionary<String, FileParameter> fileParams = new Dictionary<String, FileParameter>();
            object postBody = null;

    
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Only non-null values become query parameters, so null filters are omitted rather
            // than sent empty.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot identifier is sent as a header to match the sync path.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication setting, if any
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, constants, 
                httpContentType);

            int _statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesStaffSchoolAssociations", response);
                if (exception != null) throw exception;
            }

            

            // The body is deserialized only after the factory has had a chance to throw.
            return new ApiResponse<List<TrackedChangesRalvoBexStaffSchoolAssociationDelete>>(_statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStaffSchoolAssociationDelete>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStaffSchoolAssociationDelete>)));
            
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  This GET operation provides access to resources using the \&quot;Get\&quot; search pattern. The values of any properties of the resource that are specified will be used to return all matching results (if it exists).
        /// </summary> 
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="programAssignmentDescriptor">Program Assignment (optional)</param>
        /// <param name="schoolId">School unique identifier. (optional)</param>
        /// <param name="staffUniqueId">A unique alphanumeric code assigned to a staff. (optional)</param>
        /// <param name="calendarCode">The identifier assigned to a calendar. (optional)</param>
        /// <param name="schoolYear">The identifier of the school year for which the data is being reported. (optional)</param>
        /// <param name="id">Retrieves a specific resource using the resource&#39;s identifier (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the value of the Snapshot-Identifier header value from a Change Queries response used to get the associated Snapshot.  Omitting the header will result in the current state being returned (optional)</param>
        /// <returns>List&lt;RalvoBexStaffSchoolAssociation&gt;</returns>
        public List<RalvoBexStaffSchoolAssociation> GetStaffSchoolAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string programAssignmentDescriptor = null, int? schoolId = null, string staffUniqueId = null, string calendarCode = null, int? schoolYear = null, string id = null, string snapshotIdentifier = null)
        {
             // Only the deserialized list is returned; paging headers require the WithHttpInfo
             // variant.
             ApiResponse<List<RalvoBexStaffSchoolAssociation>> localVarResponse = GetStaffSchoolAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, programAssignmentDescriptor, schoolId, staffUniqueId, calendarCode, schoolYear, id, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  This GET operation provides access to resources using the \&quot;Get\&quot; search pattern. The values of any properties of the resource that are specified will be used to return all matching results (if it exists).
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="programAssignmentDescriptor">Program Assignment (optional)</param>
        /// <param name="schoolId">School unique identifier. (optional)</param>
        /// <param name="staffUniqueId">A unique alphanumeric code assigned to a staff. (optional)</param>
        /// <param name="calendarCode">The identifier assigned to a calendar. (optional)</param>
        /// <param name="schoolYear">The identifier of the school year for which the data is being reported. (optional)</param>
        /// <param name="id">Retrieves a specific resource using the resource&#39;s identifier (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the value of the Snapshot-Identifier header value from a Change Queries response used to get the associated Snapshot.  Omitting the header will result in the current state being returned (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexStaffSchoolAssociation&gt;</returns>
        public ApiResponse< List<RalvoBexStaffSchoolAssociation> > GetStaffSchoolAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string programAssignmentDescriptor = null, int? schoolId = null, string staffUniqueId = null, string calendarCode = null, int? schoolYear = null, string id = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/staffSchoolAssociations";
            Dictionary<String, String> constants = new Dictionary<String, String>();
            List<KeyValuePair<String, String>> queryParams = new List<KeyValuePair<String, String>>();
            // The defaults are copied per call; Add throws if a default already holds Accept or
            // Snapshot-Identifier.
            Dictionary<String, String> headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            Dictionary<String, String> formParams = new Dictionary<String, String>();
            Dictionary<String, FileParameter> fileParams = new Dictionary<String, FileParameter>();
            object postBody = null;

    
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Every filter is optional and sent only when non-null, so with no arguments the
            // request carries no query string and the paging is left to the server defaults.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (programAssignmentDescriptor != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "programAssignmentDescriptor", programAssignmentDescriptor)); // query parameter
            // schoolId and schoolYear are nullable ints so that zero can still be sent as a real
            // filter value; only null means omitted.
            if (schoolId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (staffUniqueId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "staffUniqueId", staffUniqueId)); // query parameter
            if (calendarCode != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "calendarCode", calendarCode)); // query parameter
            if (schoolYear != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolYear", schoolYear)); // query parameter
            // Here id is a query filter on the collection, unlike the by-id calls where it fills
            // the path.
            if (id != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // The snapshot identifier is a header, so it is not part of the query filters above.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication setting, if any
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, constants, 
                httpContentType);

            int _statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // This is the name the factory sees for both the sync and async list calls.
                Exception exception = ExceptionFactory("GetStaffSchoolAssociations", response);
                if (exception != null) throw exception;
            }

            

            // The list is deserialized only when the factory did not throw.
            return new ApiResponse<List<RalvoBexStaffSchoolAssociation>>(_statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStaffSchoolAssociation>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStaffSchoolAssociation>)));
            
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  This GET operation provides access to resources using the \&quot;Get\&quot; search pattern. The values of any properties of the resource that are specified will be used to return all matching results (if it exists).
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="programAssignmentDescriptor">Program Assignment (optional)</param>
        /// <param name="schoolId">School unique identifier. (optional)</param>
        /// <param name="staffUniqueId">A unique alphanumeric code assigned to a staff. (optional)</param>
        /// <param name="calendarCode">The identifier assigned to a calendar. (optional)</param>
        /// <param name="schoolYear">The identifier of the school year for which the data is being reported. (optional)</param>
        /// <param name="id">Retrieves a specific resource using the resource&#39;s identifier (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the value of the Snapshot-Identifier header value from a Change Queries response used to get the associated Snapshot.  Omitting the header will result in the current state being returned (optional)</param>
        /// <returns>Task of List&lt;RalvoBexStaffSchoolAssociation&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexStaffSchoolAssociation>> GetStaffSchoolAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string programAssignmentDescriptor = null, int? schoolId = null, string staffUniqueId = null, string calendarCode = null, int? schoolYear = null, string id = null, string snapshotIdentifier = null)
        {
             // Only Data is returned, so response headers are dropped.
             ApiResponse<List<RalvoBexStaffSchoolAssociation>> localVarResponse = await GetStaffSchoolAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, programAssignmentDescriptor, schoolId, staffUniqueId, calendarCode, schoolYear, id, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  This GET operation provides access to resources using the \&quot;Get\&quot; search pattern. The values of any properties of the resource that are specified will be used to return all matching results (if it exists).
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="programAssignmentDescriptor">Program Assignment (optional)</param>
        /// <param name="schoolId">School unique identifier. (optional)</param>
        /// <param name="staffUniqueId">A unique alphanumeric code assigned to a staff. (optional)</param>
        /// <param name="calendarCode">The identifier assigned to a calendar. (optional)</param>
        /// <param name="schoolYear">The identifier of the school year for which the data is being reported. (optional)</param>
        /// <param name="id">Retrieves a specific resource using the resource&#39;s identifier (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the value of the Snapshot-Identifier header value from a Change Queries response used to get the associated Snapshot.  Omitting the header will result in the current state being returned (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexStaffSchoolAssociation&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStaffSchoolAssociation>>> GetStaffSchoolAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string programAssignmentDescriptor = null, int? schoolId = null, string staffUniqueId = null, string calendarCode = null, int? schoolYear = null, string id = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/staffSchoolAssociations";
            Dictionary<String, String> constants = new Dictionary<String, String>();
            List<KeyValuePair<String, String>> queryParams = new List<KeyValuePair<String, String>>();
            // The headers are a per-call copy of the defaults, with the same duplicate-key rule
            // for Add.
            Dictionary<String, String> headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            Dictionary<String, String> formParams = new Dictionary<String, String>();
            Dictionary<String, FileParameter> fileParams = new Dictionary<String, FileParameter>();
            object postBody = null;

    
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Null arguments are skipped, so only the filters supplied are sent.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (programAssignmentDescriptor != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "programAssignmentDescriptor", programAssignmentDescriptor)); // query parameter
            if (schoolId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (staffUniqueId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "staffUniqueId", staffUniqueId)); // query parameter
            if (calendarCode != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "calendarCode", calendarCode)); // query parameter
            if (schoolYear != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolYear", schoolYear)); // query parameter
            // id is sent as a query filter here, not as a path segment.
            if (id != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // The snapshot identifier is sent as a header.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication setting, if any
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, constants, 
                httpContentType);

            int _statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStaffSchoolAssociations", response);
                // A null result from the factory lets the response through unchanged.
                if (exception != null) throw exception;
            }

            

            // Deserialization runs after the factory check.
            return new ApiResponse<List<RalvoBexStaffSchoolAssociation>>(_statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStaffSchoolAssociation>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStaffSchoolAssociation>)));
            
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern). This GET operation retrieves a resource by the specified resource identifier.
        /// </summary> 
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the value of the Snapshot-Identifier header value from a Change Queries response used to get the associated Snapshot.  Omitting the header will result in the current state being returned (optional)</param>
        /// <returns>RalvoBexStaffSchoolAssociation</returns>
        public RalvoBexStaffSchoolAssociation GetStaffSchoolAssociationsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // Only Data is returned, so the ETag header needed for a later If-Match is lost; read
             // it through the WithHttpInfo variant.
             ApiResponse<RalvoBexStaffSchoolAssociation> localVarResponse = GetStaffSchoolAssociationsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern). This GET operation retrieves a resource by the specified resource identifier.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the value of the Snapshot-Identifier header value from a Change Queries response used to get the associated Snapshot.  Omitting the header will result in the current state being returned (optional)</param>
        /// <returns>ApiResponse of RalvoBexStaffSchoolAssociation</returns>
        public ApiResponse< RalvoBexStaffSchoolAssociation > GetStaffSchoolAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StaffSchoolAssociationsApi->GetStaffSchoolAssociationsById");

            var path = "/ralvobex/staffSchoolAssociations/{id}";
            Dictionary<String, String> constants = new Dictionary<String, String>();
            List<KeyValuePair<String, String>> queryParams = new List<KeyValuePair<String, String>>();
            // The defaults are copied per call; a default If-None-Match or Snapshot-Identifier
            // makes the Add below throw.
            Dictionary<String, String> headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            Dictionary<String, String> formParams = new Dictionary<String, String>();
            Dictionary<String, FileParameter> fileParams = new Dictionary<String, FileParameter>();
            object postBody = null;

    
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The key "id" must match the {id} path placeholder; the null check above makes this
            // always true.
            if (id != null) constants.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match is sent only when the caller passes an earlier ETag, letting the
            // server skip an unchanged body.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // The snapshot identifier is sent as a header alongside the ETag check.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication setting, if any
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, constants, 
                httpContentType);

            int _statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The name passed to the factory is shared by the sync and async by-id calls.
                Exception exception = ExceptionFactory("GetStaffSchoolAssociationsById", response);
                if (exception != null) throw exception;
            }

            

            // The record is deserialized only after the factory check.
            return new ApiResponse<RalvoBexStaffSchoolAssociation>(_statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStaffSchoolAssociation) Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStaffSchoolAssociation)));
            
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern). This GET operation retrieves a resource by the specified resource identifier.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the value of the Snapshot-Identifier header value from a Change Queries response used to get the associated Snapshot.  Omitting the header will result in the current state being returned (optional)</param>
        /// <returns>Task of RalvoBexStaffSchoolAssociation</returns>
        public async System.Threading.Tasks.Task<RalvoBexStaffSchoolAssociation> GetStaffSchoolAssociationsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // Only Data is returned, so headers such as the ETag are dropped.
             ApiResponse<RalvoBexStaffSchoolAssociation> localVarResponse = await GetStaffSchoolAssociationsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern). This GET operation retrieves a resource by the specified resource identifier.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the value of the Snapshot-Identifier header value from a Change Queries response used to get the associated Snapshot.  Omitting the header will result in the current state being returned (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexStaffSchoolAssociation)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexStaffSchoolAssociation>> GetStaffSchoolAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StaffSchoolAssociationsApi->GetStaffSchoolAssociationsById");

            var path = "/ralvobex/staffSchoolAssociations/{id}";
            Dictionary<String, String> constants = new Dictionary<String, String>();
            List<KeyValuePair<String, String>> queryParams = new List<KeyValuePair<String, String>>();
            // The headers are a per-call copy of the defaults, with the same duplicate-key rule as
            // the sync path.
            Dictionary<String, String> headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            Dictionary<String, String> formParams = new Dictionary<String, String>();
            Dictionary<String, FileParameter> fileParams = new Dictionary<String, FileParameter>();
            object postBody = null;

    
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The key "id" must match the {id} placeholder.
            if (id != null) constants.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match is added only when given.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication setting, if any
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, constants, 
                httpContentType);

            int _statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // A null factory result lets any status through.
                Exception exception = ExceptionFactory("GetStaffSchoolAssociationsById", response);
                if (exception != null) throw exception;
            }

            

            // The record is deserialized after the factory check.
            return new ApiResponse<RalvoBexStaffSchoolAssociation>(_statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStaffSchoolAssociation) Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStaffSchoolAssociation)));
            
        }

        /// <summary>
        /// Retrieves key changes using change version.  The ChangeVersion values are opaque.
        /// </summary> 
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the value of the Snapshot-Identifier header value from a Change Queries response used to get the associated Snapshot.  Omitting the header will result in the current state being returned (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexStaffSchoolAssociationKeyChange&gt;</returns>
        public List<TrackedChangesRalvoBexStaffSchoolAssociationKeyChange> KeyChangesStaffSchoolAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Only Data is returned; Total-Count needs the WithHttpInfo variant.
             ApiResponse<List<TrackedChangesRalvoBexStaffSchoolAssociationKeyChange>> localVarResponse = KeyChangesStaffSchoolAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves key changes using change version.  The ChangeVersion values are opaque.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the value of the Snapshot-Identifier header value from a Change Queries response used to get the associated Snapshot.  Omitting the header will result in the current state being returned (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStaffSchoolAssociationKeyChange&gt;</returns>
        public ApiResponse< List<TrackedChangesRalvoBexStaffSchoolAssociationKeyChange> > KeyChangesStaffSchoolAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/staffSchoolAssociations/keyChanges";
            Dictionary<String, String> constants = new Dictionary<String, String>();
            List<KeyValuePair<String, String>> queryParams = new List<KeyValuePair<String, String>>();
            // The defaults are copied per call; duplicate keys make Add throw.
            Dictionary<String, String> headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            Dictionary<String, String> formParams = new Dictionary<String, String>();
            Dictionary<String, FileParameter> fileParams = new Dictionary<String, FileParameter>();
            object postBody = null;

    
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Only non-null paging and change-version values are sent.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot identifier is sent as a header.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication setting, if any
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, constants, 
                httpContentType);

            int _statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // This is the name the factory sees for key-change queries.
                Exception exception = ExceptionFactory("KeyChangesStaffSchoolAssociations", response);
                if (exception != null) throw exception;
            }

            

            // The list is deserialized after the factory check.
            return new ApiResponse<List<TrackedChangesRalvoBexStaffSchoolAssociationKeyChange>>(_statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStaffSchoolAssociationKeyChange>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStaffSchoolAssociationKeyChange>)));
            
        }

        /// <summary>
        /// Retrieves key changes using change version.  The ChangeVersion values are opaque.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the value of the Snapshot-Identifier header value from a Change Queries response used to get the associated Snapshot.  Omitting the header will result in the current state being returned (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStaffSchoolAssociationKeyChange&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStaffSchoolAssociationKeyChange>> KeyChangesStaffSchoolAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Only Data is returned, so response headers are dropped.
             ApiResponse<List<TrackedChangesRalvoBexStaffSchoolAssociationKeyChange>> localVarResponse = await KeyChangesStaffSchoolAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves key changes using change version.  The ChangeVersion values are opaque.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the value of the Snapshot-Identifier header value from a Change Queries response used to get the associated Snapshot.  Omitting the header will result in the current state being returned (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStaffSchoolAssociationKeyChange&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStaffSchoolAssociationKeyChange>>> KeyChangesStaffSchoolAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/staffSchoolAssociations/keyChanges";
            Dictionary<String, String> constants = new Dictionary<String, String>();
            List<KeyValuePair<String, String>> queryParams = new List<KeyValuePair<String, String>>();
            // The headers are a per-call copy of the defaults.
            Dictionary<String, String> headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            Dictionary<String, String> formParams = new Dictionary<String, String>();
            Dictionary<String, FileParameter> fileParams = new Dictionary<String, FileParameter>();
            object postBody = null;

    
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Null arguments are omitted from the query.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot identifier is sent as a header.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication setting, if any
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, constants, 
                httpContentType);

            int _statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // A null factory result lets the response through.
                Exception exception = ExceptionFactory("KeyChangesStaffSchoolAssociations", response);
                if (exception != null) throw exception;
            }

            

            // Deserialization follows the factory check.
            return new ApiResponse<List<TrackedChangesRalvoBexStaffSchoolAssociationKeyChange>>(_statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStaffSchoolAssociationKeyChange>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStaffSchoolAssociationKeyChange>)));
            
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The PUT operation can be used to create or update resources by the natural key values of the supplied resource.  For resources using a surrogate key, the API will update or create the resource using the natural key. If the resource exists (as identified by the natural key), and the values submitted are different than what is in the database, an update will occur.  If the resource you are &#39;putting&#39; does not exist, then an insert will occur.  If a resource is deleted, Change Version is recalculated and the resource will show up in the GET deletes endpoint.
        /// </summary> 
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="staffSchoolAssociation"></param>
        /// <returns></returns>
        public void PostStaffSchoolAssociation (RalvoBexStaffSchoolAssociation staffSchoolAssociation)
        {
             // The wrapper is discarded; failures surface only through the factory's exception.
             PostStaffSchoolAssociationWithHttpInfo(staffSchoolAssociation);
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The PUT operation can be used to create or update resources by the natural key values of the supplied resource.  For resources using a surrogate key, the API will update or create the resource using the natural key. If the resource exists (as identified by the natural key), and the values submitted are different than what is in the database, an update will occur.  If the resource you are &#39;putting&#39; does not exist, then an insert will occur.  If a resource is deleted, Change Version is recalculated and the resource will show up in the GET deletes endpoint.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="staffSchoolAssociation"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PostStaffSchoolAssociationWithHttpInfo (RalvoBexStaffSchoolAssociation staffSchoolAssociation)
        {
            // verify the required parameter 'staffSchoolAssociation' is set
            if (staffSchoolAssociation == null)
                throw new ApiException(400, "Missing required parameter 'staffSchoolAssociation' when calling StaffSchoolAssociationsApi->PostStaffSchoolAssociation");

            var path = "/ralvobex/staffSchoolAssociations";
            Dictionary<String, String> constants = new Dictionary<String, String>();
            List<KeyValuePair<String, String>> queryParams = new List<KeyValuePair<String, String>>();
            // The defaults are copied per call; a default Accept makes the Add below throw.
            Dictionary<String, String> headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            Dictionary<String, String> formParams = new Dictionary<String, String>();
            Dictionary<String, FileParameter> fileParams = new Dictionary<String, FileParameter>();
            object postBody = null;

    
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The model is serialized with the ApiClient serializer into the body; the null case
            // was already rejected above.
            if (staffSchoolAssociation != null && staffSchoolAssociation.GetType() != typeof(byte[]))
                postBody = Configuration.ApiClient.Serialize(staffSchoolAssociation); // http body (model) parameter
            else
                postBody = staffSchoolAssociation; // byte array

            // authentication setting, if any
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path, 
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams, constants, 
                httpContentType);

            int _statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The name given to the factory is shared by the sync and async create calls.
                Exception exception = ExceptionFactory("PostStaffSchoolAssociation", response);
                if (exception != null) throw exception;
            }

            

            // The data is null because this call reads no payload; ToDictionary throws on repeated
            // header names.
            return new ApiResponse<Object>(_statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The PUT operation can be used to create or update resources by the natural key values of the supplied resource.  For resources using a surrogate key, the API will update or create the resource using the natural key. If the resource exists (as identified by the natural key), and the values submitted are different than what is in the database, an update will occur.  If the resource you are &#39;putting&#39; does not exist, then an insert will occur.  If a resource is deleted, Change Version is recalculated and the resource will show up in the GET deletes endpoint.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="staffSchoolAssociation"></param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostStaffSchoolAssociationAsync (RalvoBexStaffSchoolAssociation staffSchoolAssociation)
        {
             // Exceptions from the factory surface when the task is awaited.
             await PostStaffSchoolAssociationAsyncWithHttpInfo(staffSchoolAssociation);

        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The PUT operation can be used to create or update resources by the natural key values of the supplied resource.  For resources using a surrogate key, the API will update or create the resource using the natural key. If the resource exists (as identified by the natural key), and the values submitted are different than what is in the database, an update will occur.  If the resource you are &#39;putting&#39; does not exist, then an insert will occur.  If a resource is deleted, Change Version is recalculated and the resource will show up in the GET deletes endpoint.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="staffSchoolAssociation"></param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostStaffSchoolAssociationAsyncWithHttpInfo (RalvoBexStaffSchoolAssociation staffSchoolAssociation)
        {
            // verify the required parameter 'staffSchoolAssociation' is set
            if (staffSchoolAssociation == null)
                throw new ApiException(400, "Missing required parameter 'staffSchoolAssociation' when calling StaffSchoolAssociationsApi->PostStaffSchoolAssociation");

            var path = "/ralvobex/staffSchoolAssociations";
            Dictionary<String, String> constants = new Dictionary<String, String>();
            List<KeyValuePair<String, String>> queryParams = new List<KeyValuePair<String, String>>();
            // The headers are a per-call copy of the defaults.
            Dictionary<String, String> headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            Dictionary<String, String> formParams = new Dictionary<String, String>();
            Dictionary<String, FileParameter> fileParams = new Dictionary<String, FileParameter>();
            object postBody = null;

    
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The model is serialized into the request body.
            if (staffSchoolAssociation != null && staffSchoolAssociation.GetType() != typeof(byte[]))
                postBody = Configuration.ApiClient.Serialize(staffSchoolAssociation); // http body (model) parameter
            else
                postBody = staffSchoolAssociation; // byte array

            // authentication setting, if any
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path, 
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams, constants, 
                httpContentType);

            int _statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // A null factory result treats any status as success.
                Exception exception = ExceptionFactory("PostStaffSchoolAssociation", response);
                if (exception != null) throw exception;
            }

            

            // No payload is read; only the status and headers are returned.
            return new ApiResponse<Object>(_statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Updates a resource based on the resource identifier.  The PUT operation is used to update a resource by the specified resource identifier.
        /// </summary> 
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="staffSchoolAssociation">The updated resource value.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the API from updating or deleting a resource that has been modified by another consumer (optional)</param>
        /// <returns></returns>
        public void PutStaffSchoolAssociation (string id, RalvoBexStaffSchoolAssociation staffSchoolAssociation, string ifMatch = null)
        {
             // The wrapper is discarded; the If-Match check is only enforced when ifMatch is
             // passed.
             PutStaffSchoolAssociationWithHttpInfo(id, staffSchoolAssociation, ifMatch);
        }

        /// <summary>
        /// Updates a resource based on the resource identifier.  The PUT operation is used to update a resource by the specified resource identifier.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="staffSchoolAssociation">The updated resource value.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the API from updating or deleting a resource that has been modified by another consumer (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PutStaffSchoolAssociationWithHttpInfo (string id, RalvoBexStaffSchoolAssociation staffSchoolAssociation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StaffSchoolAssociationsApi->PutStaffSchoolAssociation");
            // verify the required parameter 'staffSchoolAssociation' is set
            if (staffSchoolAssociation == null)
                throw new ApiException(400, "Missing required parameter 'staffSchoolAssociation' when calling StaffSchoolAssociationsApi->PutStaffSchoolAssociation");

            var path = "/ralvobex/staffSchoolAssociations/{id}";
            Dictionary<String, String> constants = new Dictionary<String, String>();
            List<KeyValuePair<String, String>> queryParams = new List<KeyValuePair<String, String>>();
            // The defaults are copied per call; a default Accept or If-Match makes Add throw.
            Dictionary<String, String> headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            Dictionary<String, String> formParams = new Dictionary<String, String>();
            Dictionary<String, FileParameter> fileParams = new Dictionary<String, FileParameter>();
            object postBody = null;

    
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The id fills the {id} path placeholder, so the record being replaced is chosen by
            // the path, not by any identifier inside the body.
            if (id != null) constants.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only when given, so a null value makes the update unconditional.
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The body is serialized after the headers are set; the order does not matter because
            // nothing is sent until CallApi.
            if (staffSchoolAssociation != null && staffSchoolAssociation.GetType() != typeof(byte[]))
                postBody = Configuration.ApiClient.Serialize(staffSchoolAssociation); // http body (model) parameter
            else
                postBody = staffSchoolAssociation; // byte array

            // authentication setting, if any
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path, 
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, constants, 
                httpContentType);

            int _statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // This is the name the factory sees for both update variants.
                Exception exception = ExceptionFactory("PutStaffSchoolAssociation", response);
                if (exception != null) throw exception;
            }

            

            // No payload is read; only the status and headers are returned.
            return new ApiResponse<Object>(_statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Updates a resource based on the resource identifier.  The PUT operation is used to update a resource by the specified resource identifier.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="staffSchoolAssociation">The updated resource value.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the API from updating or deleting a resource that has been modified by another consumer (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutStaffSchoolAssociationAsync (string id, RalvoBexStaffSchoolAssociation staffSchoolAssociation, string ifMatch = null)
        {
             // Exceptions from the factory surface when the task is awaited.
             await PutStaffSchoolAssociationAsyncWithHttpInfo(id, staffSchoolAssociation, ifMatch);

        }

        /// <summary>
        /// Updates a resource based on the resource identifier.  The PUT operation is used to update a resource by the specified resource identifier.
        /// </summary>
        /// <exception cref="NorlaNix.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="staffSchoolAssociation">The updated resource value.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the API from updating or deleting a resource that has been modified by another consumer (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutStaffSchoolAssociationAsyncWithHttpInfo (string id, RalvoBexStaffSchoolAssociation staffSchoolAssociation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StaffSchoolAssociationsApi->PutStaffSchoolAssociation");
            // verify the required parameter 'staffSchoolAssociation' is set
            if (staffSchoolAssociation == null)
                throw new ApiException(400, "Missing required parameter 'staffSchoolAssociation' when calling StaffSchoolAssociationsApi->PutStaffSchoolAssociation");

            var path = "/ralvobex/staffSchoolAssociations/{id}";
            Dictionary<String, String> constants = new Dictionary<String, String>();
            List<KeyValuePair<String, String>> queryParams = new List<KeyValuePair<String, String>>();
            // The headers are a per-call copy of the defaults.
            Dictionary<String, String> headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            Dictionary<String, String> formParams = new Dictionary<String, String>();
            Dictionary<String, FileParameter> fileParams = new Dictionary<String, FileParameter>();
            object postBody = null;

    
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The id fills the {id} placeholder and chooses the target record.
            if (id != null) constants.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is added only when given.
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The model is serialized into the request body.
            if (staffSchoolAssociation != null && staffSchoolAssociation.GetType() != typeof(byte[]))
                postBody = Configuration.ApiClient.Serialize(staffSchoolAssociation); // http body (model) parameter
            else
                postBody = staffSchoolAssociation; // byte array

            // authentication setting, if any
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path, 
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, constants, 
                httpContentType);

            int _statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // A null factory result lets any status through.
                Exception exception = ExceptionFactory("PutStaffSchoolAssociation", response);
                if (exception != null) throw exception;
            }

            

            // No payload is read; only the status and headers are returned.
            return new ApiResponse<Object>(_statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }
    }
}
