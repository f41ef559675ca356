using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Descriptors;
using RestSharp;
using ApiException = MelbeLix.Sdk.Client.ApiException;
using Method = RestSharp.Method;

namespace MelbeLix.Sdk.Api.Descriptors
{
    public partial class SectionDeliveryDescriptorsApi : ISectionDeliveryDescriptorsApi, IApiAccessor
    {
        public MelbeLix.Sdk.Client.Configuration Configuration { get; set; }
        /// <summary>
        /// This placeholder factory returns null, which means "no exception" for every response.
        /// Both constructors replace it with Configuration.DefaultExceptionFactory before any call
        /// can run.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) =>
        {
            return null;
        };

        /// <summary>
        /// Each instance built from a base path gets its own Configuration, so its token and
        /// headers are not shared with Configuration.Default.
        /// </summary>
        public SectionDeliveryDescriptorsApi(string basePath)
        {
            Configuration = new Configuration {BasePath = basePath};
            // Status checking depends on this factory. Setting ExceptionFactory to null later
            // turns off the error checks in every call below.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// A null configuration falls back to the shared Configuration.Default. Changing its token,
        /// headers or base path then affects every API object built the same way.
        /// </summary>
        public SectionDeliveryDescriptorsApi(Configuration configuration = null)
        {
            if (configuration == null) 
                Configuration = Configuration.Default;
            else
                Configuration = configuration;

            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        public string GetBasePath()
        {
            // Reads the URL from the RestSharp client, not from Configuration.BasePath, so it
            // shows what requests are actually sent to.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        public ExceptionFactory ExceptionFactory
        {
            get
            {
                // A multicast delegate would return only the last handler's exception, so a chain
                // of several factories is rejected here rather than having earlier results
                // silently dropped.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }

        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<string, string> DefaultHeader()
        {
            // ReadOnlyDictionary wraps the live Configuration.DefaultHeader rather than copying
            // it. Later changes to the configuration show through this view, but callers cannot
            // write through it.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        public ApiResponse<object> DeleteSectionDeliveryDescriptorByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // A null id is rejected on the client with a 400-style ApiException, so no request is
            // sent. An empty string passes this check and becomes an empty path segment.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SectionDeliveryDescriptorsApi->DeleteSectionDeliveryDescriptorById");

            var path = "/ne/sectionDeliveryDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The defaults are copied into a fresh dictionary for each request, so the per-request
            // headers added below never leak back into Configuration.DefaultHeader. Because Add is
            // used below, a default header named Accept, If-Match, If-None-Match or Use-Snapshot
            // makes Add throw ArgumentException before the request is sent.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] httpContentTypes = new String[] { "application/json" };
            // The request content type is chosen from the single JSON option. It is passed even
            // for bodiless DELETE and GET calls.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] { "application/json" };
            // Only a non-null Accept value is added. A null from SelectHeaderAccept leaves the
            // header to the defaults or to RestSharp.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // path parameters
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // header parameters
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The indexer, not Add, is used here. A non-empty token therefore overwrites any
                // Authorization header from the defaults, while a null or empty token leaves a
                // default Authorization header, if any, in place.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is read before the factory check so it can be returned even when no
            // factory is set. For a transport failure RestSharp reports status 0.
            int statusCode = (int)response.StatusCode;

            // With no factory, error statuses are not turned into exceptions. They come back as an
            // ordinary ApiResponse carrying that status.
            if (ExceptionFactory != null)
            {
                // The operation name passed here identifies the call in any exception the factory
                // builds. Keep it equal to the public operation name when renaming.
                Exception exception = ExceptionFactory("DeleteSectionDeliveryDescriptorById", response);
                if (exception != null) throw exception;
            }

            // ToDictionary throws ArgumentException if the response repeats a header name, for
            // example two Set-Cookie headers. Data is always null for DELETE.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        public async Task DeleteSectionDeliveryDescriptorByIdAsync(string id, string ifMatch = null)
        {
            // The ApiResponse is discarded. Failures surface only as exceptions thrown by the
            // factory.
            await DeleteSectionDeliveryDescriptorByIdAsyncWithHttpInfo(id, ifMatch);
        }

        public async Task<ApiResponse<Object>> DeleteSectionDeliveryDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SectionDeliveryDescriptorsApi->DeleteSectionDeliveryDescriptorById");

            var path = "/ne/sectionDeliveryDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] httpContentTypes = new String[] { "application/json" };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] { "application/json" };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // path parameters
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // header parameters
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Same order as the synchronous version: status first, then the factory check, then
            // the headers are copied into the result.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteSectionDeliveryDescriptorById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.  The DELETE operation is used to delete an existing resource by identifier. If the resource doesn&#39;t exist, an error will result (the resource will not be found). All descendent resources will also be deleted.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version.  Only entities with minChangeVersion &lt;&#x3D; the ChangeVersion will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version Only entities with maxChangeVersion &gt;&#x3D; the ChangeVersion will be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">An indicator to instruct the system whether the request should be serviced using the snapshot.  Ignored if a snapshot is not applied to the request. (optional)</param>
        /// <returns>List&lt;TrackedChangesNeSectionDeliveryDescriptorDelete&gt;</returns>
        public List<TrackedChangesNeSectionDeliveryDescriptorDelete> DeletesSectionDeliveryDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            ApiResponse<List<TrackedChangesNeSectionDeliveryDescriptorDelete>> localVarResponse = DeletesSectionDeliveryDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.  The DELETE operation is used to delete an existing resource by identifier. If the resource doesn&#39;t exist, an error will result (the resource will not be found). All descendent resources will also be deleted.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version.  Only entities with minChangeVersion &lt;&#x3D; the ChangeVersion will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version Only entities with maxChangeVersion &gt;&#x3D; the ChangeVersion will be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">An indicator to instruct the system whether the request should be serviced using the snapshot.  Ignored if a snapshot is not applied to the request. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesNeSectionDeliveryDescriptorDelete&gt;</returns>
        public ApiResponse<List<TrackedChangesNeSectionDeliveryDescriptorDelete>> DeletesSectionDeliveryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // The deletes endpoint lists tracked deletions, not the descriptors themselves.
            // Results are filtered by change version on the server.
            var path = "/ne/sectionDeliveryDescriptors/deletes";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] httpContentTypes = new String[] { "application/json" };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] { "application/json" };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Each optional value is sent only when it is non-null. An explicit 0 is still sent,
            // so offset 0 and no offset are different requests.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The bounds are inclusive. Passing min 5 and max 9 asks for changes with versions 5
            // through 9. Either bound may be left out.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount only asks the server for a Total-Count response header. Read it from the
            // Headers of the WithHttpInfo result, since the list-only overload drops it.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Use-Snapshot goes as a header, not a query value. Add throws if the defaults already
            // carry it.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesSectionDeliveryDescriptors", response);
                if (exception != null) throw exception;
            }

            // Deserialize turns the JSON body into the typed list. The cast fails with
            // InvalidCastException if ApiClient returns any other type.
            return new ApiResponse<List<TrackedChangesNeSectionDeliveryDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesNeSectionDeliveryDescriptorDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesNeSectionDeliveryDescriptorDelete>)));
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.  The DELETE operation is used to delete an existing resource by identifier. If the resource doesn&#39;t exist, an error will result (the resource will not be found). All descendent resources will also be deleted.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version.  Only entities with minChangeVersion &lt;&#x3D; the ChangeVersion will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version Only entities with maxChangeVersion &gt;&#x3D; the ChangeVersion will be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">An indicator to instruct the system whether the request should be serviced using the snapshot.  Ignored if a snapshot is not applied to the request. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesNeSectionDeliveryDescriptorDelete&gt;</returns>
        public async Task<List<TrackedChangesNeSectionDeliveryDescriptorDelete>> DeletesSectionDeliveryDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // Only Data is returned. Headers such as Total-Count are lost; use the WithHttpInfo
            // variant to keep them.
            ApiResponse<List<TrackedChangesNeSectionDeliveryDescriptorDelete>> localVarResponse = await DeletesSectionDeliveryDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.  The DELETE operation is used to delete an existing resource by identifier. If the resource doesn&#39;t exist, an error will result (the resource will not be found). All descendent resources will also be deleted.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version.  Only entities with minChangeVersion &lt;&#x3D; the ChangeVersion will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version Only entities with maxChangeVersion &gt;&#x3D; the ChangeVersion will be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">An indicator to instruct the system whether the request should be serviced using the snapshot.  Ignored if a snapshot is not applied to the request. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesNeSectionDeliveryDescriptorDelete&gt;)</returns>
        public async Task<ApiResponse<List<TrackedChangesNeSectionDeliveryDescriptorDelete>>> DeletesSectionDeliveryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            var path = "/ne/sectionDeliveryDescriptors/deletes";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] httpContentTypes = new String[] { "application/json" };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] { "application/json" };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesSectionDeliveryDescriptors", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesNeSectionDeliveryDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesNeSectionDeliveryDescriptorDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesNeSectionDeliveryDescriptorDelete>)));
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get by example\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken">A system-supplied value for requesting a specific page directly using a page token.  Returned with each response in the x-next-page-token header.  If supplied, this value will take precedence over the request&#39;s offset parameter. (optional)</param>
        /// <param name="pageSize">The maximum number of records to fetch for this page.  If supplied, this value will take precedence over the request&#39;s limit parameter. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version.  Only entities with minChangeVersion &lt;&#x3D; the ChangeVersion will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version Only entities with maxChangeVersion &gt;&#x3D; the ChangeVersion will be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="codeValue">The short textual description of the SectionDeliveryDescriptor.  - Section 7.000 pages 345 - 347 (optional)</param>
        /// <param name="description">The description of the SectionDeliveryDescriptor. (optional)</param>
        /// <param name="effectiveBeginDate">The month, day, and year on which the descriptor becomes effective. (optional)</param>
        /// <param name="effectiveEndDate">The month, day, and year on which the descriptor is no longer effective. (optional)</param>
        /// <param name="id">The unique system assigned identifier to aid versioning of this information. (optional)</param>
        /// <param name="_namespace">Namespace for the SectionDeliveryDescriptor. - Section: 6.000 page 332. Course Associations The association between the SectionDeliveryDescriptor with a course offering (section). (optional)</param>
        /// <param name="shortDescription">The shortened description of the SectionDeliveryDescriptor. (optional)</param>
        /// <param name="useSnapshot">An indicator to instruct the system whether the request should be serviced using the snapshot.  Ignored if a snapshot is not applied to the request. (optional)</param>
        /// <returns>List&lt;NeSectionDeliveryDescriptor&gt;</returns>
        public List<NeSectionDeliveryDescriptor> GetSectionDeliveryDescriptors(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
            // The paging headers returned by the server, such as the next-page token, are
            // discarded by this overload.
            ApiResponse<List<NeSectionDeliveryDescriptor>> localVarResponse = GetSectionDeliveryDescriptorsWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get by example\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken">A system-supplied value for requesting a specific page directly using a page token.  Returned with each response in the x-next-page-token header.  If supplied, this value will take precedence over the request&#39;s offset parameter. (optional)</param>
        /// <param name="pageSize">The maximum number of records to fetch for this page.  If supplied, this value will take precedence over the request&#39;s limit parameter. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version.  Only entities with minChangeVersion &lt;&#x3D; the ChangeVersion will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version Only entities with maxChangeVersion &gt;&#x3D; the ChangeVersion will be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="codeValue">The short textual description of the SectionDeliveryDescriptor.  - Section 7.000 pages 345 - 347 (optional)</param>
        /// <param name="description">The description of the SectionDeliveryDescriptor. (optional)</param>
        /// <param name="effectiveBeginDate">The month, day, and year on which the descriptor becomes effective. (optional)</param>
        /// <param name="effectiveEndDate">The month, day, and year on which the descriptor is no longer effective. (optional)</param>
        /// <param name="id">The unique system assigned identifier to aid versioning of this information. (optional)</param>
        /// <param name="_namespace">Namespace for the SectionDeliveryDescriptor. - Section: 6.000 page 332. Course Associations The association between the SectionDeliveryDescriptor with a course offering (section). (optional)</param>
        /// <param name="shortDescription">The shortened description of the SectionDeliveryDescriptor. (optional)</param>
        /// <param name="useSnapshot">An indicator to instruct the system whether the request should be serviced using the snapshot.  Ignored if a snapshot is not applied to the request. (optional)</param>
        /// <returns>ApiResponse of List&lt;NeSectionDeliveryDescriptor&gt;</returns>
        public ApiResponse<List<NeSectionDeliveryDescriptor>> GetSectionDeliveryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
            var path = "/ne/sectionDeliveryDescriptors";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] httpContentTypes = new String[] { "application/json" };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] { "application/json" };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // offset and limit are sent alongside pageToken and pageSize when all four are given.
            // The server gives precedence to the token and page size.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // pageToken should be the value taken from the x-next-page-token header of the
            // previous response, sent back unchanged.
            if (pageToken != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            if (pageSize != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (codeValue != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter
            if (description != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter
            // DateTime values are formatted by ApiClient.ParameterToKeyValuePairs. The wire format
            // comes from there, not from this method.
            if (effectiveBeginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter
            if (effectiveEndDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter
            // Here id is a filter value in the query string, unlike the by-id calls, where it is
            // part of the path.
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // The C# parameter is _namespace because namespace is a reserved word, but the query
            // key sent is "namespace".
            if (_namespace != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (shortDescription != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter
            // The other filters are ANDed by the server as a "get by example" match. Null filters
            // are simply left out.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetSectionDeliveryDescriptors", response);
                if (exception != null) throw exception;
            }

            // Headers are kept so callers can read Total-Count and the next page token from this
            // result.
            return new ApiResponse<List<NeSectionDeliveryDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<NeSectionDeliveryDescriptor>)this.Configuration.ApiClient.Deserialize(response, typeof(List<NeSectionDeliveryDescriptor>)));
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get by example\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken">A system-supplied value for requesting a specific page directly using a page token.  Returned with each response in the x-next-page-token header.  If supplied, this value will take precedence over the request&#39;s offset parameter. (optional)</param>
        /// <param name="pageSize">The maximum number of records to fetch for this page.  If supplied, this value will take precedence over the request&#39;s limit parameter. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version.  Only entities with minChangeVersion &lt;&#x3D; the ChangeVersion will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version Only entities with maxChangeVersion &gt;&#x3D; the ChangeVersion will be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="codeValue">The short textual description of the SectionDeliveryDescriptor.  - Section 7.000 pages 345 - 347 (optional)</param>
        /// <param name="description">The description of the SectionDeliveryDescriptor. (optional)</param>
        /// <param name="effectiveBeginDate">The month, day, and year on which the descriptor becomes effective. (optional)</param>
        /// <param name="effectiveEndDate">The month, day, and year on which the descriptor is no longer effective. (optional)</param>
        /// <param name="id">The unique system assigned identifier to aid versioning of this information. (optional)</param>
        /// <param name="_namespace">Namespace for the SectionDeliveryDescriptor. - Section: 6.000 page 332. Course Associations The association between the SectionDeliveryDescriptor with a course offering (section). (optional)</param>
        /// <param name="shortDescription">The shortened description of the SectionDeliveryDescriptor. (optional)</param>
        /// <param name="useSnapshot">An indicator to instruct the system whether the request should be serviced using the snapshot.  Ignored if a snapshot is not applied to the request. (optional)</param>
        /// <returns>Task of List&lt;NeSectionDeliveryDescriptor&gt;</returns>
        public async Task<List<NeSectionDeliveryDescriptor>> GetSectionDeliveryDescriptorsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
            ApiResponse<List<NeSectionDeliveryDescriptor>> localVarResponse = await GetSectionDeliveryDescriptorsAsyncWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get by example\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken">A system-supplied value for requesting a specific page directly using a page token.  Returned with each response in the x-next-page-token header.  If supplied, this value will take precedence over the request&#39;s offset parameter. (optional)</param>
        /// <param name="pageSize">The maximum number of records to fetch for this page.  If supplied, this value will take precedence over the request&#39;s limit parameter. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version.  Only entities with minChangeVersion &lt;&#x3D; the ChangeVersion will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version Only entities with maxChangeVersion &gt;&#x3D; the ChangeVersion will be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="codeValue">The short textual description of the SectionDeliveryDescriptor.  - Section 7.000 pages 345 - 347 (optional)</param>
        /// <param name="description">The description of the SectionDeliveryDescriptor. (optional)</param>
        /// <param name="effectiveBeginDate">The month, day, and year on which the descriptor becomes effective. (optional)</param>
        /// <param name="effectiveEndDate">The month, day, and year on which the descriptor is no longer effective. (optional)</param>
        /// <param name="id">The unique system assigned identifier to aid versioning of this information. (optional)</param>
        /// <param name="_namespace">Namespace for the SectionDeliveryDescriptor. - Section: 6.000 page 332. Course Associations The association between the SectionDeliveryDescriptor with a course offering (section). (optional)</param>
        /// <param name="shortDescription">The shortened description of the SectionDeliveryDescriptor. (optional)</param>
        /// <param name="useSnapshot">An indicator to instruct the system whether the request should be serviced using the snapshot.  Ignored if a snapshot is not applied to the request. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;NeSectionDeliveryDescriptor&gt;)</returns>
        public async Task<ApiResponse<List<NeSectionDeliveryDescriptor>>> GetSectionDeliveryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
            var path = "/ne/sectionDeliveryDescriptors";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] httpContentTypes = new String[] { "application/json" };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] { "application/json" };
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
            if (_namespace != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (shortDescription != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetSectionDeliveryDescriptors", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<NeSectionDeliveryDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<NeSectionDeliveryDescriptor>)this.Configuration.ApiClient.Deserialize(response, typeof(List<NeSectionDeliveryDescriptor>)));
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get by id\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">The ETag header value used to prevent the unnecessary use of network resources if the client has the current representation already. (optional)</param>
        /// <param name="useSnapshot">An indicator to instruct the system whether the request should be serviced using the snapshot.  Ignored if a snapshot is not applied to the request. (optional)</param>
        /// <returns>NeSectionDeliveryDescriptor</returns>
        public NeSectionDeliveryDescriptor GetSectionDeliveryDescriptorsById(string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            ApiResponse<NeSectionDeliveryDescriptor> localVarResponse = GetSectionDeliveryDescriptorsByIdWithHttpInfo(id, ifNoneMatch, useSnapshot);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get by id\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">The ETag header value used to prevent the unnecessary use of network resources if the client has the current representation already. (optional)</param>
        /// <param name="useSnapshot">An indicator to instruct the system whether the request should be serviced using the snapshot.  Ignored if a snapshot is not applied to the request. (optional)</param>
        /// <returns>ApiResponse of NeSectionDeliveryDescriptor</returns>
        public ApiResponse<NeSectionDeliveryDescriptor> GetSectionDeliveryDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SectionDeliveryDescriptorsApi->GetSectionDeliveryDescriptorsById");

            // The {id} placeholder is filled from pathParams by ApiClient.
            var path = "/ne/sectionDeliveryDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] httpContentTypes = new String[] { "application/json" };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] { "application/json" };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // path parameters
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // header parameters
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Snapshot selection is a header, the same as in the list calls.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (oauth2) required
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
                Exception exception = ExceptionFactory("GetSectionDeliveryDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // The descriptor is deserialized from the body. The ETag for later If-Match or
            // If-None-Match requests is in the returned Headers.
            return new ApiResponse<NeSectionDeliveryDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (NeSectionDeliveryDescriptor)this.Configuration.ApiClient.Deserialize(response, typeof(NeSectionDeliveryDescriptor)));
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get by id\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">The ETag header value used to prevent the unnecessary use of network resources if the client has the current representation already. (optional)</param>
        /// <param name="useSnapshot">An indicator to instruct the system whether the request should be serviced using the snapshot.  Ignored if a snapshot is not applied to the request. (optional)</param>
        /// <returns>Task of NeSectionDeliveryDescriptor</returns>
        public async Task<NeSectionDeliveryDescriptor> GetSectionDeliveryDescriptorsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // Only Data is kept. Use the WithHttpInfo variant to read the ETag header.
            ApiResponse<NeSectionDeliveryDescriptor> localVarResponse = await GetSectionDeliveryDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, useSnapshot);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get by id\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">The ETag header value used to prevent the unnecessary use of network resources if the client has the current representation already. (optional)</param>
        /// <param name="useSnapshot">An indicator to instruct the system whether the request should be serviced using the snapshot.  Ignored if a snapshot is not applied to the request. (optional)</param>
        /// <returns>Task of ApiResponse (NeSectionDeliveryDescriptor)</returns>
        public async Task<ApiResponse<NeSectionDeliveryDescriptor>> GetSectionDeliveryDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SectionDeliveryDescriptorsApi->GetSectionDeliveryDescriptorsById");

            var path = "/ne/sectionDeliveryDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] httpContentTypes = new String[] { "application/json" };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] { "application/json" };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // path parameters
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // header parameters
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);
            
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetSectionDeliveryDescriptorsById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<NeSectionDeliveryDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (NeSectionDeliveryDescriptor)this.Configuration.ApiClient.Deserialize(response, typeof(NeSectionDeliveryDescriptor)));
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.  The DELETE operation is used to delete an existing resource by identifier. If the resource doesn&#39;t exist, an error will result (the resource will not be found). All descendent resources will also be deleted.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Indicates the number of partitions that the data is divided into. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version.  Only entities with minChangeVersion &lt;&#x3D; the ChangeVersion will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version Only entities with maxChangeVersion &gt;&#x3D; the ChangeVersion will be returned. (optional)</param>
        /// <param name="codeValue">The short textual description of the SectionDeliveryDescriptor.  - Section 7.000 pages 345 - 347 (optional)</param>
        /// <param name="description">The description of the SectionDeliveryDescriptor. (optional)</param>
        /// <param name="effectiveBeginDate">The month, day, and year on which the descriptor becomes effective. (optional)</param>
        /// <param name="effectiveEndDate">The month, day, and year on which the descriptor is no longer effective. (optional)</param>
        /// <param name="id">The unique system assigned identifier to aid versioning of this information. (optional)</param>
        /// <param name="_namespace">Namespace for the SectionDeliveryDescriptor. - Section: 6.000 page 332. Course Associations The association between the SectionDeliveryDescriptor with a course offering (section). (optional)</param>
        /// <param name="shortDescription">The shortened description of the SectionDeliveryDescriptor. (optional)</param>
        /// <param name="useSnapshot">An indicator to instruct the system whether the request should be serviced using the snapshot.  Ignored if a snapshot is not applied to the request. (optional)</param>
        /// <returns>InlineResponse200</returns>
        public InlineResponse200 GetSectionDeliveryDescriptorsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
            ApiResponse<InlineResponse200> localVarResponse = GetSectionDeliveryDescriptorsPartitionsWithHttpInfo(number, minChangeVersion, maxChangeVersion, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.  The DELETE operation is used to delete an existing resource by identifier. If the resource doesn&#39;t exist, an error will result (the resource will not be found). All descendent resources will also be deleted.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Indicates the number of partitions that the data is divided into. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version.  Only entities with minChangeVersion &lt;&#x3D; the ChangeVersion will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version Only entities with maxChangeVersion &gt;&#x3D; the ChangeVersion will be returned. (optional)</param>
        /// <param name="codeValue">The short textual description of the SectionDeliveryDescriptor.  - Section 7.000 pages 345 - 347 (optional)</param>
        /// <param name="description">The description of the SectionDeliveryDescriptor. (optional)</param>
        /// <param name="effectiveBeginDate">The month, day, and year on which the descriptor becomes effective. (optional)</param>
        /// <param name="effectiveEndDate">The month, day, and year on which the descriptor is no longer effective. (optional)</param>
        /// <param name="id">The unique system assigned identifier to aid versioning of this information. (optional)</param>
        /// <param name="_namespace">Namespace for the SectionDeliveryDescriptor. - Section: 6.000 page 332. Course Associations The association between the SectionDeliveryDescriptor with a course offering (section). (optional)</param>
        /// <param name="shortDescription">The shortened description of the SectionDeliveryDescriptor. (optional)</param>
        /// <param name="useSnapshot">An indicator to instruct the system whether the request should be serviced using the snapshot.  Ignored if a snapshot is not applied to the request. (optional)</param>
        /// <returns>ApiResponse of InlineResponse200</returns>
        public ApiResponse<InlineResponse200> GetSectionDeliveryDescriptorsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
            // The partitions endpoint returns an InlineResponse200 describing how the matching set
            // is split, not the records themselves.
            var path = "/ne/sectionDeliveryDescriptors/partitions";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] httpContentTypes = new String[] { "application/json" };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] { "application/json" };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // number asks for that many partitions. When it is left null, the server chooses.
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
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetSectionDeliveryDescriptorsPartitions", response);
                if (exception != null) throw exception;
            }

            // The result type is the generated InlineResponse200 model, deserialized from the
            // body.
            return new ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200)this.Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.  The DELETE operation is used to delete an existing resource by identifier. If the resource doesn&#39;t exist, an error will result (the resource will not be found). All descendent resources will also be deleted.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Indicates the number of partitions that the data is divided into. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version.  Only entities with minChangeVersion &lt;&#x3D; the ChangeVersion will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version Only entities with maxChangeVersion &gt;&#x3D; the ChangeVersion will be returned. (optional)</param>
        /// <param name="codeValue">The short textual description of the SectionDeliveryDescriptor.  - Section 7.000 pages 345 - 347 (optional)</param>
        /// <param name="description">The description of the SectionDeliveryDescriptor. (optional)</param>
        /// <param name="effectiveBeginDate">The month, day, and year on which the descriptor becomes effective. (optional)</param>
        /// <param name="effectiveEndDate">The month, day, and year on which the descriptor is no longer effective. (optional)</param>
        /// <param name="id">The unique system assigned identifier to aid versioning of this information. (optional)</param>
        /// <param name="_namespace">Namespace for the SectionDeliveryDescriptor. - Section: 6.000 page 332. Course Associations The association between the SectionDeliveryDescriptor with a course offering (section). (optional)</param>
        /// <param name="shortDescription">The shortened description of the SectionDeliveryDescriptor. (optional)</param>
        /// <param name="useSnapshot">An indicator to instruct the system whether the request should be serviced using the snapshot.  Ignored if a snapshot is not applied to the request. (optional)</param>
        /// <returns>Task of InlineResponse200</returns>
        public async Task<InlineResponse200> GetSectionDeliveryDescriptorsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
            ApiResponse<InlineResponse200> localVarResponse = await GetSectionDeliveryDescriptorsPartitionsAsyncWithHttpInfo(number, minChangeVersion, maxChangeVersion, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.  The DELETE operation is used to delete an existing resource by identifier. If the resource doesn&#39;t exist, an error will result (the resource will not be found). All descendent resources will also be deleted.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Indicates the number of partitions that the data is divided into. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version.  Only entities with minChangeVersion &lt;&#x3D; the ChangeVersion will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version Only entities with maxChangeVersion &gt;&#x3D; the ChangeVersion will be returned. (optional)</param>
        /// <param name="codeValue">The short textual description of the SectionDeliveryDescriptor.  - Section 7.000 pages 345 - 347 (optional)</param>
        /// <param name="description">The description of the SectionDeliveryDescriptor. (optional)</param>
        /// <param name="effectiveBeginDate">The month, day, and year on which the descriptor becomes effective. (optional)</param>
        /// <param name="effectiveEndDate">The month, day, and year on which the descriptor is no longer effective. (optional)</param>
        /// <param name="id">The unique system assigned identifier to aid versioning of this information. (optional)</param>
        /// <param name="_namespace">Namespace for the SectionDeliveryDescriptor. - Section: 6.000 page 332. Course Associations The association between the SectionDeliveryDescriptor with a course offering (section). (optional)</param>
        /// <param name="shortDescription">The shortened description of the SectionDeliveryDescriptor. (optional)</param>
        /// <param name="useSnapshot">An indicator to instruct the system whether the request should be serviced using the snapshot.  Ignored if a snapshot is not applied to the request. (optional)</param>
        /// <returns>Task of ApiResponse (InlineResponse200)</returns>
        public async Task<ApiResponse<InlineResponse200>> GetSectionDeliveryDescriptorsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
            var path = "/ne/sectionDeliveryDescriptors/partitions";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] httpContentTypes = new String[] { "application/json" };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] { "application/json" };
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
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetSectionDeliveryDescriptorsPartitions", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200)this.Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
        }

        /// <summary>
        /// Retrieves tracked deleted resources based on change version.  The DELETE operation is used to delete an existing resource by identifier. If the resource doesn&#39;t exist, an error will result (the resource will not be found). All descendent resources will also be deleted.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version.  Only entities with minChangeVersion &lt;&#x3D; the ChangeVersion will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version Only entities with maxChangeVersion &gt;&#x3D; the ChangeVersion will be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">An indicator to instruct the system whether the request should be serviced using the snapshot.  Ignored if a snapshot is not applied to the request. (optional)</param>
        /// <returns>List&lt;TrackedChangesNeSectionDeliveryDescriptorKeyChange&gt;</returns>
        public List<TrackedChangesNeSectionDeliveryDescriptorKeyChange> KeyChangesSectionDeliveryDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            ApiResponse<List<TrackedChangesNeSectionDeliveryDescriptorKeyChange>> localVarResponse = KeyChangesSectionDeliveryDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves tracked deleted resources based on change version.  The DELETE operation is used to delete an existing resource by identifier. If the resource doesn&#39;t exist, an error will result (the resource will not be found). All descendent resources will also be deleted.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version.  Only entities with minChangeVersion &lt;&#x3D; the ChangeVersion will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version Only entities with maxChangeVersion &gt;&#x3D; the ChangeVersion will be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">An indicator to instruct the system whether the request should be serviced using the snapshot.  Ignored if a snapshot is not applied to the request. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesNeSectionDeliveryDescriptorKeyChange&gt;</returns>
        public ApiResponse<List<TrackedChangesNeSectionDeliveryDescriptorKeyChange>> KeyChangesSectionDeliveryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // keyChanges lists records whose natural key changed. It is filtered by change version
            // like the deletes endpoint.
            var path = "/ne/sectionDeliveryDescriptors/keyChanges";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] httpContentTypes = new String[] { "application/json" };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] { "application/json" };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Use-Snapshot is added with Add, so a duplicate from the defaults throws before the
            // request is sent.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (oauth2) required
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
                Exception exception = ExceptionFactory("KeyChangesSectionDeliveryDescriptors", response);
                if (exception != null) throw exception;
            }

            // The list is deserialized the same way as in the deletes call, with the key-change
            // model type.
            return new ApiResponse<List<TrackedChangesNeSectionDeliveryDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesNeSectionDeliveryDescriptorKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesNeSectionDeliveryDescriptorKeyChange>)));
        }

        /// <summary>
        /// Retrieves tracked deleted resources based on change version.  The DELETE operation is used to delete an existing resource by identifier. If the resource doesn&#39;t exist, an error will result (the resource will not be found). All descendent resources will also be deleted.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version.  Only entities with minChangeVersion &lt;&#x3D; the ChangeVersion will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version Only entities with maxChangeVersion &gt;&#x3D; the ChangeVersion will be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">An indicator to instruct the system whether the request should be serviced using the snapshot.  Ignored if a snapshot is not applied to the request. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesNeSectionDeliveryDescriptorKeyChange&gt;</returns>
        public async Task<List<TrackedChangesNeSectionDeliveryDescriptorKeyChange>> KeyChangesSectionDeliveryDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            ApiResponse<List<TrackedChangesNeSectionDeliveryDescriptorKeyChange>> localVarResponse = await KeyChangesSectionDeliveryDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves tracked deleted resources based on change version.  The DELETE operation is used to delete an existing resource by identifier. If the resource doesn&#39;t exist, an error will result (the resource will not be found). All descendent resources will also be deleted.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change version.  Only entities with minChangeVersion &lt;&#x3D; the ChangeVersion will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change version Only entities with maxChangeVersion &gt;&#x3D; the ChangeVersion will be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">An indicator to instruct the system whether the request should be serviced using the snapshot.  Ignored if a snapshot is not applied to the request. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesNeSectionDeliveryDescriptorKeyChange&gt;)</returns>
        public async Task<ApiResponse<List<TrackedChangesNeSectionDeliveryDescriptorKeyChange>>> KeyChangesSectionDeliveryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            var path = "/ne/sectionDeliveryDescriptors/keyChanges";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] httpContentTypes = new String[] { "application/json" };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] { "application/json" };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesSectionDeliveryDescriptors", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesNeSectionDeliveryDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesNeSectionDeliveryDescriptorKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesNeSectionDeliveryDescriptorKeyChange>)));
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update).  Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error (you must use a PUT operation to update a resource \&quot;id\&quot;). The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately. It is recommended to use POST for both create and update except while updating natural key of a resource in which case PUT operation must be used.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="sectionDeliveryDescriptor"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PostSectionDeliveryDescriptorWithHttpInfo(NeSectionDeliveryDescriptor sectionDeliveryDescriptor)
        {
            // verify the required parameter 'sectionDeliveryDescriptor' is set
            if (sectionDeliveryDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'sectionDeliveryDescriptor' when calling SectionDeliveryDescriptorsApi->PostSectionDeliveryDescriptor");

            // POST goes to the collection path with no id. The server matches on natural key
            // values from the body.
            var path = "/ne/sectionDeliveryDescriptors";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] httpContentTypes = new String[] { "application/json" };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] { "application/json" };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The null case was rejected above, so this branch serializes the model to JSON
            // through ApiClient.Serialize.
            if (sectionDeliveryDescriptor != null && sectionDeliveryDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(sectionDeliveryDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = sectionDeliveryDescriptor; // byte array
            }
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The token is set after the body is built. The order does not matter, because
                // both are only collected until CallApi runs.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostSectionDeliveryDescriptor", response);
                if (exception != null) throw exception;
            }

            // POST returns no Data. The status code and headers are the only outcome when no
            // factory throws.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update).  Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error (you must use a PUT operation to update a resource \&quot;id\&quot;). The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately. It is recommended to use POST for both create and update except while updating natural key of a resource in which case PUT operation must be used.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="sectionDeliveryDescriptor"></param>
        /// <returns>Task of void</returns>
        public async Task PostSectionDeliveryDescriptorAsync(NeSectionDeliveryDescriptor sectionDeliveryDescriptor)
        {
            // The response is dropped. Failures show only as exceptions from the factory.
            await PostSectionDeliveryDescriptorAsyncWithHttpInfo(sectionDeliveryDescriptor);

        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update).  Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error (you must use a PUT operation to update a resource \&quot;id\&quot;). The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately. It is recommended to use POST for both create and update except while updating natural key of a resource in which case PUT operation must be used.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="sectionDeliveryDescriptor"></param>
        /// <returns>Task of ApiResponse</returns>
        public async Task<ApiResponse<Object>> PostSectionDeliveryDescriptorAsyncWithHttpInfo(NeSectionDeliveryDescriptor sectionDeliveryDescriptor)
        {
            // verify the required parameter 'sectionDeliveryDescriptor' is set
            if (sectionDeliveryDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'sectionDeliveryDescriptor' when calling SectionDeliveryDescriptorsApi->PostSectionDeliveryDescriptor");

            var path = "/ne/sectionDeliveryDescriptors";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] httpContentTypes = new String[] { "application/json" };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] { "application/json" };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Same body rule as the synchronous POST: the model is serialized before sending.
            if (sectionDeliveryDescriptor != null && sectionDeliveryDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(sectionDeliveryDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = sectionDeliveryDescriptor; // byte array
            }
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
            
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostSectionDeliveryDescriptor", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.  The PUT operation is used to update or create a resource by identifier.  If the resource doesn&#39;t exist, the resource will be created using that identifier.  Additionally, some PUT operations will resource in cascades to related resources or behave differently based on the resource. Consult the Swagger definitions or technical documentation for specific details about each resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="sectionDeliveryDescriptor"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the unnecessary use of network resources if the client has the current representation already. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PutSectionDeliveryDescriptorWithHttpInfo(string id, NeSectionDeliveryDescriptor sectionDeliveryDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SectionDeliveryDescriptorsApi->PutSectionDeliveryDescriptor");
            // verify the required parameter 'sectionDeliveryDescriptor' is set
            if (sectionDeliveryDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'sectionDeliveryDescriptor' when calling SectionDeliveryDescriptorsApi->PutSectionDeliveryDescriptor");
            
            // PUT targets the resource by id, so it can change the natural key values, which POST
            // cannot.
            var path = "/ne/sectionDeliveryDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] httpContentTypes = new String[] { "application/json" };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] { "application/json" };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // path parameters
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // header parameters
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The body is serialized after the path and headers are set. The id in the path, not
            // any id in the body, selects the resource.
            if (sectionDeliveryDescriptor != null && sectionDeliveryDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(sectionDeliveryDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = sectionDeliveryDescriptor; // byte array
            }
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);
            
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutSectionDeliveryDescriptor", response);
                if (exception != null) throw exception;
            }

            // No body is deserialized for PUT. Only the status and headers are returned.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.  The PUT operation is used to update or create a resource by identifier.  If the resource doesn&#39;t exist, the resource will be created using that identifier.  Additionally, some PUT operations will resource in cascades to related resources or behave differently based on the resource. Consult the Swagger definitions or technical documentation for specific details about each resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="sectionDeliveryDescriptor"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the unnecessary use of network resources if the client has the current representation already. (optional)</param>
        /// <returns>Task of void</returns>
        public async Task PutSectionDeliveryDescriptorAsync(string id, NeSectionDeliveryDescriptor sectionDeliveryDescriptor, string ifMatch = null)
        {
             // The awaited response is discarded. Errors surface as exceptions only.
             await PutSectionDeliveryDescriptorAsyncWithHttpInfo(id, sectionDeliveryDescriptor, ifMatch);

        }

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.  The PUT operation is used to update or create a resource by identifier.  If the resource doesn&#39;t exist, the resource will be created using that identifier.  Additionally, some PUT operations will resource in cascades to related resources or behave differently based on the resource. Consult the Swagger definitions or technical documentation for specific details about each resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="sectionDeliveryDescriptor"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the unnecessary use of network resources if the client has the current representation already. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async Task<ApiResponse<Object>> PutSectionDeliveryDescriptorAsyncWithHttpInfo(string id, NeSectionDeliveryDescriptor sectionDeliveryDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SectionDeliveryDescriptorsApi->PutSectionDeliveryDescriptor");
            // verify the required parameter 'sectionDeliveryDescriptor' is set
            if (sectionDeliveryDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'sectionDeliveryDescriptor' when calling SectionDeliveryDescriptorsApi->PutSectionDeliveryDescriptor");

            var path = "/ne/sectionDeliveryDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] httpContentTypes = new String[] { "application/json" };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] { "application/json" };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // path parameters
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // header parameters
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // Serialization is the same as in the synchronous PUT.
            if (sectionDeliveryDescriptor != null && sectionDeliveryDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(sectionDeliveryDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = sectionDeliveryDescriptor; // byte array
            }
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is captured before the factory check so that it is available when no
            // factory is set.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutSectionDeliveryDescriptor", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
    }
}
