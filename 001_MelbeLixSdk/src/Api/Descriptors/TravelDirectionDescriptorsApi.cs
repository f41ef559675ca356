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
    public partial class TravelDirectionDescriptorsApi : ITravelDirectionDescriptorsApi, IApiAccessor
    {
        public MelbeLix.Sdk.Client.Configuration Configuration { get; set; }
        /// <summary>
        /// Starts as a factory that never returns an exception, but both constructors replace it
        /// with Configuration.DefaultExceptionFactory, so this value only matters if the field is
        /// read before construction completes.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="TravelDirectionDescriptorsApi"/> class
        /// </summary>
        /// <param name="basePath"></param>
        public TravelDirectionDescriptorsApi(String basePath)
        {
            // A fresh Configuration is built for this path alone, so headers, token and client set
            // on Configuration.Default do not apply to this instance.
            this.Configuration = new Configuration { BasePath = basePath };
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TravelDirectionDescriptorsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        /// <returns></returns>
        public TravelDirectionDescriptorsApi(Configuration configuration = null)
        {
            // Passing null shares Configuration.Default, so later changes to the default's token
            // or headers affect every instance built this way.
            if (configuration == null)
                this.Configuration = Configuration.Default;
            else
                this.Configuration = configuration;

            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Gets the Base Path
        /// </summary>
        public String GetBasePath()
        {
            // Reads the base URL from the REST client rather than from Configuration.BasePath, so
            // it reports what requests are actually sent to.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Gets or sets the ExceptionFactory
        /// </summary>
        public ExceptionFactory ExceptionFactory
        {
            get
            {
                // A delegate combined from several handlers would run each one and yield only the
                // last result, so a multicast factory is refused on read rather than letting one
                // handler's exception be silently dropped.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    // This throws on every read, so each API call fails here until a
                    // single-handler factory is assigned.
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Provides a dictionary-like interface for the default request headers.
        /// </summary>
        /// <value>A wrapper around the default headers collection exposed on the Configuration</value>
        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // The wrapper is read-only for callers, but it views the live
            // Configuration.DefaultHeader, so later changes to the configuration show through.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Deletes a TravelDirectionDescriptor Deletes an existing resource using the resource identifier. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A surrogate key used to uniquely identify a travelDirectionDescriptor resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> DeleteTravelDirectionDescriptorByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling TravelDirectionDescriptorsApi->DeleteTravelDirectionDescriptorById");

            var path = "/ralvobex/travelDirectionDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copies the default headers so the per-call Accept, If-Match and Authorization
            // entries never leak into Configuration.DefaultHeader.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                                        "application/json"            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);


            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                                        "application/json"            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            // Add throws if DefaultHeader already holds an Accept entry, so a default Accept
            // header makes every call fail here.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match carries the resource's ETag; when supplied, the delete goes ahead only if
            // the stored version still matches.
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Indexer assignment, unlike Add, replaces any Authorization already in the
                // default headers, so the configured token always wins; an empty or null token
                // sends no Authorization at all.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            var response = (IRestResponse)Configuration.ApiClient.CallApi(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            // The factory decides which responses count as failures; with a null factory, any
            // status code, errors included, is returned to the caller as a normal ApiResponse.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteTravelDirectionDescriptorById", response);
                if (exception != null) throw exception;
            }

            // The body is discarded; for a delete only the status code and headers are returned.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Deletes a TravelDirectionDescriptor Deletes an existing resource using the resource identifier. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A surrogate key used to uniquely identify a travelDirectionDescriptor resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteTravelDirectionDescriptorByIdAsync (string id, string ifMatch = null)
        {
             // The ApiResponse is dropped, so a caller of this method sees failures only through
             // exceptions thrown by ExceptionFactory.
             await DeleteTravelDirectionDescriptorByIdAsyncWithHttpInfo (id, ifMatch);

        }

        /// <summary>
        /// Deletes a TravelDirectionDescriptor Deletes an existing resource using the resource identifier. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A surrogate key used to uniquely identify a travelDirectionDescriptor resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteTravelDirectionDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling TravelDirectionDescriptorsApi->DeleteTravelDirectionDescriptorById");

            var path = "/ralvobex/travelDirectionDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                                        "application/json"            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);


            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                                        "application/json"            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Same If-Match precondition as the synchronous delete.
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteTravelDirectionDescriptorById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
        /// <summary>
        /// Retrieves deleted resources based on change version An optional step in supporting the Change Query feature specified by the ODS /Data Management API. Must use change query id of the from ‘cv-{changeVersionHash}’. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results to be returned. Set limit to 0 to return all the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bound (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bound (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response.  If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">If true, snapshot information from request will be used to override minChangeVersion and maxChangeVersion  parameters (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexTravelDirectionDescriptorDelete&gt;</returns>
        public List<TrackedChangesRalvoBexTravelDirectionDescriptorDelete> DeletesTravelDirectionDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             ApiResponse<List<TrackedChangesRalvoBexTravelDirectionDescriptorDelete>> localVarResponse = DeletesTravelDirectionDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves deleted resources based on change version An optional step in supporting the Change Query feature specified by the ODS /Data Management API. Must use change query id of the from ‘cv-{changeVersionHash}’. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results to be returned. Set limit to 0 to return all the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bound (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bound (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response.  If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">If true, snapshot information from request will be used to override minChangeVersion and maxChangeVersion  parameters (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexTravelDirectionDescriptorDelete&gt;</returns>
        public ApiResponse< List<TrackedChangesRalvoBexTravelDirectionDescriptorDelete> > DeletesTravelDirectionDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            var path = "/ralvobex/travelDirectionDescriptors/deletes";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                                        "application/json"            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);


            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                                        "application/json"            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Each optional filter is sent only when non-null, so an unset value lets the server
            // apply its own default rather than sending an explicit empty value.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // Per the parameter description, a limit of 0 asks for all results, which is not the
            // same as leaving limit unset.
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Use-Snapshot goes in a header, not the query string; when true the server may
            // override the min and max change versions sent above.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            var response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesTravelDirectionDescriptors", response);
                if (exception != null) throw exception;
            }

            // Deserialize runs only after the factory has accepted the response, so an error body
            // is never cast to the result list.
            return new ApiResponse<List<TrackedChangesRalvoBexTravelDirectionDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexTravelDirectionDescriptorDelete>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexTravelDirectionDescriptorDelete>)));
            
        }

        /// <summary>
        /// Retrieves deleted resources based on change version An optional step in supporting the Change Query feature specified by the ODS /Data Management API. Must use change query id of the from ‘cv-{changeVersionHash}’. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results to be returned. Set limit to 0 to return all the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bound (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bound (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response.  If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">If true, snapshot information from request will be used to override minChangeVersion and maxChangeVersion  parameters (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexTravelDirectionDescriptorDelete&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexTravelDirectionDescriptorDelete>> DeletesTravelDirectionDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             ApiResponse<List<TrackedChangesRalvoBexTravelDirectionDescriptorDelete>> localVarResponse = await DeletesTravelDirectionDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves deleted resources based on change version An optional step in supporting the Change Query feature specified by the ODS /Data Management API. Must use change query id of the from ‘cv-{changeVersionHash}’. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results to be returned. Set limit to 0 to return all the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bound (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bound (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response.  If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">If true, snapshot information from request will be used to override minChangeVersion and maxChangeVersion  parameters (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexTravelDirectionDescriptorDelete&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexTravelDirectionDescriptorDelete>>> DeletesTravelDirectionDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            var path = "/ralvobex/travelDirectionDescriptors/deletes";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                                        "application/json"            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);


            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                                        "application/json"            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesTravelDirectionDescriptors", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexTravelDirectionDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexTravelDirectionDescriptorDelete>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexTravelDirectionDescriptorDelete>)));
        }
        /// <summary>
        /// Retrieves specific resources based on the supplied descriptor foreign key values.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results to be returned. Set limit to 0 to return all the results. (optional)</param>
        /// <param name="pageToken">A token identifying the next page of results. (optional)</param>
        /// <param name="pageSize">The size (count) of the page of results to return. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bound (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bound (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response.  If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="codeValue">The text or phrase used to denote the descriptor. (optional)</param>
        /// <param name="description">A description of the descriptor. (optional)</param>
        /// <param name="effectiveBeginDate">The month, day, and year on which the descriptor becomes effective.  Alternate natural key value. (optional)</param>
        /// <param name="effectiveEndDate">The month, day, and year on which the descriptor is no longer effective. (optional)</param>
        /// <param name="id">An optional search parameter that is used to retrieve a specific travelDirectionDescriptor identified by a surrogate key. (optional)</param>
        /// <param name="_namespace">The namespace for the descriptor. (optional)</param>
        /// <param name="shortDescription">The short description of the descriptor. (optional)</param>
        /// <param name="useSnapshot">If true, snapshot information from request will be used to override minChangeVersion and maxChangeVersion  parameters (optional)</param>
        /// <returns>List&lt;RalvoBexTravelDirectionDescriptor&gt;</returns>
        public List<RalvoBexTravelDirectionDescriptor> GetTravelDirectionDescriptors(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
             ApiResponse<List<RalvoBexTravelDirectionDescriptor>> localVarResponse = GetTravelDirectionDescriptorsWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves specific resources based on the supplied descriptor foreign key values.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results to be returned. Set limit to 0 to return all the results. (optional)</param>
        /// <param name="pageToken">A token identifying the next page of results. (optional)</param>
        /// <param name="pageSize">The size (count) of the page of results to return. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bound (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bound (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response.  If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="codeValue">The text or phrase used to denote the descriptor. (optional)</param>
        /// <param name="description">A description of the descriptor. (optional)</param>
        /// <param name="effectiveBeginDate">The month, day, and year on which the descriptor becomes effective.  Alternate natural key value. (optional)</param>
        /// <param name="effectiveEndDate">The month, day, and year on which the descriptor is no longer effective. (optional)</param>
        /// <param name="id">An optional search parameter that is used to retrieve a specific travelDirectionDescriptor identified by a surrogate key. (optional)</param>
        /// <param name="_namespace">The namespace for the descriptor. (optional)</param>
        /// <param name="shortDescription">The short description of the descriptor. (optional)</param>
        /// <param name="useSnapshot">If true, snapshot information from request will be used to override minChangeVersion and maxChangeVersion  parameters (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexTravelDirectionDescriptor&gt;</returns>
        public ApiResponse< List<RalvoBexTravelDirectionDescriptor> > GetTravelDirectionDescriptorsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
            var path = "/ralvobex/travelDirectionDescriptors";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                                        "application/json"            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);


            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                                        "application/json"            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // pageToken and pageSize are a second paging scheme alongside offset and limit; both
            // are forwarded unchanged when set, and no choice is made between them here.
            if (pageToken != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            if (pageSize != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (codeValue != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter
            if (description != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter
            // DateTime values are formatted by ParameterToKeyValuePairs, so the date format on the
            // wire is set by ApiClient, not here.
            if (effectiveBeginDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter
            if (effectiveEndDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter
            if (id != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // The C# parameter carries a leading underscore because namespace is a keyword, but
            // the query key must stay "namespace" for the server to recognise it.
            if (_namespace != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (shortDescription != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            var response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetTravelDirectionDescriptors", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<RalvoBexTravelDirectionDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexTravelDirectionDescriptor>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexTravelDirectionDescriptor>)));
            
        }

        /// <summary>
        /// Retrieves specific resources based on the supplied descriptor foreign key values.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results to be returned. Set limit to 0 to return all the results. (optional)</param>
        /// <param name="pageToken">A token identifying the next page of results. (optional)</param>
        /// <param name="pageSize">The size (count) of the page of results to return. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bound (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bound (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response.  If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="codeValue">The text or phrase used to denote the descriptor. (optional)</param>
        /// <param name="description">A description of the descriptor. (optional)</param>
        /// <param name="effectiveBeginDate">The month, day, and year on which the descriptor becomes effective.  Alternate natural key value. (optional)</param>
        /// <param name="effectiveEndDate">The month, day, and year on which the descriptor is no longer effective. (optional)</param>
        /// <param name="id">An optional search parameter that is used to retrieve a specific travelDirectionDescriptor identified by a surrogate key. (optional)</param>
        /// <param name="_namespace">The namespace for the descriptor. (optional)</param>
        /// <param name="shortDescription">The short description of the descriptor. (optional)</param>
        /// <param name="useSnapshot">If true, snapshot information from request will be used to override minChangeVersion and maxChangeVersion  parameters (optional)</param>
        /// <returns>Task of List&lt;RalvoBexTravelDirectionDescriptor&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexTravelDirectionDescriptor>> GetTravelDirectionDescriptorsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
             ApiResponse<List<RalvoBexTravelDirectionDescriptor>> localVarResponse = await GetTravelDirectionDescriptorsAsyncWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves specific resources based on the supplied descriptor foreign key values.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results to be returned. Set limit to 0 to return all the results. (optional)</param>
        /// <param name="pageToken">A token identifying the next page of results. (optional)</param>
        /// <param name="pageSize">The size (count) of the page of results to return. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bound (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bound (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response.  If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="codeValue">The text or phrase used to denote the descriptor. (optional)</param>
        /// <param name="description">A description of the descriptor. (optional)</param>
        /// <param name="effectiveBeginDate">The month, day, and year on which the descriptor becomes effective.  Alternate natural key value. (optional)</param>
        /// <param name="effectiveEndDate">The month, day, and year on which the descriptor is no longer effective. (optional)</param>
        /// <param name="id">An optional search parameter that is used to retrieve a specific travelDirectionDescriptor identified by a surrogate key. (optional)</param>
        /// <param name="_namespace">The namespace for the descriptor. (optional)</param>
        /// <param name="shortDescription">The short description of the descriptor. (optional)</param>
        /// <param name="useSnapshot">If true, snapshot information from request will be used to override minChangeVersion and maxChangeVersion  parameters (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexTravelDirectionDescriptor&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexTravelDirectionDescriptor>>> GetTravelDirectionDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
            var path = "/ralvobex/travelDirectionDescriptors";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                                        "application/json"            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);


            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                                        "application/json"            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (pageToken != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            if (pageSize != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (codeValue != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter
            if (description != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter
            if (effectiveBeginDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter
            if (effectiveEndDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter
            if (id != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (_namespace != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (shortDescription != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetTravelDirectionDescriptors", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<RalvoBexTravelDirectionDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexTravelDirectionDescriptor>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexTravelDirectionDescriptor>)));
        }
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier. Note that this endpoint does not mimic bulk operations. It only contains parameters for an optimistic query. For bulk style operations use &#x60;GET /travelDirectionDescriptors&#x60; instead. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A surrogate key used to uniquely identify a travelDirectionDescriptor resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot">should snapshot be used? (optional)</param>
        /// <returns>RalvoBexTravelDirectionDescriptor</returns>
        public RalvoBexTravelDirectionDescriptor GetTravelDirectionDescriptorsById(string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             ApiResponse<RalvoBexTravelDirectionDescriptor> localVarResponse = GetTravelDirectionDescriptorsByIdWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier. Note that this endpoint does not mimic bulk operations. It only contains parameters for an optimistic query. For bulk style operations use &#x60;GET /travelDirectionDescriptors&#x60; instead. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A surrogate key used to uniquely identify a travelDirectionDescriptor resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot">should snapshot be used? (optional)</param>
        /// <returns>ApiResponse of RalvoBexTravelDirectionDescriptor</returns>
        public ApiResponse< RalvoBexTravelDirectionDescriptor > GetTravelDirectionDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling TravelDirectionDescriptorsApi->GetTravelDirectionDescriptorsById");

            var path = "/ralvobex/travelDirectionDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                                        "application/json"            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);


            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                                        "application/json"            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match with a known ETag lets the server answer without a body when the
            // resource is unchanged; Data may then be empty.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            var response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetTravelDirectionDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // Deserialize is called even for a body-less response such as the one If-None-Match
            // can produce; the outcome then depends on ApiClient.
            return new ApiResponse<RalvoBexTravelDirectionDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexTravelDirectionDescriptor) Configuration.ApiClient.Deserialize(response, typeof(RalvoBexTravelDirectionDescriptor)));
            
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier. Note that this endpoint does not mimic bulk operations. It only contains parameters for an optimistic query. For bulk style operations use &#x60;GET /travelDirectionDescriptors&#x60; instead. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A surrogate key used to uniquely identify a travelDirectionDescriptor resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot">should snapshot be used? (optional)</param>
        /// <returns>Task of RalvoBexTravelDirectionDescriptor</returns>
        public async System.Threading.Tasks.Task<RalvoBexTravelDirectionDescriptor> GetTravelDirectionDescriptorsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             ApiResponse<RalvoBexTravelDirectionDescriptor> localVarResponse = await GetTravelDirectionDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier. Note that this endpoint does not mimic bulk operations. It only contains parameters for an optimistic query. For bulk style operations use &#x60;GET /travelDirectionDescriptors&#x60; instead. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A surrogate key used to uniquely identify a travelDirectionDescriptor resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot">should snapshot be used? (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexTravelDirectionDescriptor)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexTravelDirectionDescriptor>> GetTravelDirectionDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling TravelDirectionDescriptorsApi->GetTravelDirectionDescriptorsById");

            var path = "/ralvobex/travelDirectionDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                                        "application/json"            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);


            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                                        "application/json"            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetTravelDirectionDescriptorsById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<RalvoBexTravelDirectionDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexTravelDirectionDescriptor) Configuration.ApiClient.Deserialize(response, typeof(RalvoBexTravelDirectionDescriptor)));
        }
        /// <summary>
        /// Retrieves partitioned counts based on change version.  An optional custom extension supported by the ODS / API. For use by internal support staff. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">The number of partitions to query. (optional)</param>
        /// <param name="minChangeVersion">Should only return counts for records newer than this change version. (optional)</param>
        /// <param name="maxChangeVersion">Should only return counts for records older than this change version. (optional)</param>
        /// <param name="codeValue">The text or phrase used to denote the descriptor. (optional)</param>
        /// <param name="description">A description of the descriptor. (optional)</param>
        /// <param name="effectiveBeginDate">The month, day, and year on which the descriptor becomes effective.  Alternate natural key value. (optional)</param>
        /// <param name="effectiveEndDate">The month, day, and year on which the descriptor is no longer effective. (optional)</param>
        /// <param name="id">An optional search parameter that is used to retrieve a specific travelDirectionDescriptor identified by a surrogate key. (optional)</param>
        /// <param name="_namespace">The namespace for the descriptor. (optional)</param>
        /// <param name="shortDescription">The short description of the descriptor. (optional)</param>
        /// <param name="useSnapshot">If true, snapshot information from request will be used to override minChangeVersion and maxChangeVersion  parameters (optional)</param>
        /// <returns>InlineResponse200</returns>
        public InlineResponse200 GetTravelDirectionDescriptorsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
             ApiResponse<InlineResponse200> localVarResponse = GetTravelDirectionDescriptorsPartitionsWithHttpInfo(number, minChangeVersion, maxChangeVersion, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves partitioned counts based on change version.  An optional custom extension supported by the ODS / API. For use by internal support staff. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">The number of partitions to query. (optional)</param>
        /// <param name="minChangeVersion">Should only return counts for records newer than this change version. (optional)</param>
        /// <param name="maxChangeVersion">Should only return counts for records older than this change version. (optional)</param>
        /// <param name="codeValue">The text or phrase used to denote the descriptor. (optional)</param>
        /// <param name="description">A description of the descriptor. (optional)</param>
        /// <param name="effectiveBeginDate">The month, day, and year on which the descriptor becomes effective.  Alternate natural key value. (optional)</param>
        /// <param name="effectiveEndDate">The month, day, and year on which the descriptor is no longer effective. (optional)</param>
        /// <param name="id">An optional search parameter that is used to retrieve a specific travelDirectionDescriptor identified by a surrogate key. (optional)</param>
        /// <param name="_namespace">The namespace for the descriptor. (optional)</param>
        /// <param name="shortDescription">The short description of the descriptor. (optional)</param>
        /// <param name="useSnapshot">If true, snapshot information from request will be used to override minChangeVersion and maxChangeVersion  parameters (optional)</param>
        /// <returns>ApiResponse of InlineResponse200</returns>
        public ApiResponse< InlineResponse200 > GetTravelDirectionDescriptorsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
            var path = "/ralvobex/travelDirectionDescriptors/partitions";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                                        "application/json"            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);


            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                                        "application/json"            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // number sets how many partitions the counts are split into; if it is left null the
            // server chooses.
            if (number != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (codeValue != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter
            if (description != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter
            if (effectiveBeginDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter
            if (effectiveEndDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter
            if (id != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (_namespace != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (shortDescription != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            var response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetTravelDirectionDescriptorsPartitions", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
            
        }

        /// <summary>
        /// Retrieves partitioned counts based on change version.  An optional custom extension supported by the ODS / API. For use by internal support staff. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">The number of partitions to query. (optional)</param>
        /// <param name="minChangeVersion">Should only return counts for records newer than this change version. (optional)</param>
        /// <param name="maxChangeVersion">Should only return counts for records older than this change version. (optional)</param>
        /// <param name="codeValue">The text or phrase used to denote the descriptor. (optional)</param>
        /// <param name="description">A description of the descriptor. (optional)</param>
        /// <param name="effectiveBeginDate">The month, day, and year on which the descriptor becomes effective.  Alternate natural key value. (optional)</param>
        /// <param name="effectiveEndDate">The month, day, and year on which the descriptor is no longer effective. (optional)</param>
        /// <param name="id">An optional search parameter that is used to retrieve a specific travelDirectionDescriptor identified by a surrogate key. (optional)</param>
        /// <param name="_namespace">The namespace for the descriptor. (optional)</param>
        /// <param name="shortDescription">The short description of the descriptor. (optional)</param>
        /// <param name="useSnapshot">If true, snapshot information from request will be used to override minChangeVersion and maxChangeVersion  parameters (optional)</param>
        /// <returns>Task of InlineResponse200</returns>
        public async System.Threading.Tasks.Task<InlineResponse200> GetTravelDirectionDescriptorsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
             ApiResponse<InlineResponse200> localVarResponse = await GetTravelDirectionDescriptorsPartitionsAsyncWithHttpInfo(number, minChangeVersion, maxChangeVersion, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves partitioned counts based on change version.  An optional custom extension supported by the ODS / API. For use by internal support staff. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">The number of partitions to query. (optional)</param>
        /// <param name="minChangeVersion">Should only return counts for records newer than this change version. (optional)</param>
        /// <param name="maxChangeVersion">Should only return counts for records older than this change version. (optional)</param>
        /// <param name="codeValue">The text or phrase used to denote the descriptor. (optional)</param>
        /// <param name="description">A description of the descriptor. (optional)</param>
        /// <param name="effectiveBeginDate">The month, day, and year on which the descriptor becomes effective.  Alternate natural key value. (optional)</param>
        /// <param name="effectiveEndDate">The month, day, and year on which the descriptor is no longer effective. (optional)</param>
        /// <param name="id">An optional search parameter that is used to retrieve a specific travelDirectionDescriptor identified by a surrogate key. (optional)</param>
        /// <param name="_namespace">The namespace for the descriptor. (optional)</param>
        /// <param name="shortDescription">The short description of the descriptor. (optional)</param>
        /// <param name="useSnapshot">If true, snapshot information from request will be used to override minChangeVersion and maxChangeVersion  parameters (optional)</param>
        /// <returns>Task of ApiResponse (InlineResponse200)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetTravelDirectionDescriptorsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
            var path = "/ralvobex/travelDirectionDescriptors/partitions";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                                        "application/json"            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);


            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                                        "application/json"            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (number != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (codeValue != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter
            if (description != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter
            if (effectiveBeginDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter
            if (effectiveEndDate != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter
            if (id != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (_namespace != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (shortDescription != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetTravelDirectionDescriptorsPartitions", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
        }
        /// <summary>
        /// Retrieves deleted and updated keys for overloaded resources based on change version An optional step in supporting the Change Query feature specified by the ODS /Data Management API. Must use change query id of the from ‘cv-{changeVersionHash}’. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results to be returned. Set limit to 0 to return all the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bound (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bound (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response.  If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">If true, snapshot information from request will be used to override minChangeVersion and maxChangeVersion  parameters (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexTravelDirectionDescriptorKeyChange&gt;</returns>
        public List<TrackedChangesRalvoBexTravelDirectionDescriptorKeyChange> KeyChangesTravelDirectionDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             ApiResponse<List<TrackedChangesRalvoBexTravelDirectionDescriptorKeyChange>> localVarResponse = KeyChangesTravelDirectionDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves deleted and updated keys for overloaded resources based on change version An optional step in supporting the Change Query feature specified by the ODS /Data Management API. Must use change query id of the from ‘cv-{changeVersionHash}’. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results to be returned. Set limit to 0 to return all the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bound (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bound (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response.  If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">If true, snapshot information from request will be used to override minChangeVersion and maxChangeVersion  parameters (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexTravelDirectionDescriptorKeyChange&gt;</returns>
        public ApiResponse< List<TrackedChangesRalvoBexTravelDirectionDescriptorKeyChange> > KeyChangesTravelDirectionDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            var path = "/ralvobex/travelDirectionDescriptors/keyChanges";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                                        "application/json"            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);


            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                                        "application/json"            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            var response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesTravelDirectionDescriptors", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexTravelDirectionDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexTravelDirectionDescriptorKeyChange>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexTravelDirectionDescriptorKeyChange>)));
            
        }

        /// <summary>
        /// Retrieves deleted and updated keys for overloaded resources based on change version An optional step in supporting the Change Query feature specified by the ODS /Data Management API. Must use change query id of the from ‘cv-{changeVersionHash}’. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results to be returned. Set limit to 0 to return all the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bound (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bound (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response.  If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">If true, snapshot information from request will be used to override minChangeVersion and maxChangeVersion  parameters (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexTravelDirectionDescriptorKeyChange&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexTravelDirectionDescriptorKeyChange>> KeyChangesTravelDirectionDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             ApiResponse<List<TrackedChangesRalvoBexTravelDirectionDescriptorKeyChange>> localVarResponse = await KeyChangesTravelDirectionDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves deleted and updated keys for overloaded resources based on change version An optional step in supporting the Change Query feature specified by the ODS /Data Management API. Must use change query id of the from ‘cv-{changeVersionHash}’. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results to be returned. Set limit to 0 to return all the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bound (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bound (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response.  If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">If true, snapshot information from request will be used to override minChangeVersion and maxChangeVersion  parameters (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexTravelDirectionDescriptorKeyChange&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexTravelDirectionDescriptorKeyChange>>> KeyChangesTravelDirectionDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            var path = "/ralvobex/travelDirectionDescriptors/keyChanges";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                                        "application/json"            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);


            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                                        "application/json"            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesTravelDirectionDescriptors", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexTravelDirectionDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexTravelDirectionDescriptorKeyChange>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexTravelDirectionDescriptorKeyChange>)));
        }
        /// <summary>
        /// Creates or updates resources based on the TravelDirectionDescriptor identifier. If the resource does not exist, a new resource will be created. If the resource does exist, the resource will be updated if any of the mutable values are different. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="travelDirectionDescriptor">The JSON representation of the \&quot;travelDirectionDescriptor\&quot; resource to be created or updated.</param>
        /// <returns></returns>
        public ApiResponse<Object> PostTravelDirectionDescriptorWithHttpInfo(RalvoBexTravelDirectionDescriptor travelDirectionDescriptor)
        {
            // verify the required parameter 'travelDirectionDescriptor' is set
            if (travelDirectionDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'travelDirectionDescriptor' when calling TravelDirectionDescriptorsApi->PostTravelDirectionDescriptor");

            var path = "/ralvobex/travelDirectionDescriptors";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                                        "application/json"            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);


            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                                        "application/json"            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The parameter is typed as the model, so the byte[] branch never runs here and the
            // body is always serialized JSON.
            if (travelDirectionDescriptor != null && travelDirectionDescriptor.GetType() != typeof(byte[]))
            {
                postBody = Configuration.ApiClient.Serialize(travelDirectionDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = travelDirectionDescriptor; // byte array
            }

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            var response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostTravelDirectionDescriptor", response);
                if (exception != null) throw exception;
            }

            // Post is an upsert on the server side, and both create and update come back through
            // the same status-only response.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Creates or updates resources based on the TravelDirectionDescriptor identifier. If the resource does not exist, a new resource will be created. If the resource does exist, the resource will be updated if any of the mutable values are different. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="travelDirectionDescriptor">The JSON representation of the \&quot;travelDirectionDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostTravelDirectionDescriptorAsync (RalvoBexTravelDirectionDescriptor travelDirectionDescriptor)
        {
             await PostTravelDirectionDescriptorAsyncWithHttpInfo (travelDirectionDescriptor);

        }

        /// <summary>
        /// Creates or updates resources based on the TravelDirectionDescriptor identifier. If the resource does not exist, a new resource will be created. If the resource does exist, the resource will be updated if any of the mutable values are different. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="travelDirectionDescriptor">The JSON representation of the \&quot;travelDirectionDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostTravelDirectionDescriptorAsyncWithHttpInfo (RalvoBexTravelDirectionDescriptor travelDirectionDescriptor)
        {
            // verify the required parameter 'travelDirectionDescriptor' is set
            if (travelDirectionDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'travelDirectionDescriptor' when calling TravelDirectionDescriptorsApi->PostTravelDirectionDescriptor");

            var path = "/ralvobex/travelDirectionDescriptors";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                                        "application/json"            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);


            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                                        "application/json"            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (travelDirectionDescriptor != null && travelDirectionDescriptor.GetType() != typeof(byte[]))
            {
                postBody = Configuration.ApiClient.Serialize(travelDirectionDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = travelDirectionDescriptor; // byte array
            }

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostTravelDirectionDescriptor", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
        /// <summary>
        /// Updates a TravelDirectionDescriptor by ID Updates an existing resource using the resource identifier.. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A surrogate key used to uniquely identify a travelDirectionDescriptor resource.</param>
        /// <param name="travelDirectionDescriptor">The JSON representation of the \&quot;travelDirectionDescriptor\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        public ApiResponse<Object> PutTravelDirectionDescriptorWithHttpInfo(string id, RalvoBexTravelDirectionDescriptor travelDirectionDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling TravelDirectionDescriptorsApi->PutTravelDirectionDescriptor");
            // verify the required parameter 'travelDirectionDescriptor' is set
            if (travelDirectionDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'travelDirectionDescriptor' when calling TravelDirectionDescriptorsApi->PutTravelDirectionDescriptor");

            var path = "/ralvobex/travelDirectionDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                                        "application/json"            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);


            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                                        "application/json"            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match makes the update conditional on the ETag, so a concurrent change makes it
            // fail instead of being overwritten.
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The id travels in the path while the body is the full resource; the two are sent as
            // given with no check that they agree.
            if (travelDirectionDescriptor != null && travelDirectionDescriptor.GetType() != typeof(byte[]))
            {
                postBody = Configuration.ApiClient.Serialize(travelDirectionDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = travelDirectionDescriptor; // byte array
            }

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            var response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutTravelDirectionDescriptor", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Updates a TravelDirectionDescriptor by ID Updates an existing resource using the resource identifier.. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A surrogate key used to uniquely identify a travelDirectionDescriptor resource.</param>
        /// <param name="travelDirectionDescriptor">The JSON representation of the \&quot;travelDirectionDescriptor\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutTravelDirectionDescriptorAsync (string id, RalvoBexTravelDirectionDescriptor travelDirectionDescriptor, string ifMatch = null)
        {
             // As with delete, the status and headers are discarded and failures surface only
             // through ExceptionFactory exceptions.
             await PutTravelDirectionDescriptorAsyncWithHttpInfo (id, travelDirectionDescriptor, ifMatch);

        }

        /// <summary>
        /// Updates a TravelDirectionDescriptor by ID Updates an existing resource using the resource identifier.. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A surrogate key used to uniquely identify a travelDirectionDescriptor resource.</param>
        /// <param name="travelDirectionDescriptor">The JSON representation of the \&quot;travelDirectionDescriptor\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutTravelDirectionDescriptorAsyncWithHttpInfo (string id, RalvoBexTravelDirectionDescriptor travelDirectionDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling TravelDirectionDescriptorsApi->PutTravelDirectionDescriptor");
            // verify the required parameter 'travelDirectionDescriptor' is set
            if (travelDirectionDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'travelDirectionDescriptor' when calling TravelDirectionDescriptorsApi->PutTravelDirectionDescriptor");

            var path = "/ralvobex/travelDirectionDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                                        "application/json"            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);


            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                                        "application/json"            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            if (travelDirectionDescriptor != null && travelDirectionDescriptor.GetType() != typeof(byte[]))
            {
                postBody = Configuration.ApiClient.Serialize(travelDirectionDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = travelDirectionDescriptor; // byte array
            }

            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }


            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutTravelDirectionDescriptor", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
    }
}
