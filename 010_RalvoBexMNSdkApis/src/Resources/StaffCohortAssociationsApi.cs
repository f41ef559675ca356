using System;
using System.Linq;
using System.Threading.Tasks;
using RestSharp;
using RalvoBex.MN.Sdk.Client;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using RalvoBex.MN.Sdk.Models.Resources;

namespace RalvoBex.MN.Sdk.Apis.Resources
{
    public class StaffCohortAssociationsApi : IStaffCohortAssociationsApi, RalvoBex.MN.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// The field starts as a factory that always returns null, so no exception is ever raised
        /// from a response until the constructors replace it with the configuration's default
        /// factory.
        /// </summary>
        private RalvoBex.MN.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        public StaffCohortAssociationsApi(string basePath)
        {
            // This constructor builds its own Configuration holding only the base path, so default
            // headers and the access token start out as that class sets them, not as
            // Configuration.Default holds them.
            this.Configuration = new RalvoBex.MN.Sdk.Client.Configuration { BasePath = basePath };

            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }


        public StaffCohortAssociationsApi(RalvoBex.MN.Sdk.Client.Configuration configuration = null)
        {
            // A null configuration falls back to the shared Configuration.Default instance. Every
            // API object built this way shares its headers and token, so a change made through one
            // is seen by all of them.
            if (configuration == null) 
                this.Configuration = RalvoBex.MN.Sdk.Client.Configuration.Default;
            else
                this.Configuration = configuration;

            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        public String GetBasePath()
        {
            // This reads the base URL from the RestSharp client owned by the configuration's
            // ApiClient. It can differ from the base path given to the constructor if the
            // ApiClient was replaced afterwards.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        [Obsolete("SetBasePath is deprecated, please do 'Configuration.ApiClient = new ApiClient(\"http://new-path\")' instead.")]
        public void SetBasePath(String basePath)
        {
            // do nothing
        }

        /// <summary>
        /// Gets or sets the configuration object
        /// </summary>
        /// <value>An instance of the Configuration</value>
        public Configuration Configuration {get; set;}

        /// <summary>
        /// Provides a factory method hook for the creation of exceptions.
        /// </summary>
        public RalvoBex.MN.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // The getter refuses a delegate that combines more than one factory, because
                // invoking such a delegate returns only the last factory's result, so an exception
                // built by an earlier factory would be silently dropped. Callers of the property
                // therefore get an InvalidOperationException rather than a partly ignored chain.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }
        /// <summary>
        /// Gets the default header.
        /// </summary>
        /// <returns>Dictionary of HTTP header</returns>
        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // This returns a read-only view over the configuration's header dictionary, not a
            // copy. Later changes made through Configuration.AddDefaultHeader show up in it, but
            // callers cannot change it through this view.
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
            // The header is stored on the configuration, so it applies to every API object that
            // shares this configuration, not only to this one.
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Deletes a specific staffCohortAssociation using the resource &#39;id&#39; value.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for a specific staffCohortAssociation.</param>
        /// <param name="ifMatch">Matches &#x60;ETag&#x60; values calculated for supported GET resourcesInformation on how concurrency control conformance is handled although the RalvoBex&#39;s ODS API implementation differs (optional)</param>
        public void DeleteStaffCohortAssociationById(string id, string ifMatch = null)
        {
             // The response wrapper is thrown away; failures reach the caller only through the
             // exception factory or through the missing-id guard.
             DeleteStaffCohortAssociationByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Deletes a specific staffCohortAssociation using the resource &#39;id&#39; value.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for a specific staffCohortAssociation.</param>
        /// <param name="ifMatch">Matches &#x60;ETag&#x60; values calculated for supported GET resourcesInformation on how concurrency control conformance is handled although the RalvoBex&#39;s ODS API implementation differs (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public RalvoBex.MN.Sdk.Client.ApiResponse<Object> DeleteStaffCohortAssociationByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new RalvoBex.MN.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StaffCohortAssociationsApi->DeleteStaffCohortAssociationById");

            var path = "/ralvobex/staffCohortAssociations/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The default headers are copied into a fresh dictionary for each call, so the
            // per-call Accept, If-Match and Authorization entries never leak back into the shared
            // configuration. Because Add is used below, a default header already named Accept or
            // If-Match makes Dictionary.Add throw an ArgumentException before any request is sent.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // The content type is picked from the types this endpoint accepts; only JSON is
            // offered here, so the result does not depend on the caller.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // A null result means no Accept header is added, and the server then decides the
            // response format.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The null check on id is already done by the guard above, so this branch always runs.
            // The value goes through ParameterToString so the {id} token in the path template is
            // filled from the same formatting rules used for every other parameter.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is only sent when a value is given. Without it the delete is not tied to a
            // known version of the record.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            
            // authentication (OAuth2) required
            // OAuth2 authentication
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The indexer is used here instead of Add, so a bearer token from the
                // configuration replaces any Authorization entry already present in the default
                // headers rather than throwing on the duplicate key. When the token is null or
                // empty, whatever Authorization default header exists is sent unchanged.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is kept as a plain integer so it can be handed to ApiResponse even when
            // it is not a named HttpStatusCode value.
            int statusCode = (int) response.StatusCode;

            // The exception factory sees the raw response before anything is read from it. Only a
            // non-null exception is thrown; a null result means the response is accepted and its
            // status and headers are returned to the caller.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteStaffCohortAssociationById", response);
                if (exception != null) throw exception;
            }

            // A delete carries no body to read, so the data slot is always null and only the
            // status code and headers reach the caller. Header names are made into dictionary
            // keys, so a response that repeats a header name makes ToDictionary throw an
            // ArgumentException.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
               null);
        }

