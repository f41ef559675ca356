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
    public class StudentSectionAssociationsApi : IStudentSectionAssociationsApi, IApiAccessor
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StudentSectionAssociationsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="basePath">The target service&#39;s base path in URL format</param>
        /// <returns></returns>
        public StudentSectionAssociationsApi(String basePath)
        {
            // Each call to this constructor builds a fresh Configuration, so only the base path is
            // set here. The access token and default headers start as whatever a new Configuration
            // holds.
            Configuration = new Configuration { BasePath = basePath };

            // The factory is read from the configuration once, at construction. Replacing
            // Configuration later does not change ExceptionFactory unless it is set again.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StudentSectionAssociationsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        /// <returns></returns>
        public StudentSectionAssociationsApi(Configuration configuration = null)
        {
            // With no configuration, this instance uses the object returned by
            // Configuration.Default. Any other holder of that object sees changes made through
            // this instance, such as AccessToken or DefaultHeader.
            if (configuration == null) // use the default one in Configuration
                Configuration = Configuration.Default;
            else
                Configuration = configuration;

            // As in the other constructor, the factory is copied now and is not re-read when
            // Configuration changes.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // The base path is read back from the RestSharp client held by
            // Configuration.ApiClient, not from Configuration.BasePath. If the two have been set
            // apart, this returns the client's value.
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
        public Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // Invoking a delegate with several targets returns only the last target's result,
                // so an exception built by an earlier handler would be lost. The getter therefore
                // refuses a combined delegate outright, and it checks this on every read rather
                // than once in the setter.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Until a constructor replaces it, this factory turns every response into null, so no
        /// response would raise an exception. Both constructors overwrite it with
        /// Configuration.DefaultExceptionFactory before any call can run.
        /// </summary>
        private Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Gets the default header.
        /// </summary>
        /// <returns>Dictionary of HTTP header</returns>
        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // ReadOnlyDictionary wraps the live dictionary rather than copying it, so later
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
            // This writes to the shared Configuration, so the header is sent by every API object
            // that uses the same Configuration.
            this.Configuration.AddDefaultHeader(key, value);
        }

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
        /// Deletes a studentSectionAssociations resource based on the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns></returns>
        public void DeleteStudentSectionAssociationById(string id, string ifMatch = null)
        {
             // This discards the ApiResponse, so status and headers are unavailable to the caller.
             // Failures still surface as exceptions from the ExceptionFactory.
             DeleteStudentSectionAssociationByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Deletes a studentSectionAssociations resource based on the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<object> DeleteStudentSectionAssociationByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSectionAssociationsApi->DeleteStudentSectionAssociationById");

            // The {id} placeholder is filled from pathParams by ApiClient. The key added below
            // must stay "id" to match the placeholder.
            var path = "/ralvobex/studentSectionAssociations/{id}";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<string, string>>();
            // The headers start as a copy of Configuration.DefaultHeader, so per-call headers
            // never leak into the shared configuration. Because the copy already holds the
            // defaults, the later Add calls for Accept, If-Match, If-None-Match or
            // Snapshot-Identifier throw ArgumentException if a default header already has that
            // name. Authorization is set through the indexer instead, so the bearer token replaces
            // any default Authorization header rather than clashing with it.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // A DELETE carries no body, so postBody stays null.
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // A Content-Type is still chosen even though no body is sent; the same value is passed
            // to CallApi for every verb.
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // The Accept header is only added when SelectHeaderAccept returns a value. A null
            // result leaves the header out instead of sending an empty one.
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The id has already been checked for null above, so this always adds the path value.
            // It is converted with ParameterToString before it replaces the placeholder.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match carries an ETag from an earlier read. The server can then refuse the delete
            // if the record changed since that read.
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
                                                                                                                    // authentication (oauth_2_0) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            
            // make the HTTP request
            IRestResponse response = (IRestResponse)Configuration.ApiClient.CallApi(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is taken before the ExceptionFactory runs, so the returned ApiResponse
            // reflects whatever status the factory chose to let through. RestSharp reports 0 when
            // no HTTP response was received at all.
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name passed here labels the failure. A null result means the
                // response is accepted, and the method goes on to build the ApiResponse.
                Exception exception = ExceptionFactory("DeleteStudentSectionAssociationById", response);
                if (exception != null) throw exception;
            }
            
            // ToDictionary throws ArgumentException if the response repeats a header name, so a
            // response with duplicate headers fails here even after the ExceptionFactory has
            // accepted it. The body is null because a delete returns no model.
            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Deletes a studentSectionAssociations resource based on the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteStudentSectionAssociationByIdAsync(string id, string ifMatch = null)
        {
             // This is the async twin of DeleteStudentSectionAssociationById. Like the sync form,
             // it drops the ApiResponse and relies on the ExceptionFactory for failures.
             await DeleteStudentSectionAssociationByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// Deletes a studentSectionAssociations resource based on the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<object>> DeleteStudentSectionAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSectionAssociationsApi->DeleteStudentSectionAssociationById");

            // This body mirrors the sync delete line for line. Changes to headers or parameters
            // must be made in both.
            var path = "/ralvobex/studentSectionAssociations/{id}";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<string, string>>();
            // The same header rules apply as in the sync form: defaults are copied, named headers
            // are added with Add, and Authorization is overwritten via the indexer.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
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
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // This path value must use the key "id" to match the {id} placeholder in the path
            // above.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The optional ETag makes the delete conditional on the record being unchanged.
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
                                                                                                                    // authentication (oauth_2_0) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is captured before the factory decides whether to throw.
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name is the same as in the sync form, so a factory cannot tell the
                // two apart by name.
                Exception exception = ExceptionFactory("DeleteStudentSectionAssociationById", response);
                if (exception != null) throw exception;
            }
            
            // Duplicate response header names make ToDictionary throw here as well.
            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Retrieves deleted resources based on change version. The &#x60;Page Token&#x60; in the response header, retrieved by iterating through the records as represented in  the &#x60;deletes&#x60; response, is point-in-time specific.  
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets a limit on the number of results returned.  The default and maximum limit is 200. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on the change version for which to search. The first valid change version is 350000 (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on the change version for which to search. The first valid change version is 350000 (optional)</param>
        /// <param name="totalCount">Indicate if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided.  (optional, default to false)</param>
        /// <param name="snapshotIdentifier">The &#x60;Snapshot-Identifier&#x60; represents the state of the data for the duration that a client is iterating through pages of 200 results in each page. This snapshot is only maintained for 60 minutes.</param>
        /// <returns>List&lt;TrackedChangesRalvoBexStudentSectionAssociationDelete&gt;</returns>
        public List<TrackedChangesRalvoBexStudentSectionAssociationDelete> DeletesStudentSectionAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Only Data is returned, so response headers such as Total-Count are lost. Callers
             // that need the count should use DeletesStudentSectionAssociationsWithHttpInfo with
             // totalCount set to true.
             ApiResponse<List<TrackedChangesRalvoBexStudentSectionAssociationDelete>> localVarResponse = DeletesStudentSectionAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves deleted resources based on change version. The &#x60;Page Token&#x60; in the response header, retrieved by iterating through the records as represented in  the &#x60;deletes&#x60; response, is point-in-time specific.  
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets a limit on the number of results returned.  The default and maximum limit is 200. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on the change version for which to search. The first valid change version is 350000 (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on the change version for which to search. The first valid change version is 350000 (optional)</param>
        /// <param name="totalCount">Indicate if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided.  (optional, default to false)</param>
        /// <param name="snapshotIdentifier">The &#x60;Snapshot-Identifier&#x60; represents the state of the data for the duration that a client is iterating through pages of 200 results in each page. This snapshot is only maintained for 60 minutes.</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStudentSectionAssociationDelete&gt;</returns>
        public ApiResponse<List<TrackedChangesRalvoBexStudentSectionAssociationDelete>> DeletesStudentSectionAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // This is a fixed path with no placeholders, so pathParams stays empty.
            var path = "/ralvobex/studentSectionAssociations/deletes";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<string, string>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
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
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Paging parameters are sent only when given, and an omitted value lets the server
            // default apply. For example, offset 400 with limit 200 asks for the third page of 200
            // records.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The change-version bounds are sent independently. Either one alone gives a half-open
            // range.
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // Total-Count comes back only in a response header, which the plain
            // DeletesStudentSectionAssociations method discards.
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot identifier travels as a header, not a query value. Paging under one
            // identifier keeps the pages consistent with a single state of the data.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
                                                                                                                                                    // authentication (oauth_2_0) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            
            // make the HTTP request
            IRestResponse response = (IRestResponse)Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is taken before the factory runs; Data below is deserialized only when
            // the factory returns null.
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // A null result from the factory means the response is accepted, and
                // deserialization proceeds.
                Exception exception = ExceptionFactory("DeletesStudentSectionAssociations", response);
                if (exception != null) throw exception;
            }
            
            // The body is deserialized as a list of delete records. Headers are copied first, so
            // duplicate header names throw before any deserialization.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentSectionAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentSectionAssociationDelete>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentSectionAssociationDelete>)));
            
        }

        /// <summary>
        /// Retrieves deleted resources based on change version. The &#x60;Page Token&#x60; in the response header, retrieved by iterating through the records as represented in  the &#x60;deletes&#x60; response, is point-in-time specific.  
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets a limit on the number of results returned.  The default and maximum limit is 200. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on the change version for which to search. The first valid change version is 350000 (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on the change version for which to search. The first valid change version is 350000 (optional)</param>
        /// <param name="totalCount">Indicate if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided.  (optional, default to false)</param>
        /// <param name="snapshotIdentifier">The &#x60;Snapshot-Identifier&#x60; represents the state of the data for the duration that a client is iterating through pages of 200 results in each page. This snapshot is only maintained for 60 minutes.</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStudentSectionAssociationDelete&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentSectionAssociationDelete>> DeletesStudentSectionAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // This is the async form of the deletes call; it likewise returns only Data and drops
             // the headers.
             ApiResponse<List<TrackedChangesRalvoBexStudentSectionAssociationDelete>> localVarResponse = await DeletesStudentSectionAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves deleted resources based on change version. The &#x60;Page Token&#x60; in the response header, retrieved by iterating through the records as represented in  the &#x60;deletes&#x60; response, is point-in-time specific.  
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets a limit on the number of results returned.  The default and maximum limit is 200. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on the change version for which to search. The first valid change version is 350000 (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on the change version for which to search. The first valid change version is 350000 (optional)</param>
        /// <param name="totalCount">Indicate if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided.  (optional, default to false)</param>
        /// <param name="snapshotIdentifier">The &#x60;Snapshot-Identifier&#x60; represents the state of the data for the duration that a client is iterating through pages of 200 results in each page. This snapshot is only maintained for 60 minutes.</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStudentSectionAssociationDelete&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentSectionAssociationDelete>>> DeletesStudentSectionAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // This mirrors the sync deletes request. Both must change together.
            var path = "/ralvobex/studentSectionAssociations/deletes";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<string, string>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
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
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // As in the sync form, a null paging value is left out so the server default applies.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot identifier is a header; adding it with Add throws if DefaultHeader
            // already defines Snapshot-Identifier.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
                                                                                                                                                    // authentication (oauth_2_0) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is captured before the factory check.
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesStudentSectionAssociations", response);
                if (exception != null) throw exception;
            }
            
            // This deserializes the same list type as the sync deletes call.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentSectionAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentSectionAssociationDelete>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentSectionAssociationDelete>)));
            
        }

        /// <summary>
        /// Retrieves specific resources based on the supplied query parameters. Results are returned using \&quot;pages\&quot; of pre-set size. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets a limit on the number of results returned.  The default and maximum limit is 200. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on the change version for which to search. The first valid change version is 350000 (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on the change version for which to search. The first valid change version is 350000 (optional)</param>
        /// <param name="totalCount">Indicate if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided.  (optional, default to false)</param>
        /// <param name="beginDate"> (optional)</param>
        /// <param name="localCourseCode"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <param name="schoolYear"> (optional)</param>
        /// <param name="sectionIdentifier"> (optional)</param>
        /// <param name="sessionName"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="attemptStatusDescriptor"> (optional)</param>
        /// <param name="repeatIdentifierDescriptor"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="homeroomIndicator"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="teacherStudentDataLinkExclusion"> (optional)</param>
        /// <param name="snapshotIdentifier">The &#x60;Snapshot-Identifier&#x60; represents the state of the data for the duration that a client is iterating through pages of 200 results in each page. This snapshot is only maintained for 60 minutes.</param>
        /// <returns>List&lt;RalvoBexStudentSectionAssociation&gt;</returns>
        public List<RalvoBexStudentSectionAssociation> GetStudentSectionAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string studentUniqueId = null, string attemptStatusDescriptor = null, string repeatIdentifierDescriptor = null, DateTime? endDate = null, bool? homeroomIndicator = null, string id = null, bool? teacherStudentDataLinkExclusion = null, string snapshotIdentifier = null)
        {
             // This returns only the list. Total-Count and other headers need
             // GetStudentSectionAssociationsWithHttpInfo.
             ApiResponse<List<RalvoBexStudentSectionAssociation>> localVarResponse = GetStudentSectionAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, beginDate, localCourseCode, schoolId, schoolYear, sectionIdentifier, sessionName, studentUniqueId, attemptStatusDescriptor, repeatIdentifierDescriptor, endDate, homeroomIndicator, id, teacherStudentDataLinkExclusion, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves specific resources based on the supplied query parameters. Results are returned using \&quot;pages\&quot; of pre-set size. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets a limit on the number of results returned.  The default and maximum limit is 200. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on the change version for which to search. The first valid change version is 350000 (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on the change version for which to search. The first valid change version is 350000 (optional)</param>
        /// <param name="totalCount">Indicate if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided.  (optional, default to false)</param>
        /// <param name="beginDate"> (optional)</param>
        /// <param name="localCourseCode"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <param name="schoolYear"> (optional)</param>
        /// <param name="sectionIdentifier"> (optional)</param>
        /// <param name="sessionName"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="attemptStatusDescriptor"> (optional)</param>
        /// <param name="repeatIdentifierDescriptor"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="homeroomIndicator"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="teacherStudentDataLinkExclusion"> (optional)</param>
        /// <param name="snapshotIdentifier">The &#x60;Snapshot-Identifier&#x60; represents the state of the data for the duration that a client is iterating through pages of 200 results in each page. This snapshot is only maintained for 60 minutes.</param>
        /// <returns>ApiResponse of List&lt;RalvoBexStudentSectionAssociation&gt;</returns>
        public ApiResponse<List<RalvoBexStudentSectionAssociation>> GetStudentSectionAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string studentUniqueId = null, string attemptStatusDescriptor = null, string repeatIdentifierDescriptor = null, DateTime? endDate = null, bool? homeroomIndicator = null, string id = null, bool? teacherStudentDataLinkExclusion = null, string snapshotIdentifier = null)
        {

            // Filters are passed as query values on the collection path; no path placeholders are
            // used.
            var path = "/ralvobex/studentSectionAssociations";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<string, string>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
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
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Every filter below is added only when non-null, so leaving all of them null lists
            // records with only the server's default paging.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The DateTime filters are turned into query text by ParameterToKeyValuePairs, so
            // their format is set by ApiClient, not here.
            if (beginDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (localCourseCode != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "localCourseCode", localCourseCode)); // query parameter
            if (schoolId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (schoolYear != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolYear", schoolYear)); // query parameter
            if (sectionIdentifier != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "sectionIdentifier", sectionIdentifier)); // query parameter
            if (sessionName != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "sessionName", sessionName)); // query parameter
            if (studentUniqueId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (attemptStatusDescriptor != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "attemptStatusDescriptor", attemptStatusDescriptor)); // query parameter
            if (repeatIdentifierDescriptor != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "repeatIdentifierDescriptor", repeatIdentifierDescriptor)); // query parameter
            if (endDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "endDate", endDate)); // query parameter
            if (homeroomIndicator != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "homeroomIndicator", homeroomIndicator)); // query parameter
            // Here id is a query filter on the collection, unlike the by-id calls, where it fills
            // the path.
            if (id != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (teacherStudentDataLinkExclusion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "teacherStudentDataLinkExclusion", teacherStudentDataLinkExclusion)); // query parameter
            // The snapshot identifier is a header, not a query value, so it is added to
            // headerParams.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
                                                                                                                                                    // authentication (oauth_2_0) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            
            // make the HTTP request
            IRestResponse response = (IRestResponse)Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is captured before the factory check.
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // A null result from the factory lets deserialization proceed.
                Exception exception = ExceptionFactory("GetStudentSectionAssociations", response);
                if (exception != null) throw exception;
            }
            
            // The body is deserialized as a list of RalvoBexStudentSectionAssociation.
            return new ApiResponse<List<RalvoBexStudentSectionAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentSectionAssociation>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentSectionAssociation>)));
            
        }

        /// <summary>
        /// Retrieves specific resources based on the supplied query parameters. Results are returned using \&quot;pages\&quot; of pre-set size. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets a limit on the number of results returned.  The default and maximum limit is 200. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on the change version for which to search. The first valid change version is 350000 (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on the change version for which to search. The first valid change version is 350000 (optional)</param>
        /// <param name="totalCount">Indicate if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided.  (optional, default to false)</param>
        /// <param name="beginDate"> (optional)</param>
        /// <param name="localCourseCode"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <param name="schoolYear"> (optional)</param>
        /// <param name="sectionIdentifier"> (optional)</param>
        /// <param name="sessionName"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="attemptStatusDescriptor"> (optional)</param>
        /// <param name="repeatIdentifierDescriptor"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="homeroomIndicator"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="teacherStudentDataLinkExclusion"> (optional)</param>
        /// <param name="snapshotIdentifier">The &#x60;Snapshot-Identifier&#x60; represents the state of the data for the duration that a client is iterating through pages of 200 results in each page. This snapshot is only maintained for 60 minutes.</param>
        /// <returns>Task of List&lt;RalvoBexStudentSectionAssociation&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexStudentSectionAssociation>> GetStudentSectionAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string studentUniqueId = null, string attemptStatusDescriptor = null, string repeatIdentifierDescriptor = null, DateTime? endDate = null, bool? homeroomIndicator = null, string id = null, bool? teacherStudentDataLinkExclusion = null, string snapshotIdentifier = null)
        {
             // This is the async form of the list call; it returns Data only.
             ApiResponse<List<RalvoBexStudentSectionAssociation>> localVarResponse = await GetStudentSectionAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, beginDate, localCourseCode, schoolId, schoolYear, sectionIdentifier, sessionName, studentUniqueId, attemptStatusDescriptor, repeatIdentifierDescriptor, endDate, homeroomIndicator, id, teacherStudentDataLinkExclusion, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves specific resources based on the supplied query parameters. Results are returned using \&quot;pages\&quot; of pre-set size. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets a limit on the number of results returned.  The default and maximum limit is 200. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on the change version for which to search. The first valid change version is 350000 (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on the change version for which to search. The first valid change version is 350000 (optional)</param>
        /// <param name="totalCount">Indicate if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided.  (optional, default to false)</param>
        /// <param name="beginDate"> (optional)</param>
        /// <param name="localCourseCode"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <param name="schoolYear"> (optional)</param>
        /// <param name="sectionIdentifier"> (optional)</param>
        /// <param name="sessionName"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="attemptStatusDescriptor"> (optional)</param>
        /// <param name="repeatIdentifierDescriptor"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="homeroomIndicator"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="teacherStudentDataLinkExclusion"> (optional)</param>
        /// <param name="snapshotIdentifier">The &#x60;Snapshot-Identifier&#x60; represents the state of the data for the duration that a client is iterating through pages of 200 results in each page. This snapshot is only maintained for 60 minutes.</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexStudentSectionAssociation&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentSectionAssociation>>> GetStudentSectionAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string studentUniqueId = null, string attemptStatusDescriptor = null, string repeatIdentifierDescriptor = null, DateTime? endDate = null, bool? homeroomIndicator = null, string id = null, bool? teacherStudentDataLinkExclusion = null, string snapshotIdentifier = null)
        {

            // This mirrors the sync list request. The filter order and names must stay in step
            // with it.
            var path = "/ralvobex/studentSectionAssociations";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<string, string>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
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
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // As in the sync form, omitted filters and paging values are left out so the server
            // defaults apply.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (beginDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (localCourseCode != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "localCourseCode", localCourseCode)); // query parameter
            if (schoolId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolId", schoolId)); // query parameter
            if (schoolYear != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolYear", schoolYear)); // query parameter
            if (sectionIdentifier != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "sectionIdentifier", sectionIdentifier)); // query parameter
            if (sessionName != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "sessionName", sessionName)); // query parameter
            if (studentUniqueId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (attemptStatusDescriptor != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "attemptStatusDescriptor", attemptStatusDescriptor)); // query parameter
            if (repeatIdentifierDescriptor != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "repeatIdentifierDescriptor", repeatIdentifierDescriptor)); // query parameter
            if (endDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "endDate", endDate)); // query parameter
            if (homeroomIndicator != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "homeroomIndicator", homeroomIndicator)); // query parameter
            // The id here is a query filter, not a path value.
            if (id != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (teacherStudentDataLinkExclusion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "teacherStudentDataLinkExclusion", teacherStudentDataLinkExclusion)); // query parameter
            // The snapshot identifier goes in a header; Add throws on a clash with a default
            // Snapshot-Identifier header.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
                                                                                                                                                    // authentication (oauth_2_0) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is captured before the factory check.
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentSectionAssociations", response);
                if (exception != null) throw exception;
            }
            
            // This deserializes the same list type as the sync list call.
            return new ApiResponse<List<RalvoBexStudentSectionAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentSectionAssociation>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentSectionAssociation>)));
            
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (the &#39;id&#39; field).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">The &#x60;Snapshot-Identifier&#x60; represents the state of the data for the duration that a client is iterating through pages of 200 results in each page. This snapshot is only maintained for 60 minutes.</param>
        /// <returns>RalvoBexStudentSectionAssociation</returns>
        public RalvoBexStudentSectionAssociation GetStudentSectionAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // Only Data is returned, so the ETag header needed for a later If-Match or
             // If-None-Match is dropped. Use the WithHttpInfo form to read it.
             ApiResponse<RalvoBexStudentSectionAssociation> localVarResponse = GetStudentSectionAssociationsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (the &#39;id&#39; field).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">The &#x60;Snapshot-Identifier&#x60; represents the state of the data for the duration that a client is iterating through pages of 200 results in each page. This snapshot is only maintained for 60 minutes.</param>
        /// <returns>ApiResponse of RalvoBexStudentSectionAssociation</returns>
        public ApiResponse<RalvoBexStudentSectionAssociation> GetStudentSectionAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSectionAssociationsApi->GetStudentSectionAssociationsById");

            // The {id} placeholder is filled from pathParams by ApiClient.
            var path = "/ralvobex/studentSectionAssociations/{id}";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<string, string>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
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
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // This must use the key "id" to match the placeholder in the path.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match sends a previously returned ETag. The server can then skip resending
            // an unchanged record, and what the caller receives in that case depends on the
            // ExceptionFactory and on deserialization.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // The snapshot identifier is sent as a header for reads that must match a paging
            // snapshot.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
                                                                                                                                                    // authentication (oauth_2_0) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            
            // make the HTTP request
            IRestResponse response = (IRestResponse)Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is captured before the factory check.
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // A null result from the factory lets deserialization proceed.
                Exception exception = ExceptionFactory("GetStudentSectionAssociationsById", response);
                if (exception != null) throw exception;
            }
            
            // The body is deserialized as a single record rather than a list.
            return new ApiResponse<RalvoBexStudentSectionAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentSectionAssociation) Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentSectionAssociation)));
            
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (the &#39;id&#39; field).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">The &#x60;Snapshot-Identifier&#x60; represents the state of the data for the duration that a client is iterating through pages of 200 results in each page. This snapshot is only maintained for 60 minutes.</param>
        /// <returns>Task of RalvoBexStudentSectionAssociation</returns>
        public async System.Threading.Tasks.Task<RalvoBexStudentSectionAssociation> GetStudentSectionAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // This is the async by-id read; it returns Data only and drops the ETag header.
             ApiResponse<RalvoBexStudentSectionAssociation> localVarResponse = await GetStudentSectionAssociationsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (the &#39;id&#39; field).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">The &#x60;Snapshot-Identifier&#x60; represents the state of the data for the duration that a client is iterating through pages of 200 results in each page. This snapshot is only maintained for 60 minutes.</param>
        /// <returns>Task of ApiResponse (RalvoBexStudentSectionAssociation)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentSectionAssociation>> GetStudentSectionAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSectionAssociationsApi->GetStudentSectionAssociationsById");

            // This mirrors the sync by-id request. Both must change together.
            var path = "/ralvobex/studentSectionAssociations/{id}";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<string, string>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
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
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // This path value must use the key "id" to match the {id} placeholder.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The optional ETag lets the server skip resending an unchanged record.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // The snapshot identifier is sent as a header.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
                                                                                                                                                    // authentication (oauth_2_0) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is captured before the factory check.
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentSectionAssociationsById", response);
                if (exception != null) throw exception;
            }
            
            // This deserializes a single record, as in the sync form.
            return new ApiResponse<RalvoBexStudentSectionAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentSectionAssociation) Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentSectionAssociation)));
            
        }

        /// <summary>
        /// Retrieves change version values and a discriminator value for impacted resources, which can be used to determine which composite or descriptor, or both, changed value impacted a resource. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets a limit on the number of results returned. The default and maximum limit is 200. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on the change version for which to search. The first valid change version is 350000. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on the change version for which to search. The first valid change version is 350000. (optional)</param>
        /// <param name="totalCount">Indicate if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">The &#x60;Snapshot-Identifier&#x60; represents the state of the data for the duration that a client is iterating through pages of 200 results in each page. This snapshot is only maintained for 60 minutes.</param>
        /// <returns>List&lt;TrackedChangesRalvoBexStudentSectionAssociationKeyChange&gt;</returns>
        public List<TrackedChangesRalvoBexStudentSectionAssociationKeyChange> KeyChangesStudentSectionAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Only Data is returned; use the WithHttpInfo form to read Total-Count.
             ApiResponse<List<TrackedChangesRalvoBexStudentSectionAssociationKeyChange>> localVarResponse = KeyChangesStudentSectionAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves change version values and a discriminator value for impacted resources, which can be used to determine which composite or descriptor, or both, changed value impacted a resource. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets a limit on the number of results returned. The default and maximum limit is 200. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on the change version for which to search. The first valid change version is 350000. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on the change version for which to search. The first valid change version is 350000. (optional)</param>
        /// <param name="totalCount">Indicate if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">The &#x60;Snapshot-Identifier&#x60; represents the state of the data for the duration that a client is iterating through pages of 200 results in each page. This snapshot is only maintained for 60 minutes.</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStudentSectionAssociationKeyChange&gt;</returns>
        public ApiResponse<List<TrackedChangesRalvoBexStudentSectionAssociationKeyChange>> KeyChangesStudentSectionAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // This is a fixed path for key-change records; pathParams stays empty.
            var path = "/ralvobex/studentSectionAssociations/keyChanges";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<string, string>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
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
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Paging values are sent only when given, so omitted ones fall back to the server
            // defaults.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The change-version bounds filter which key changes come back; either may be sent
            // alone.
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot identifier is a header, as in the other paged reads.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
                                                                                                                                                    // authentication (oauth_2_0) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            
            // make the HTTP request
            IRestResponse response = (IRestResponse)Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is captured before the factory check.
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // A null result from the factory lets deserialization proceed.
                Exception exception = ExceptionFactory("KeyChangesStudentSectionAssociations", response);
                if (exception != null) throw exception;
            }
            
            // The body is deserialized as a list of key-change records.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentSectionAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentSectionAssociationKeyChange>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentSectionAssociationKeyChange>)));
            
        }

        /// <summary>
        /// Retrieves change version values and a discriminator value for impacted resources, which can be used to determine which composite or descriptor, or both, changed value impacted a resource. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets a limit on the number of results returned. The default and maximum limit is 200. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on the change version for which to search. The first valid change version is 350000. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on the change version for which to search. The first valid change version is 350000. (optional)</param>
        /// <param name="totalCount">Indicate if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">The &#x60;Snapshot-Identifier&#x60; represents the state of the data for the duration that a client is iterating through pages of 200 results in each page. This snapshot is only maintained for 60 minutes.</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStudentSectionAssociationKeyChange&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentSectionAssociationKeyChange>> KeyChangesStudentSectionAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // This is the async key-changes call; it returns Data only.
             ApiResponse<List<TrackedChangesRalvoBexStudentSectionAssociationKeyChange>> localVarResponse = await KeyChangesStudentSectionAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves change version values and a discriminator value for impacted resources, which can be used to determine which composite or descriptor, or both, changed value impacted a resource. 
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets a limit on the number of results returned. The default and maximum limit is 200. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on the change version for which to search. The first valid change version is 350000. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on the change version for which to search. The first valid change version is 350000. (optional)</param>
        /// <param name="totalCount">Indicate if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">The &#x60;Snapshot-Identifier&#x60; represents the state of the data for the duration that a client is iterating through pages of 200 results in each page. This snapshot is only maintained for 60 minutes.</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStudentSectionAssociationKeyChange&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentSectionAssociationKeyChange>>> KeyChangesStudentSectionAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // This mirrors the sync key-changes request. Both must change together.
            var path = "/ralvobex/studentSectionAssociations/keyChanges";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<string, string>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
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
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // As in the sync form, a null paging value is left out.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot identifier is added with Add, so it clashes with a default header of
            // the same name.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
                                                                                                                                                    // authentication (oauth_2_0) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is captured before the factory check.
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesStudentSectionAssociations", response);
                if (exception != null) throw exception;
            }
            
            // This deserializes the same key-change list type as the sync call.
            return new ApiResponse<List<TrackedChangesRalvoBexStudentSectionAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexStudentSectionAssociationKeyChange>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexStudentSectionAssociationKeyChange>)));
            
        }

        /// <summary>
        /// Updates or creates a resource based on the resource identifier if the resource doesn&#39;t exist. All resources accept a client-supplied identifier as a string)  
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentSectionAssociation">The student section association JSON object to  create.</param>
        /// <returns></returns>
        public void PostStudentSectionAssociation(RalvoBexStudentSectionAssociation studentSectionAssociation)
        {
             // The ApiResponse is discarded, so response headers such as ETag are unavailable to
             // the caller.
             PostStudentSectionAssociationWithHttpInfo(studentSectionAssociation);
        }

        /// <summary>
        /// Updates or creates a resource based on the resource identifier if the resource doesn&#39;t exist. All resources accept a client-supplied identifier as a string)  
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentSectionAssociation">The student section association JSON object to  create.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<object> PostStudentSectionAssociationWithHttpInfo(RalvoBexStudentSectionAssociation studentSectionAssociation)
        {
            // verify the required parameter 'studentSectionAssociation' is set
            if (studentSectionAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentSectionAssociation' when calling StudentSectionAssociationsApi->PostStudentSectionAssociation");

            // POST goes to the collection path; the record itself carries what the server uses to
            // match an existing one.
            var path = "/ralvobex/studentSectionAssociations";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<string, string>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // The body is set below from the model; it starts null.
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
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The model is serialized by ApiClient, so the JSON shape depends on its serializer
            // settings.
            if (studentSectionAssociation != null && studentSectionAssociation.GetType() != typeof(byte[]))
            {
                postBody = Configuration.ApiClient.Serialize(studentSectionAssociation); // http body (model) parameter
            }
            else
            {
                postBody = studentSectionAssociation; // byte array
            }
            // authentication (oauth_2_0) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            
            // make the HTTP request
            IRestResponse response = (IRestResponse)Configuration.ApiClient.CallApi(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is captured before the factory check.
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // A null result from the factory means the write is treated as accepted.
                Exception exception = ExceptionFactory("PostStudentSectionAssociation", response);
                if (exception != null) throw exception;
            }
            
            // A POST returns no model, so Data is null; only the status and headers are returned.
            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Updates or creates a resource based on the resource identifier if the resource doesn&#39;t exist. All resources accept a client-supplied identifier as a string)  
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentSectionAssociation">The student section association JSON object to  create.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostStudentSectionAssociationAsync(RalvoBexStudentSectionAssociation studentSectionAssociation)
        {
             // This is the async POST; like the sync form, it drops the ApiResponse.
             await PostStudentSectionAssociationAsyncWithHttpInfo(studentSectionAssociation);

        }

        /// <summary>
        /// Updates or creates a resource based on the resource identifier if the resource doesn&#39;t exist. All resources accept a client-supplied identifier as a string)  
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentSectionAssociation">The student section association JSON object to  create.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<object>> PostStudentSectionAssociationAsyncWithHttpInfo(RalvoBexStudentSectionAssociation studentSectionAssociation)
        {
            // verify the required parameter 'studentSectionAssociation' is set
            if (studentSectionAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentSectionAssociation' when calling StudentSectionAssociationsApi->PostStudentSectionAssociation");

            // This mirrors the sync POST. Both must change together.
            var path = "/ralvobex/studentSectionAssociations";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<string, string>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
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
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The model is serialized exactly as in the sync form.
            if (studentSectionAssociation != null && studentSectionAssociation.GetType() != typeof(byte[]))
            {
                postBody = Configuration.ApiClient.Serialize(studentSectionAssociation); // http body (model) parameter
            }
            else
            {
                postBody = studentSectionAssociation; // byte array
            }
            // authentication (oauth_2_0) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is captured before the factory check.
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // A null result from the factory means the write is treated as accepted.
                Exception exception = ExceptionFactory("PostStudentSectionAssociation", response);
                if (exception != null) throw exception;
            }
            
            // Data is null because a POST returns no model.
            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Updates a student section association resource based on the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="studentSectionAssociation">The student section association JSON object for the resource to  create or update.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns></returns>
        public void PutStudentSectionAssociation(string id, RalvoBexStudentSectionAssociation studentSectionAssociation, string ifMatch = null)
        {
             // The ApiResponse is discarded, so the new ETag from the response is not returned to
             // the caller.
             PutStudentSectionAssociationWithHttpInfo(id, studentSectionAssociation, ifMatch);
        }

        /// <summary>
        /// Updates a student section association resource based on the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="studentSectionAssociation">The student section association JSON object for the resource to  create or update.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<object> PutStudentSectionAssociationWithHttpInfo(string id, RalvoBexStudentSectionAssociation studentSectionAssociation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSectionAssociationsApi->PutStudentSectionAssociation");
            // verify the required parameter 'studentSectionAssociation' is set
            if (studentSectionAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentSectionAssociation' when calling StudentSectionAssociationsApi->PutStudentSectionAssociation");

            // The {id} placeholder is filled from pathParams, and the record goes in the body.
            var path = "/ralvobex/studentSectionAssociations/{id}";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<string, string>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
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
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // This must use the key "id" to match the placeholder.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match makes the update conditional on the stored record still carrying this ETag.
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The model is serialized by ApiClient into the request body.
            if (studentSectionAssociation != null && studentSectionAssociation.GetType() != typeof(byte[]))
            {
                postBody = Configuration.ApiClient.Serialize(studentSectionAssociation); // http body (model) parameter
            }
            else
            {
                postBody = studentSectionAssociation; // byte array
            }
            // authentication (oauth_2_0) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            
            // make the HTTP request
            IRestResponse response = (IRestResponse)Configuration.ApiClient.CallApi(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is captured before the factory check.
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // A null result from the factory means the update is treated as accepted.
                Exception exception = ExceptionFactory("PutStudentSectionAssociation", response);
                if (exception != null) throw exception;
            }
            
            // A PUT returns no model, so Data is null.
            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Updates a student section association resource based on the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="studentSectionAssociation">The student section association JSON object for the resource to  create or update.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutStudentSectionAssociationAsync(string id, RalvoBexStudentSectionAssociation studentSectionAssociation, string ifMatch = null)
        {
             // This is the async PUT; it drops the ApiResponse like the sync form.
             await PutStudentSectionAssociationAsyncWithHttpInfo(id, studentSectionAssociation, ifMatch);

        }

        /// <summary>
        /// Updates a student section association resource based on the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="studentSectionAssociation">The student section association JSON object for the resource to  create or update.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<object>> PutStudentSectionAssociationAsyncWithHttpInfo(string id, RalvoBexStudentSectionAssociation studentSectionAssociation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSectionAssociationsApi->PutStudentSectionAssociation");
            // verify the required parameter 'studentSectionAssociation' is set
            if (studentSectionAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentSectionAssociation' when calling StudentSectionAssociationsApi->PutStudentSectionAssociation");

            // This mirrors the sync PUT. Both must change together.
            var path = "/ralvobex/studentSectionAssociations/{id}";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<string, string>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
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
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // This must use the key "id" to match the placeholder.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The optional ETag makes the update conditional on the record being unchanged.
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The model is serialized as in the sync form.
            if (studentSectionAssociation != null && studentSectionAssociation.GetType() != typeof(byte[]))
            {
                postBody = Configuration.ApiClient.Serialize(studentSectionAssociation); // http body (model) parameter
            }
            else
            {
                postBody = studentSectionAssociation; // byte array
            }
            // authentication (oauth_2_0) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is captured before the factory check.
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // A null result from the factory means the update is treated as accepted.
                Exception exception = ExceptionFactory("PutStudentSectionAssociation", response);
                if (exception != null) throw exception;
            }
            
            // Data is null because a PUT returns no model.
            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

    }
}