        /// <summary>
        /// Deletes a specific staffCohortAssociation using the resource &#39;id&#39; value.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for a specific staffCohortAssociation.</param>
        /// <param name="ifMatch">Matches &#x60;ETag&#x60; values calculated for supported GET resourcesInformation on how concurrency control conformance is handled although the RalvoBex&#39;s ODS API implementation differs (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteStaffCohortAssociationByIdAsync(string id, string ifMatch = null)
        {
             // The wrapper is awaited and dropped, so an exception from the factory or the id
             // guard still surfaces through the returned Task.
             await DeleteStaffCohortAssociationByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// Deletes a specific staffCohortAssociation using the resource &#39;id&#39; value.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for a specific staffCohortAssociation.</param>
        /// <param name="ifMatch">Matches &#x60;ETag&#x60; values calculated for supported GET resourcesInformation on how concurrency control conformance is handled although the RalvoBex&#39;s ODS API implementation differs (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<Object>> DeleteStaffCohortAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new RalvoBex.MN.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StaffCohortAssociationsApi->DeleteStaffCohortAssociationById");

            var path = "/ralvobex/staffCohortAssociations/{id}";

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

            // The guard above has already rejected a null id, so the path token is always filled
            // by the time the request is built.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            
            // authentication (OAuth2) required
            // OAuth2 authentication
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // As in the synchronous form, the indexer replaces any Authorization default
                // header instead of adding a second one.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            // The factory is read through the property, so a multicast factory raises
            // InvalidOperationException here, after the request has already been sent.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteStaffCohortAssociationById", response);
                if (exception != null) throw exception;
            }

            // The data slot is null because a delete returns no body to deserialize.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
               null);
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.Note: This endpoint is not supported for the Profiles feature.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version window. Must be equal to or greater than 0.  If value is outside the change window an HTTP 400 Bad Request will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version window. Must be equal to or greater than 0.  If value is outside the change window an HTTP 400 Bad Request will be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the response should provide a total count of items through the \&quot;Total-Count\&quot; HTTP response header. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Identifies the snapshot to be used for GET requests. Based on the optional &#39;useSnapshot&#39; query parameter (optional, default to false). (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexStaffCohortAssociationDelete&gt;</returns>
        public List<TrackedChangesRalvoBexStaffCohortAssociationDelete> DeletesStaffCohortAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Only the deserialized list is handed back; the Total-Count header asked for with
             // totalCount is lost here and is only readable through the WithHttpInfo form.
             var localVarResponse = DeletesStaffCohortAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.Note: This endpoint is not supported for the Profiles feature.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version window. Must be equal to or greater than 0.  If value is outside the change window an HTTP 400 Bad Request will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version window. Must be equal to or greater than 0.  If value is outside the change window an HTTP 400 Bad Request will be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the response should provide a total count of items through the \&quot;Total-Count\&quot; HTTP response header. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Identifies the snapshot to be used for GET requests. Based on the optional &#39;useSnapshot&#39; query parameter (optional, default to false). (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStaffCohortAssociationDelete&gt;</returns>
        public RalvoBex.MN.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStaffCohortAssociationDelete>> DeletesStaffCohortAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // This endpoint takes no path tokens, so pathParams stays empty and every filter
            // travels in the query string or in headers.
            var path = "/ralvobex/staffCohortAssociations/deletes";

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

            // Each optional value is added only when it is non-null, so an omitted offset or limit
            // leaves the server to apply its own defaults rather than sending an explicit value.
            // ParameterToKeyValuePairs may return several pairs, which is why AddRange is used.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The change-version bounds are sent as given; values below zero or outside the change
            // window are not checked here, and the server answers such requests with an HTTP 400.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot identifier travels as a header, not a query parameter. Add is used, so
            // a default header with the same name makes this throw before the request is sent.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            
            // authentication (OAuth2) required
            // OAuth2 authentication
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            // The factory runs before deserialization, so an error response is never parsed as a
            // list when the factory turns it into an exception.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesStaffCohortAssociations", response);
                if (exception != null) throw exception;
            }

            // The body is cast to the list type after Deserialize. If Deserialize yields an object
            // of another type the cast throws InvalidCastException, while a null result passes
            // through as null data.
            return new ApiResponse<List<TrackedChangesRalvoBexStaffCohortAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStaffCohortAssociationDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStaffCohortAssociationDelete>)));
            
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.Note: This endpoint is not supported for the Profiles feature.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version window. Must be equal to or greater than 0.  If value is outside the change window an HTTP 400 Bad Request will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version window. Must be equal to or greater than 0.  If value is outside the change window an HTTP 400 Bad Request will be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the response should provide a total count of items through the \&quot;Total-Count\&quot; HTTP response header. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Identifies the snapshot to be used for GET requests. Based on the optional &#39;useSnapshot&#39; query parameter (optional, default to false). (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStaffCohortAssociationDelete&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStaffCohortAssociationDelete>> DeletesStaffCohortAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // The awaited wrapper is reduced to its data, so response headers such as Total-Count
             // are not available from this form.
             var localVarResponse = await DeletesStaffCohortAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves deleted resources based on change version.Note: This endpoint is not supported for the Profiles feature.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version window. Must be equal to or greater than 0.  If value is outside the change window an HTTP 400 Bad Request will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version window. Must be equal to or greater than 0.  If value is outside the change window an HTTP 400 Bad Request will be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the response should provide a total count of items through the \&quot;Total-Count\&quot; HTTP response header. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Identifies the snapshot to be used for GET requests. Based on the optional &#39;useSnapshot&#39; query parameter (optional, default to false). (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStaffCohortAssociationDelete&gt;)</returns>
        public async System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStaffCohortAssociationDelete>>> DeletesStaffCohortAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            var path = "/ralvobex/staffCohortAssociations/deletes";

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
            // As in the synchronous form, change-version bounds are passed through unchecked and
            // range errors come back from the server.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot identifier goes in a header; a default header with the same name makes
            // Add throw.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            
            // authentication (OAuth2) required
            // OAuth2 authentication
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            // An exception built here is thrown from the awaited task after the response has been
            // received.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesStaffCohortAssociations", response);
                if (exception != null) throw exception;
            }

            // A null body gives null data; a body of another shape makes the cast throw.
            return new ApiResponse<List<TrackedChangesRalvoBexStaffCohortAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStaffCohortAssociationDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStaffCohortAssociationDelete>)));
            
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version window. Must be equal to or greater than 0.  If value is outside the change window an HTTP 400 Bad Request will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version window. Must be equal to or greater than 0.  If value is outside the change window an HTTP 400 Bad Request will be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the response should provide a total count of items through the \&quot;Total-Count\&quot; HTTP response header. (optional, default to false)</param>
        /// <param name="beginDate">Date the staff member was associated with the cohort. (optional)</param>
        /// <param name="cohortIdentifier">The identifier assigned to the cohort/section. (optional)</param>
        /// <param name="educationOrganizationId">The identifier assigned to the education organization associated with the cohort. (optional)</param>
        /// <param name="staffUniqueId">A unique alphanumeric code assigned to a staff member. (optional)</param>
        /// <param name="endDate">Ending date of the association between the cohort/section and the student. (optional)</param>
        /// <param name="id">A universally unique identifier for a specific staffCohortAssociation. (optional)</param>
        /// <param name="studentRecordAccess">A cohort/section instructor relationship containing information about whether the staff member providing instructional services for the cohort/section has access to student records. (optional)</param>
        /// <param name="snapshotIdentifier">Identifies the snapshot to be used for GET requests. Based on the optional &#39;useSnapshot&#39; query parameter (optional, default to false). (optional)</param>
        /// <returns>List&lt;RalvoBexStaffCohortAssociation&gt;</returns>
        public List<RalvoBexStaffCohortAssociation> GetStaffCohortAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string cohortIdentifier = null, int? educationOrganizationId = null, string staffUniqueId = null, DateTime? endDate = null, string id = null, bool? studentRecordAccess = null, string snapshotIdentifier = null)
        {
             // The filters are passed in the same order as the parameter list; because they share
             // types, swapping two of them compiles and sends the wrong filter.
             var localVarResponse = GetStaffCohortAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, beginDate, cohortIdentifier, educationOrganizationId, staffUniqueId, endDate, id, studentRecordAccess, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version window. Must be equal to or greater than 0.  If value is outside the change window an HTTP 400 Bad Request will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version window. Must be equal to or greater than 0.  If value is outside the change window an HTTP 400 Bad Request will be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the response should provide a total count of items through the \&quot;Total-Count\&quot; HTTP response header. (optional, default to false)</param>
        /// <param name="beginDate">Date the staff member was associated with the cohort. (optional)</param>
        /// <param name="cohortIdentifier">The identifier assigned to the cohort/section. (optional)</param>
        /// <param name="educationOrganizationId">The identifier assigned to the education organization associated with the cohort. (optional)</param>
        /// <param name="staffUniqueId">A unique alphanumeric code assigned to a staff member. (optional)</param>
        /// <param name="endDate">Ending date of the association between the cohort/section and the student. (optional)</param>
        /// <param name="id">A universally unique identifier for a specific staffCohortAssociation. (optional)</param>
        /// <param name="studentRecordAccess">A cohort/section instructor relationship containing information about whether the staff member providing instructional services for the cohort/section has access to student records. (optional)</param>
        /// <param name="snapshotIdentifier">Identifies the snapshot to be used for GET requests. Based on the optional &#39;useSnapshot&#39; query parameter (optional, default to false). (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexStaffCohortAssociation&gt;</returns>
        public RalvoBex.MN.Sdk.Client.ApiResponse<List<RalvoBexStaffCohortAssociation>> GetStaffCohortAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string cohortIdentifier = null, int? educationOrganizationId = null, string staffUniqueId = null, DateTime? endDate = null, string id = null, bool? studentRecordAccess = null, string snapshotIdentifier = null)
        {
            // The collection path is the same one the POST uses; the HTTP method alone tells the
            // two operations apart.
            var path = "/ralvobex/staffCohortAssociations";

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
            // Dates are turned into query text by ParameterToKeyValuePairs, so their format
            // follows the ApiClient's date rules, not the current culture at this call site.
            if (beginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (cohortIdentifier != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "cohortIdentifier", cohortIdentifier)); // query parameter
            if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (staffUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "staffUniqueId", staffUniqueId)); // query parameter
            if (endDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "endDate", endDate)); // query parameter
            // Here id is an optional query filter, unlike the by-id methods where it is a required
            // path token.
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (studentRecordAccess != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentRecordAccess", studentRecordAccess)); // query parameter
            // The snapshot identifier goes in a header; Add throws if the default headers already
            // hold that name.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            
            // authentication (OAuth2) required
            // OAuth2 authentication
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            // The operation name passed to the factory is the plain method name, shared by the
            // sync and async forms.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStaffCohortAssociations", response);
                if (exception != null) throw exception;
            }

            // The list is deserialized from the raw body; a null result passes through as null
            // data.
            return new ApiResponse<List<RalvoBexStaffCohortAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStaffCohortAssociation>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStaffCohortAssociation>)));
            
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version window. Must be equal to or greater than 0.  If value is outside the change window an HTTP 400 Bad Request will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version window. Must be equal to or greater than 0.  If value is outside the change window an HTTP 400 Bad Request will be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the response should provide a total count of items through the \&quot;Total-Count\&quot; HTTP response header. (optional, default to false)</param>
        /// <param name="beginDate">Date the staff member was associated with the cohort. (optional)</param>
        /// <param name="cohortIdentifier">The identifier assigned to the cohort/section. (optional)</param>
        /// <param name="educationOrganizationId">The identifier assigned to the education organization associated with the cohort. (optional)</param>
        /// <param name="staffUniqueId">A unique alphanumeric code assigned to a staff member. (optional)</param>
        /// <param name="endDate">Ending date of the association between the cohort/section and the student. (optional)</param>
        /// <param name="id">A universally unique identifier for a specific staffCohortAssociation. (optional)</param>
        /// <param name="studentRecordAccess">A cohort/section instructor relationship containing information about whether the staff member providing instructional services for the cohort/section has access to student records. (optional)</param>
        /// <param name="snapshotIdentifier">Identifies the snapshot to be used for GET requests. Based on the optional &#39;useSnapshot&#39; query parameter (optional, default to false). (optional)</param>
        /// <returns>Task of List&lt;RalvoBexStaffCohortAssociation&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexStaffCohortAssociation>> GetStaffCohortAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string cohortIdentifier = null, int? educationOrganizationId = null, string staffUniqueId = null, DateTime? endDate = null, string id = null, bool? studentRecordAccess = null, string snapshotIdentifier = null)
        {
             // Only the data is returned; response headers are dropped.
             var localVarResponse = await GetStaffCohortAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, beginDate, cohortIdentifier, educationOrganizationId, staffUniqueId, endDate, id, studentRecordAccess, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version window. Must be equal to or greater than 0.  If value is outside the change window an HTTP 400 Bad Request will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version window. Must be equal to or greater than 0.  If value is outside the change window an HTTP 400 Bad Request will be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the response should provide a total count of items through the \&quot;Total-Count\&quot; HTTP response header. (optional, default to false)</param>
        /// <param name="beginDate">Date the staff member was associated with the cohort. (optional)</param>
        /// <param name="cohortIdentifier">The identifier assigned to the cohort/section. (optional)</param>
        /// <param name="educationOrganizationId">The identifier assigned to the education organization associated with the cohort. (optional)</param>
        /// <param name="staffUniqueId">A unique alphanumeric code assigned to a staff member. (optional)</param>
        /// <param name="endDate">Ending date of the association between the cohort/section and the student. (optional)</param>
        /// <param name="id">A universally unique identifier for a specific staffCohortAssociation. (optional)</param>
        /// <param name="studentRecordAccess">A cohort/section instructor relationship containing information about whether the staff member providing instructional services for the cohort/section has access to student records. (optional)</param>
        /// <param name="snapshotIdentifier">Identifies the snapshot to be used for GET requests. Based on the optional &#39;useSnapshot&#39; query parameter (optional, default to false). (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexStaffCohortAssociation&gt;)</returns>
        public async System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<List<RalvoBexStaffCohortAssociation>>> GetStaffCohortAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string cohortIdentifier = null, int? educationOrganizationId = null, string staffUniqueId = null, DateTime? endDate = null, string id = null, bool? studentRecordAccess = null, string snapshotIdentifier = null)
        {
            var path = "/ralvobex/staffCohortAssociations";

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
            // Dates are formatted by the ApiClient, not by the current culture at this call site.
            if (beginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (cohortIdentifier != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "cohortIdentifier", cohortIdentifier)); // query parameter
            if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (staffUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "staffUniqueId", staffUniqueId)); // query parameter
            if (endDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "endDate", endDate)); // query parameter
            // In this method id is only an optional filter, not a path token.
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (studentRecordAccess != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentRecordAccess", studentRecordAccess)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            
            // authentication (OAuth2) required
            // OAuth2 authentication
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            // The factory is read through the property, so a multicast factory throws here after
            // the request is made.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStaffCohortAssociations", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<RalvoBexStaffCohortAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStaffCohortAssociation>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStaffCohortAssociation>)));
            
        }

        /// <summary>
        /// Retrieves a specific staffCohortAssociation using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for a specific staffCohortAssociation.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Identifies the snapshot to be used for GET requests. Based on the optional &#39;useSnapshot&#39; query parameter (optional, default to false). (optional)</param>
        /// <returns>RalvoBexStaffCohortAssociation</returns>
        public RalvoBexStaffCohortAssociation GetStaffCohortAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // When If-None-Match is given and the record has not changed, the response may carry
             // no body, and the data returned here can then be null.
             var localVarResponse = GetStaffCohortAssociationsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves a specific staffCohortAssociation using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for a specific staffCohortAssociation.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Identifies the snapshot to be used for GET requests. Based on the optional &#39;useSnapshot&#39; query parameter (optional, default to false). (optional)</param>
        /// <returns>ApiResponse of RalvoBexStaffCohortAssociation</returns>
        public RalvoBex.MN.Sdk.Client.ApiResponse<RalvoBexStaffCohortAssociation> GetStaffCohortAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new RalvoBex.MN.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StaffCohortAssociationsApi->GetStaffCohortAssociationsById");

            // The {id} token is filled from pathParams by the ApiClient when the request is built.
            var path = "/ralvobex/staffCohortAssociations/{id}";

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
            // If-None-Match is only sent when given; it lets the server skip returning a record
            // the caller already holds.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Add is used, so a default header named If-None-Match or Snapshot-Identifier makes
            // these lines throw.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            
            // authentication (OAuth2) required
            // OAuth2 authentication
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStaffCohortAssociationsById", response);
                if (exception != null) throw exception;
            }

            // The body is cast to the model type; an empty body, such as a not-modified reply,
            // deserializes to whatever the ApiClient returns for it.
            return new ApiResponse<RalvoBexStaffCohortAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStaffCohortAssociation) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStaffCohortAssociation)));
            
        }

        /// <summary>
        /// Retrieves a specific staffCohortAssociation using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for a specific staffCohortAssociation.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Identifies the snapshot to be used for GET requests. Based on the optional &#39;useSnapshot&#39; query parameter (optional, default to false). (optional)</param>
        /// <returns>Task of RalvoBexStaffCohortAssociation</returns>
        public async System.Threading.Tasks.Task<RalvoBexStaffCohortAssociation> GetStaffCohortAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // Only the data is returned; the ETag header is reachable only through the
             // WithHttpInfo form.
             var localVarResponse = await GetStaffCohortAssociationsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves a specific staffCohortAssociation using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for a specific staffCohortAssociation.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Identifies the snapshot to be used for GET requests. Based on the optional &#39;useSnapshot&#39; query parameter (optional, default to false). (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexStaffCohortAssociation)</returns>
        public async System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<RalvoBexStaffCohortAssociation>> GetStaffCohortAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new RalvoBex.MN.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StaffCohortAssociationsApi->GetStaffCohortAssociationsById");

            var path = "/ralvobex/staffCohortAssociations/{id}";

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
            // If-None-Match is sent only when a value is given.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            
            // authentication (OAuth2) required
            // OAuth2 authentication
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            // The factory decides whether a not-modified or error status becomes an exception.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStaffCohortAssociationsById", response);
                if (exception != null) throw exception;
            }

            // The cast throws if Deserialize returns an object of another type.
            return new ApiResponse<RalvoBexStaffCohortAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStaffCohortAssociation) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStaffCohortAssociation)));
            
        }

        /// <summary>
        /// Retrieves key changes for resources that have a different ID value, but a change in the value of the resource&#39;s key.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version window. Must be equal to or greater than 0.  If value is outside the change window an HTTP 400 Bad Request will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version window. Must be equal to or greater than 0.  If value is outside the change window an HTTP 400 Bad Request will be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the response should provide a total count of items through the \&quot;Total-Count\&quot; HTTP response header. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Identifies the snapshot to be used for GET requests. Based on the optional &#39;useSnapshot&#39; query parameter (optional, default to false). (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexStaffCohortAssociationKeyChange&gt;</returns>
        public List<TrackedChangesRalvoBexStaffCohortAssociationKeyChange> KeyChangesStaffCohortAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Only the list is returned; paging headers are dropped.
             var localVarResponse = KeyChangesStaffCohortAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves key changes for resources that have a different ID value, but a change in the value of the resource&#39;s key.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version window. Must be equal to or greater than 0.  If value is outside the change window an HTTP 400 Bad Request will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version window. Must be equal to or greater than 0.  If value is outside the change window an HTTP 400 Bad Request will be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the response should provide a total count of items through the \&quot;Total-Count\&quot; HTTP response header. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Identifies the snapshot to be used for GET requests. Based on the optional &#39;useSnapshot&#39; query parameter (optional, default to false). (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStaffCohortAssociationKeyChange&gt;</returns>
        public RalvoBex.MN.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStaffCohortAssociationKeyChange>> KeyChangesStaffCohortAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // The key-changes listing has no path tokens, so the filters go in the query string
            // and the snapshot identifier goes in a header.
            var path = "/ralvobex/staffCohortAssociations/keyChanges";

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
            // Change-version bounds are not range-checked on the client side.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Add is used, so a default header of the same name makes this throw.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            
            // authentication (OAuth2) required
            // OAuth2 authentication
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesStaffCohortAssociations", response);
                if (exception != null) throw exception;
            }

            // A null body gives null data; a list of another element type makes the cast throw.
            return new ApiResponse<List<TrackedChangesRalvoBexStaffCohortAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStaffCohortAssociationKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStaffCohortAssociationKeyChange>)));
            
        }

        /// <summary>
        /// Retrieves key changes for resources that have a different ID value, but a change in the value of the resource&#39;s key.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version window. Must be equal to or greater than 0.  If value is outside the change window an HTTP 400 Bad Request will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version window. Must be equal to or greater than 0.  If value is outside the change window an HTTP 400 Bad Request will be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the response should provide a total count of items through the \&quot;Total-Count\&quot; HTTP response header. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Identifies the snapshot to be used for GET requests. Based on the optional &#39;useSnapshot&#39; query parameter (optional, default to false). (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStaffCohortAssociationKeyChange&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStaffCohortAssociationKeyChange>> KeyChangesStaffCohortAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Headers are dropped; use the WithHttpInfo form to read Total-Count.
             var localVarResponse = await KeyChangesStaffCohortAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves key changes for resources that have a different ID value, but a change in the value of the resource&#39;s key.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the change version window. Must be equal to or greater than 0.  If value is outside the change window an HTTP 400 Bad Request will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the change version window. Must be equal to or greater than 0.  If value is outside the change window an HTTP 400 Bad Request will be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the response should provide a total count of items through the \&quot;Total-Count\&quot; HTTP response header. (optional, default to false)</param>
        /// <param name="snapshotIdentifier">Identifies the snapshot to be used for GET requests. Based on the optional &#39;useSnapshot&#39; query parameter (optional, default to false). (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStaffCohortAssociationKeyChange&gt;)</returns>
        public async System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStaffCohortAssociationKeyChange>>> KeyChangesStaffCohortAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            var path = "/ralvobex/staffCohortAssociations/keyChanges";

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
            // Bounds are passed through unchecked; the server rejects values outside its change
            // window.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            
            // authentication (OAuth2) required
            // OAuth2 authentication
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            // The factory runs before deserialization.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesStaffCohortAssociations", response);
                if (exception != null) throw exception;
            }

            // The cast follows the same rules as the synchronous form.
            return new ApiResponse<List<TrackedChangesRalvoBexStaffCohortAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStaffCohortAssociationKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStaffCohortAssociationKeyChange>)));
            
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.Note: This endpoint is not supported for the Profiles feature.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="staffCohortAssociation">The JSON representation of the \&quot;staffCohortAssociation\&quot; resource to be created or updated.</param>
        public void PostStaffCohortAssociation(RalvoBexStaffCohortAssociation staffCohortAssociation)
        {
             // The POST creates or updates a record by its natural key values; nothing is
             // returned, and failures surface only as exceptions.
             PostStaffCohortAssociationWithHttpInfo(staffCohortAssociation);
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.Note: This endpoint is not supported for the Profiles feature.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="staffCohortAssociation">The JSON representation of the \&quot;staffCohortAssociation\&quot; resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public RalvoBex.MN.Sdk.Client.ApiResponse<Object> PostStaffCohortAssociationWithHttpInfo(RalvoBexStaffCohortAssociation staffCohortAssociation)
        {
            // verify the required parameter 'staffCohortAssociation' is set
            if (staffCohortAssociation == null)
                throw new RalvoBex.MN.Sdk.Client.ApiException(400, "Missing required parameter 'staffCohortAssociation' when calling StaffCohortAssociationsApi->PostStaffCohortAssociation");

            // POST targets the collection path; the server matches the record by the key values
            // inside the body, not by an id in the path.
            var path = "/ralvobex/staffCohortAssociations";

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

            // The model is serialized with the ApiClient's serializer before sending, so the JSON
            // field names follow that serializer's settings.
            if (staffCohortAssociation != null && staffCohortAssociation.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(staffCohortAssociation); // http body (model) parameter
            }
            else
            {
                postBody = staffCohortAssociation; // byte array
            }
            
            // authentication (OAuth2) required
            // OAuth2 authentication
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            // No body is read from a POST response, so the factory is the only place where an
            // error status becomes visible.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostStaffCohortAssociation", response);
                if (exception != null) throw exception;
            }

            // The data slot is always null, and any location header is available only through the
            // returned headers.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
               null);
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.Note: This endpoint is not supported for the Profiles feature.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="staffCohortAssociation">The JSON representation of the \&quot;staffCohortAssociation\&quot; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostStaffCohortAssociationAsync(RalvoBexStaffCohortAssociation staffCohortAssociation)
        {
             // The awaited wrapper is dropped; errors surface through the Task.
             await PostStaffCohortAssociationAsyncWithHttpInfo(staffCohortAssociation);

        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.Note: This endpoint is not supported for the Profiles feature.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="staffCohortAssociation">The JSON representation of the \&quot;staffCohortAssociation\&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<Object>> PostStaffCohortAssociationAsyncWithHttpInfo(RalvoBexStaffCohortAssociation staffCohortAssociation)
        {
            // verify the required parameter 'staffCohortAssociation' is set
            if (staffCohortAssociation == null)
                throw new RalvoBex.MN.Sdk.Client.ApiException(400, "Missing required parameter 'staffCohortAssociation' when calling StaffCohortAssociationsApi->PostStaffCohortAssociation");

            var path = "/ralvobex/staffCohortAssociations";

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

            // The body is serialized once, before the request is handed to the async call.
            if (staffCohortAssociation != null && staffCohortAssociation.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(staffCohortAssociation); // http body (model) parameter
            }
            else
            {
                postBody = staffCohortAssociation; // byte array
            }
            
            // authentication (OAuth2) required
            // OAuth2 authentication
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            // The factory is read through the property, so a multicast factory throws here after
            // the request is sent.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostStaffCohortAssociation", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
               null);
        }

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for a specific staffCohortAssociation.</param>
        /// <param name="staffCohortAssociation">The staffCohortAssociation resource&#39;s properties to be updated.</param>
        /// <param name="ifMatch">Matches &#x60;ETag&#x60; values calculated for supported GET resourcesInformation on how concurrency control conformance is handled although the RalvoBex&#39;s ODS API implementation differs (optional)</param>
        public void PutStaffCohortAssociation(string id, RalvoBexStaffCohortAssociation staffCohortAssociation, string ifMatch = null)
        {
             // PUT addresses the record by id and replaces it with the supplied properties.
             PutStaffCohortAssociationWithHttpInfo(id, staffCohortAssociation, ifMatch);
        }

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for a specific staffCohortAssociation.</param>
        /// <param name="staffCohortAssociation">The staffCohortAssociation resource&#39;s properties to be updated.</param>
        /// <param name="ifMatch">Matches &#x60;ETag&#x60; values calculated for supported GET resourcesInformation on how concurrency control conformance is handled although the RalvoBex&#39;s ODS API implementation differs (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public RalvoBex.MN.Sdk.Client.ApiResponse<Object> PutStaffCohortAssociationWithHttpInfo(string id, RalvoBexStaffCohortAssociation staffCohortAssociation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new RalvoBex.MN.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StaffCohortAssociationsApi->PutStaffCohortAssociation");
            // verify the required parameter 'staffCohortAssociation' is set
            if (staffCohortAssociation == null)
                throw new RalvoBex.MN.Sdk.Client.ApiException(400, "Missing required parameter 'staffCohortAssociation' when calling StaffCohortAssociationsApi->PutStaffCohortAssociation");

            // The {id} token in the path names the record; it is filled from pathParams when the
            // request is built.
            var path = "/ralvobex/staffCohortAssociations/{id}";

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
            // If-Match ties the update to a known version of the record only when a value is
            // given; without it the update is not conditional.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The model is serialized to JSON for the body.
            if (staffCohortAssociation != null && staffCohortAssociation.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(staffCohortAssociation); // http body (model) parameter
            }
            else
            {
                postBody = staffCohortAssociation; // byte array
            }
            
            // authentication (OAuth2) required
            // OAuth2 authentication
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            // An exception from the factory is thrown after the server has already received the
            // update.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutStaffCohortAssociation", response);
                if (exception != null) throw exception;
            }

            // The data slot is always null because a PUT returns no body to deserialize.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
               null);
        }

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for a specific staffCohortAssociation.</param>
        /// <param name="staffCohortAssociation">The staffCohortAssociation resource&#39;s properties to be updated.</param>
        /// <param name="ifMatch">Matches &#x60;ETag&#x60; values calculated for supported GET resourcesInformation on how concurrency control conformance is handled although the RalvoBex&#39;s ODS API implementation differs (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutStaffCohortAssociationAsync(string id, RalvoBexStaffCohortAssociation staffCohortAssociation, string ifMatch = null)
        {
             // The wrapper is dropped; errors surface through the Task.
             await PutStaffCohortAssociationAsyncWithHttpInfo(id, staffCohortAssociation, ifMatch);

        }

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for a specific staffCohortAssociation.</param>
        /// <param name="staffCohortAssociation">The staffCohortAssociation resource&#39;s properties to be updated.</param>
        /// <param name="ifMatch">Matches &#x60;ETag&#x60; values calculated for supported GET resourcesInformation on how concurrency control conformance is handled although the RalvoBex&#39;s ODS API implementation differs (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<Object>> PutStaffCohortAssociationAsyncWithHttpInfo(string id, RalvoBexStaffCohortAssociation staffCohortAssociation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new RalvoBex.MN.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StaffCohortAssociationsApi->PutStaffCohortAssociation");
            // verify the required parameter 'staffCohortAssociation' is set
            if (staffCohortAssociation == null)
                throw new RalvoBex.MN.Sdk.Client.ApiException(400, "Missing required parameter 'staffCohortAssociation' when calling StaffCohortAssociationsApi->PutStaffCohortAssociation");

            var path = "/ralvobex/staffCohortAssociations/{id}";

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
            // If-Match is added only when given, and Add throws if a default header of the same
            // name exists.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            if (staffCohortAssociation != null && staffCohortAssociation.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(staffCohortAssociation); // http body (model) parameter
            }
            else
            {
                postBody = staffCohortAssociation; // byte array
            }
            
            // authentication (OAuth2) required
            // OAuth2 authentication
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            // The factory is consulted only after the request has completed.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutStaffCohortAssociation", response);
                if (exception != null) throw exception;
            }

            // The status code and headers are returned with null data.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
               null);
        }

    }
}
