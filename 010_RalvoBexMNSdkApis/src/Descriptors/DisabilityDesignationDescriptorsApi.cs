using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;
using RestSharp;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Client for the disabilityDesignationDescriptors resource. Each operation has four forms:
    /// plain and WithHttpInfo, each sync and async. The plain forms only unwrap the result. The
    /// WithHttpInfo forms build the request, send it through Configuration.ApiClient, hand the
    /// response to ExceptionFactory, and only then read the body. The sync and async WithHttpInfo
    /// forms build the request separately, so a change to one must be made in the other too.
    /// </summary>
    public class DisabilityDesignationDescriptorsApi : IDisabilityDesignationDescriptorsApi, IApiAccessor
    {
        /// <summary>
        /// This is the field default, a factory that returns null for every response, so on its own
        /// it never turns an HTTP status into an exception. Both constructors overwrite it with
        /// Configuration.DefaultExceptionFactory.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        public DisabilityDesignationDescriptorsApi(string basePath)
        {
            // This builds a new Configuration object with only the base path set, rather than
            // using Configuration.Default.
            Configuration = new Configuration { BasePath = basePath };
            // This replaces the null-returning field default, so HTTP error statuses go through
            // the configuration's exception mapping.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        public DisabilityDesignationDescriptorsApi(Configuration configuration = null)
        {
            // A null or omitted argument falls back to Configuration.Default. Headers and tokens
            // set through this API's Configuration then change that same object.
            if (configuration == null)
            {
                Configuration = Configuration.Default;
            }
            else
            {
                Configuration = configuration;
            }

            // This is set after either branch, so both construction paths end with the
            // configuration's exception factory.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        public string GetBasePath()
        {
            // This reads the base URL from the RestClient held by Configuration.ApiClient. It
            // reflects whichever ApiClient is attached at the time of the call, not a value stored
            // by this class.
            return Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        [System.Obsolete("SetBasePath is deprecated, please do 'Configuration.ApiClient = new ApiClient(\"http://new-path\")' instead.")]
        public void SetBasePath(String basePath)
        {
        }

        /// <summary>
        /// Every call reads this property afresh, several times per call. The async forms also read
        /// it after the await, to deserialize. Replacing it while an async call is in flight can
        /// therefore make that call send with one configuration and deserialize with another.
        /// </summary>
        public Configuration Configuration { get; set; }

        public ExceptionFactory ExceptionFactory
        {
            get
            {
                // Every read of ExceptionFactory runs this check, and each call reads it only
                // after the HTTP request has been sent. Assigning a combined delegate (for example
                // with +=) therefore makes every call throw InvalidOperationException after the
                // server has already acted, even for PUT, POST and DELETE. Only a single-target
                // delegate or null is accepted.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }

                return _exceptionFactory;
            }

            // Null is accepted. The calls then skip error mapping entirely: every response,
            // whatever its status, is returned as an ApiResponse, and deserialization of the body
            // is attempted for the list and get-by-id operations.
            set { _exceptionFactory = value; }
        }

        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // ReadOnlyDictionary wraps the live dictionary rather than copying it. Headers added
            // later through Configuration show up in the returned object, and writing through it
            // throws NotSupportedException.
            return new ReadOnlyDictionary<string, string>(Configuration.DefaultHeader);
        }

        [Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            // A header added here goes into every later request made with this Configuration. If
            // its key matches one the calls add with Dictionary.Add, in the same case ("Accept",
            // "If-Match", "If-None-Match", "Snapshot-Identifier"), every call that adds that key
            // will throw ArgumentException before sending.
            Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns></returns>
        public void DeleteDisabilityDesignationDescriptorById(string id, string ifMatch = null)
        {
            // The ApiResponse is discarded, so failures surface only as exceptions from
            // ExceptionFactory. A caller that needs the status code or response headers must use
            // the WithHttpInfo form.
            DeleteDisabilityDesignationDescriptorByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> DeleteDisabilityDesignationDescriptorByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling DisabilityDesignationDescriptorsApi->DeleteDisabilityDesignationDescriptorById");

            // The "{id}" placeholder is filled from pathParams under the key "id". The key added
            // below and the placeholder name must stay the same.
            var path = "/ralvobex/disabilityDesignationDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // This copies the default headers so that per-call headers never leak back into
            // Configuration.DefaultHeader. The copy uses the default case-sensitive ordinal
            // comparer. The Add calls below throw ArgumentException when the defaults already hold
            // the same key in the same case, such as "Accept", "If-Match" or
            // "Snapshot-Identifier". Authorization is set through the indexer instead, so the
            // bearer token replaces any default Authorization header.
            Dictionary<String, String> headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            Dictionary<String, String> formParams = new Dictionary<String, String>();
            Dictionary<String, FileParameter> fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[]
            {
                "application/json"
            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts =
            {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The bearer header set after this line is added only when Configuration.AccessToken
            // is non-empty. The token is read on every call, so a token replaced on Configuration
            // applies to the next request. With no token, the request carries no Authorization
            // header unless the defaults hold one.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only when given. Per its description, the server then refuses the
            // delete if the resource version no longer matches that ETag. Without it, the client
            // places no version condition on the delete.
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (bearerAuthenticationAuthorization) required
            // bearer required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // This is cast to int for the ApiResponse. When RestSharp gets no HTTP response at
            // all, StatusCode is 0, and that 0 is what is returned if the exception factory lets
            // such a response through.
            var statusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The same operation name is passed by the plain, WithHttpInfo and async forms, so
                // the factory cannot tell them apart. A non-null result is thrown, and the
                // response is then never returned.
                var exception = ExceptionFactory("DeleteDisabilityDesignationDescriptorById", response);
                if (exception != null) throw exception;
            }

            // Header names become dictionary keys. ToDictionary throws ArgumentException when the
            // response repeats a header name. Data is always null here because the body of a
            // delete is not read.
            return new ApiResponse<Object>((int) statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of void</returns>
        public async Task DeleteDisabilityDesignationDescriptorByIdAsync(string id, string ifMatch = null)
        {
            // This awaits the request and drops the ApiResponse. Failures surface only as
            // exceptions thrown by ExceptionFactory inside the awaited call.
            await DeleteDisabilityDesignationDescriptorByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async Task<ApiResponse<Object>> DeleteDisabilityDesignationDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling DisabilityDesignationDescriptorsApi->DeleteDisabilityDesignationDescriptorById");

            // This builds the same request as the sync delete. Keep the two in step when either
            // changes.
            var path = "/ralvobex/disabilityDesignationDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            Dictionary<String, String> headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            Dictionary<String, String> formParams = new Dictionary<String, String>();
            Dictionary<String, FileParameter> fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[]
            {
                "application/json"
            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts =
            {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // As in the sync form, If-Match makes the delete conditional on the resource's current
            // ETag.
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (bearerAuthenticationAuthorization) required
            // bearer required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is cast to int at once here. The value matches what the sync form
            // returns.
            var statusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                // This is the same operation name as the sync delete, so one factory rule covers
                // both.
                var exception = ExceptionFactory("DeleteDisabilityDesignationDescriptorById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>((int) statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.  The comparison should be based upon the deleted change version
        /// assigned to the resource.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequencing boundaries by specifying the exclusive minimum change version to search from. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequencing boundaries by specifying the inclusive maximum change version to search from. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response.  If set to false, 'Total-Count' header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot Identifier (SID) returned from 0. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexDisabilityDesignationDescriptorDelete&gt;</returns>
        public List<TrackedChangesRalvoBexDisabilityDesignationDescriptorDelete> DeletesDisabilityDesignationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // Only the body is returned. The Total-Count header that totalCount=true asks for is
            // reachable only through the ApiResponse headers of the WithHttpInfo form.
            var localVarResponse = DeletesDisabilityDesignationDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.  The comparison should be based upon the deleted change version
        /// assigned to the resource.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequencing boundaries by specifying the exclusive minimum change version to search from. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequencing boundaries by specifying the inclusive maximum change version to search from. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response.  If set to false, 'Total-Count' header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot Identifier (SID) returned from 0. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexDisabilityDesignationDescriptorDelete&gt;</returns>
        public ApiResponse<List<TrackedChangesRalvoBexDisabilityDesignationDescriptorDelete>> DeletesDisabilityDesignationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // Unlike the get-by-id path, this path takes no placeholder, so pathParams stays
            // empty.
            var path = "/ralvobex/disabilityDesignationDescriptors/deletes";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            Dictionary<String, String> headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            Dictionary<String, String> formParams = new Dictionary<String, String>();
            Dictionary<String, FileParameter> fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[]
            {
                "application/json"
            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts =
            {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Each optional parameter is sent only when non-null, so omitted ones leave the
            // server's defaults in force. Paging example: offset 0 with limit 100 returns items 1
            // to 100; the next page uses offset 100.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // Per the parameter descriptions, minChangeVersion is exclusive and maxChangeVersion
            // is inclusive. Example: min 500 and max 800 cover change versions 501 to 800. The
            // next window starts at min 800, so no version is read twice or skipped.
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // With true, the count is sent back in the Total-Count response header, not in the
            // body.
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot identifier travels as a request header, not as a query parameter. It is
            // added with Dictionary.Add, so the same key among the default headers throws.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (bearerAuthenticationAuthorization) required
            // bearer required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            var statusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The body is deserialized only after the factory returns null for this response.
                var exception = ExceptionFactory("DeletesDisabilityDesignationDescriptors", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as a list of delete records. The headers, including any
            // Total-Count, come back alongside it.
            return new ApiResponse<List<TrackedChangesRalvoBexDisabilityDesignationDescriptorDelete>>((int) statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexDisabilityDesignationDescriptorDelete>) Configuration.ApiClient.Deserialize(
                    response, typeof(List<TrackedChangesRalvoBexDisabilityDesignationDescriptorDelete>)));
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.  The comparison should be based upon the deleted change version
        /// assigned to the resource.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequencing boundaries by specifying the exclusive minimum change version to search from. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequencing boundaries by specifying the inclusive maximum change version to search from. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response.  If set to false, 'Total-Count' header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot Identifier (SID) returned from 0. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexDisabilityDesignationDescriptorDelete&gt;</returns>
        public async Task<List<TrackedChangesRalvoBexDisabilityDesignationDescriptorDelete>> DeletesDisabilityDesignationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // This unwraps Data and drops the headers, including Total-Count.
            ApiResponse<List<TrackedChangesRalvoBexDisabilityDesignationDescriptorDelete>> localVarResponse = await DeletesDisabilityDesignationDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves deleted resources based on change version.  The comparison should be based upon the deleted change version
        /// assigned to the resource.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequencing boundaries by specifying the exclusive minimum change version to search from. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequencing boundaries by specifying the inclusive maximum change version to search from. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response.  If set to false, 'Total-Count' header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot Identifier (SID) returned from 0. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexDisabilityDesignationDescriptorDelete&gt;)</returns>
        public async Task<ApiResponse<List<TrackedChangesRalvoBexDisabilityDesignationDescriptorDelete>>> DeletesDisabilityDesignationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // This builds the same request as the sync deletes call. Keep the two in step.
            var path = "/ralvobex/disabilityDesignationDescriptors/deletes";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            Dictionary<String, String> headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            Dictionary<String, String> formParams = new Dictionary<String, String>();
            Dictionary<String, FileParameter> fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[]
            {
                "application/json"
            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts =
            {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // This has the same window rule as the sync form: exclusive minimum, inclusive
            // maximum. For example, min 0 and max 40 cover versions 1 to 40.
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // This is a header, not a query parameter. A default header with this exact key makes
            // the Add throw.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (bearerAuthenticationAuthorization) required
            // bearer required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // This is the same operation name as the sync deletes call.
                Exception exception = ExceptionFactory("DeletesDisabilityDesignationDescriptors", response);
                if (exception != null) throw exception;
            }

            // Deserialization happens after the await and reads Configuration.ApiClient again at
            // that point.
            return new ApiResponse<List<TrackedChangesRalvoBexDisabilityDesignationDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexDisabilityDesignationDescriptorDelete>) Configuration.ApiClient.Deserialize(
                    response, typeof(List<TrackedChangesRalvoBexDisabilityDesignationDescriptorDelete>)));
        }

        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern).  Note: GET operations
        /// should not change the state of a resource in any way (e.g. have side-effects). This includes changes to either
        /// consumable content or state outside the resource such as statistical information.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequencing boundaries by specifying the exclusive minimum change version to search from. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequencing boundaries by specifying the inclusive maximum change version to search from. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response.  If set to false, 'Total-Count' header will not be provided. (optional)</param>
        /// <param name="disabilityDesignationDescriptorId">A surrogate key used to uniquely identify a DisabilityDesignationDescriptor. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot Identifier (SID) returned from 0. (optional)</param>
        /// <returns>List&lt;RalvoBexDisabilityDesignationDescriptor&gt;</returns>
        public List<RalvoBexDisabilityDesignationDescriptor> GetDisabilityDesignationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disabilityDesignationDescriptorId = null, string snapshotIdentifier = null)
        {
            // Only the deserialized list is returned. The Total-Count header, when requested, is
            // reachable only through the WithHttpInfo form.
            var localVarResponse = GetDisabilityDesignationDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, disabilityDesignationDescriptorId, snapshotIdentifier);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern).  Note: GET operations
        /// should not change the state of a resource in any way (e.g. have side-effects). This includes changes to either
        /// consumable content or state outside the resource such as statistical information.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequencing boundaries by specifying the exclusive minimum change version to search from. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequencing boundaries by specifying the inclusive maximum change version to search from. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response.  If set to false, 'Total-Count' header will not be provided. (optional)</param>
        /// <param name="disabilityDesignationDescriptorId">A surrogate key used to uniquely identify a DisabilityDesignationDescriptor. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot Identifier (SID) returned from 0. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexDisabilityDesignationDescriptor&gt;</returns>
        public ApiResponse<List<RalvoBexDisabilityDesignationDescriptor>> GetDisabilityDesignationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disabilityDesignationDescriptorId = null, string snapshotIdentifier = null)
        {

            // This is the collection path without a placeholder. POST uses the same path.
            var path = "/ralvobex/disabilityDesignationDescriptors";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            Dictionary<String, String> headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            Dictionary<String, String> formParams = new Dictionary<String, String>();
            Dictionary<String, FileParameter> fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[]
            {
                "application/json"
            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts =
            {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Parameters left null are not sent. Paging example: offset 200 with limit 50 asks for
            // items 201 to 250.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // This is the same change-version window as the deletes and keyChanges calls:
            // exclusive minimum, inclusive maximum.
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // This filters by the integer surrogate key as a query parameter. It is distinct from
            // the string id that the get-by-id, PUT and DELETE calls put in the path.
            if (disabilityDesignationDescriptorId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "disabilityDesignationDescriptorId", disabilityDesignationDescriptorId)); // query parameter
            // This is sent as a header and added with Dictionary.Add, so a default header with the
            // same key throws.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (bearerAuthenticationAuthorization) required
            // bearer required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            var statusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The name passed here differs from the get-by-id name, so the factory can treat
                // list and single reads differently.
                var exception = ExceptionFactory("GetDisabilityDesignationDescriptors", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as a list of descriptors only after the factory has let the
            // response through.
            return new ApiResponse<List<RalvoBexDisabilityDesignationDescriptor>>((int) statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexDisabilityDesignationDescriptor>) Configuration.ApiClient.Deserialize(
                    response, typeof(List<RalvoBexDisabilityDesignationDescriptor>)));
        }

        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern).  Note: GET operations
        /// should not change the state of a resource in any way (e.g. have side-effects). This includes changes to either
        /// consumable content or state outside the resource such as statistical information.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequencing boundaries by specifying the exclusive minimum change version to search from. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequencing boundaries by specifying the inclusive maximum change version to search from. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response.  If set to false, 'Total-Count' header will not be provided. (optional)</param>
        /// <param name="disabilityDesignationDescriptorId">A surrogate key used to uniquely identify a DisabilityDesignationDescriptor. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot Identifier (SID) returned from 0. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexDisabilityDesignationDescriptor&gt;</returns>
        public async Task<List<RalvoBexDisabilityDesignationDescriptor>> GetDisabilityDesignationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disabilityDesignationDescriptorId = null, string snapshotIdentifier = null)
        {
            // This unwraps Data and drops the headers.
            ApiResponse<List<RalvoBexDisabilityDesignationDescriptor>> localVarResponse = await GetDisabilityDesignationDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, disabilityDesignationDescriptorId, snapshotIdentifier);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern).  Note: GET operations
        /// should not change the state of a resource in any way (e.g. have side-effects). This includes changes to either
        /// consumable content or state outside the resource such as statistical information.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequencing boundaries by specifying the exclusive minimum change version to search from. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequencing boundaries by specifying the inclusive maximum change version to search from. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response.  If set to false, 'Total-Count' header will not be provided. (optional)</param>
        /// <param name="disabilityDesignationDescriptorId">A surrogate key used to uniquely identify a DisabilityDesignationDescriptor. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot Identifier (SID) returned from 0. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexDisabilityDesignationDescriptor&gt;)</returns>
        public async Task<ApiResponse<List<RalvoBexDisabilityDesignationDescriptor>>> GetDisabilityDesignationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disabilityDesignationDescriptorId = null, string snapshotIdentifier = null)
        {

            // This builds the same request as the sync list call. Keep the two in step.
            var path = "/ralvobex/disabilityDesignationDescriptors";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            Dictionary<String, String> headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            Dictionary<String, String> formParams = new Dictionary<String, String>();
            Dictionary<String, FileParameter> fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[]
            {
                "application/json"
            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts =
            {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // As in the sync form, this integer filter is unrelated to the string id used in
            // paths.
            if (disabilityDesignationDescriptorId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "disabilityDesignationDescriptorId", disabilityDesignationDescriptorId)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (bearerAuthenticationAuthorization) required
            // bearer required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // This is the same operation name as the sync list call.
                Exception exception = ExceptionFactory("GetDisabilityDesignationDescriptors", response);
                if (exception != null) throw exception;
            }

            // Deserialization runs after the await, using Configuration.ApiClient as it stands at
            // that moment.
            return new ApiResponse<List<RalvoBexDisabilityDesignationDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexDisabilityDesignationDescriptor>) Configuration.ApiClient.Deserialize(
                    response, typeof(List<RalvoBexDisabilityDesignationDescriptor>)));
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the &quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value used to maintain efficient concurrency management. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot Identifier (SID) returned from 0. (optional)</param>
        /// <returns>RalvoBexDisabilityDesignationDescriptor</returns>
        public RalvoBexDisabilityDesignationDescriptor GetDisabilityDesignationDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // Only the resource is returned. The ETag needed later for If-None-Match, or for
            // If-Match on PUT and DELETE, is reachable only through the headers of the
            // WithHttpInfo form.
            var localVarResponse = GetDisabilityDesignationDescriptorsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the &quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value used to maintain efficient concurrency management. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot Identifier (SID) returned from 0. (optional)</param>
        /// <returns>ApiResponse of RalvoBexDisabilityDesignationDescriptor</returns>
        public ApiResponse<RalvoBexDisabilityDesignationDescriptor> GetDisabilityDesignationDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling DisabilityDesignationDescriptorsApi->GetDisabilityDesignationDescriptorsById");

            // The "{id}" placeholder is filled from pathParams under the key "id" below.
            var path = "/ralvobex/disabilityDesignationDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            Dictionary<String, String> headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            Dictionary<String, String> formParams = new Dictionary<String, String>();
            Dictionary<String, FileParameter> fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[]
            {
                "application/json"
            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts =
            {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The id is always non-null here because of the check above. It goes into the path,
            // not the query.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Per its description, this should be an ETag returned earlier. If the server answers
            // 304 Not Modified, the body is empty, and what the caller receives depends on whether
            // the exception factory maps that status.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // This is a header parameter. A default header with the same key makes the Add throw.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (bearerAuthenticationAuthorization) required
            // bearer required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            var statusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                // This is the same operation name for the sync, async and plain forms.
                var exception = ExceptionFactory("GetDisabilityDesignationDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as a single descriptor. The headers returned alongside it
            // carry the ETag for later conditional calls.
            return new ApiResponse<RalvoBexDisabilityDesignationDescriptor>((int) statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexDisabilityDesignationDescriptor) Configuration.ApiClient.Deserialize(response,
                    typeof(RalvoBexDisabilityDesignationDescriptor)));
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the &quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value used to maintain efficient concurrency management. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot Identifier (SID) returned from 0. (optional)</param>
        /// <returns>Task of RalvoBexDisabilityDesignationDescriptor</returns>
        public async Task<RalvoBexDisabilityDesignationDescriptor> GetDisabilityDesignationDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // This unwraps Data, so the response ETag is lost. Use the WithHttpInfo form to keep
            // it.
            ApiResponse<RalvoBexDisabilityDesignationDescriptor> localVarResponse = await GetDisabilityDesignationDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the &quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value used to maintain efficient concurrency management. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot Identifier (SID) returned from 0. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexDisabilityDesignationDescriptor)</returns>
        public async Task<ApiResponse<RalvoBexDisabilityDesignationDescriptor>> GetDisabilityDesignationDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling DisabilityDesignationDescriptorsApi->GetDisabilityDesignationDescriptorsById");

            // This builds the same request as the sync get-by-id call. Keep the two in step.
            var path = "/ralvobex/disabilityDesignationDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            Dictionary<String, String> headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            Dictionary<String, String> formParams = new Dictionary<String, String>();
            Dictionary<String, FileParameter> fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[]
            {
                "application/json"
            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts =
            {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // As in the sync form, If-None-Match is sent only when given.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (bearerAuthenticationAuthorization) required
            // bearer required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // This is the same operation name as the sync get-by-id call.
                Exception exception = ExceptionFactory("GetDisabilityDesignationDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // Deserialization runs after the await, and the headers keep the ETag.
            return new ApiResponse<RalvoBexDisabilityDesignationDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexDisabilityDesignationDescriptor) Configuration.ApiClient.Deserialize(response,
                    typeof(RalvoBexDisabilityDesignationDescriptor)));
        }

        /// <summary>
        /// Retrieves resources that have had their natural keys updated based on change version.  The comparison should be based
        /// upon the key change change version assigned to the resource.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequencing boundaries by specifying the exclusive minimum change version to search from. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequencing boundaries by specifying the inclusive maximum change version to search from. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response.  If set to false, 'Total-Count' header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot Identifier (SID) returned from 0. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexDisabilityDesignationDescriptorKeyChange&gt;</returns>
        public List<TrackedChangesRalvoBexDisabilityDesignationDescriptorKeyChange> KeyChangesDisabilityDesignationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // Only the list is returned. The Total-Count header is reachable only through the
            // WithHttpInfo form.
            var localVarResponse = KeyChangesDisabilityDesignationDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves resources that have had their natural keys updated based on change version.  The comparison should be based
        /// upon the key change change version assigned to the resource.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequencing boundaries by specifying the exclusive minimum change version to search from. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequencing boundaries by specifying the inclusive maximum change version to search from. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response.  If set to false, 'Total-Count' header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot Identifier (SID) returned from 0. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexDisabilityDesignationDescriptorKeyChange&gt;</returns>
        public ApiResponse<List<TrackedChangesRalvoBexDisabilityDesignationDescriptorKeyChange>> KeyChangesDisabilityDesignationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // This path ends in keyChanges, and the records it returns are key-change records, not
            // full descriptors.
            var path = "/ralvobex/disabilityDesignationDescriptors/keyChanges";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            Dictionary<String, String> headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            Dictionary<String, String> formParams = new Dictionary<String, String>();
            Dictionary<String, FileParameter> fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[]
            {
                "application/json"
            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts =
            {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Optional parameters are sent only when non-null. Paging works as in the list call,
            // with offset counting the items skipped.
            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // Per the descriptions, the minimum is exclusive and the maximum inclusive. Example:
            // min 1200 and max 1500 cover versions 1201 to 1500, and the following window begins
            // at min 1500.
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // This is a header, added with Dictionary.Add, so a default header with the same key
            // throws.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (bearerAuthenticationAuthorization) required
            // bearer required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            var statusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                // This operation name is distinct from the deletes and list names.
                var exception = ExceptionFactory("KeyChangesDisabilityDesignationDescriptors", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized as a list of key-change records after the factory check.
            return new ApiResponse<List<TrackedChangesRalvoBexDisabilityDesignationDescriptorKeyChange>>((int) statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexDisabilityDesignationDescriptorKeyChange>)
                Configuration.ApiClient.Deserialize(response,
                    typeof(List<TrackedChangesRalvoBexDisabilityDesignationDescriptorKeyChange>)));
        }

        /// <summary>
        /// Retrieves resources that have had their natural keys updated based on change version.  The comparison should be based
        /// upon the key change change version assigned to the resource.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequencing boundaries by specifying the exclusive minimum change version to search from. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequencing boundaries by specifying the inclusive maximum change version to search from. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response.  If set to false, 'Total-Count' header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot Identifier (SID) returned from 0. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexDisabilityDesignationDescriptorKeyChange&gt;</returns>
        public async Task<List<TrackedChangesRalvoBexDisabilityDesignationDescriptorKeyChange>> KeyChangesDisabilityDesignationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // This unwraps Data and drops the headers.
            ApiResponse<List<TrackedChangesRalvoBexDisabilityDesignationDescriptorKeyChange>> localVarResponse = await KeyChangesDisabilityDesignationDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves resources that have had their natural keys updated based on change version.  The comparison should be based
        /// upon the key change change version assigned to the resource.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequencing boundaries by specifying the exclusive minimum change version to search from. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequencing boundaries by specifying the inclusive maximum change version to search from. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response.  If set to false, 'Total-Count' header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot Identifier (SID) returned from 0. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexDisabilityDesignationDescriptorKeyChange&gt;)</returns>
        public async Task<ApiResponse<List<TrackedChangesRalvoBexDisabilityDesignationDescriptorKeyChange>>> KeyChangesDisabilityDesignationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // This builds the same request as the sync keyChanges call. Keep the two in step.
            var path = "/ralvobex/disabilityDesignationDescriptors/keyChanges";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            Dictionary<String, String> headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            Dictionary<String, String> formParams = new Dictionary<String, String>();
            Dictionary<String, FileParameter> fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[]
            {
                "application/json"
            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts =
            {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // This is the same exclusive-minimum, inclusive-maximum window as the sync form.
            if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (bearerAuthenticationAuthorization) required
            // bearer required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // This is the same operation name as the sync keyChanges call.
                Exception exception = ExceptionFactory("KeyChangesDisabilityDesignationDescriptors", response);
                if (exception != null) throw exception;
            }

            // Deserialization runs after the await.
            return new ApiResponse<List<TrackedChangesRalvoBexDisabilityDesignationDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexDisabilityDesignationDescriptorKeyChange>)
                Configuration.ApiClient.Deserialize(response,
                    typeof(List<TrackedChangesRalvoBexDisabilityDesignationDescriptorKeyChange>)));
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The PUT operation can be used
        /// to create or update a resource by a known ID value.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="disabilityDesignationDescriptor">The JSON representation of the \&quot;disabilityDesignationDescriptor\&quot; resource to be created or updated.</param> 
        /// <returns></returns>
        public void PostDisabilityDesignationDescriptor(RalvoBexDisabilityDesignationDescriptor disabilityDesignationDescriptor)
        {
            // The ApiResponse is discarded, so response headers are not available here. Use the
            // WithHttpInfo form to read them.
            PostDisabilityDesignationDescriptorWithHttpInfo(disabilityDesignationDescriptor);
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The PUT operation can be used
        /// to create or update a resource by a known ID value.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="disabilityDesignationDescriptor">The JSON representation of the \&quot;disabilityDesignationDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PostDisabilityDesignationDescriptorWithHttpInfo(RalvoBexDisabilityDesignationDescriptor disabilityDesignationDescriptor)
        {
            // verify the required parameter 'disabilityDesignationDescriptor' is set
            if (disabilityDesignationDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'disabilityDesignationDescriptor' when calling DisabilityDesignationDescriptorsApi->PostDisabilityDesignationDescriptor");

            // The collection path carries no id. Per the summary, the server matches on the
            // natural key values inside the body to decide between create and update.
            var path = "/ralvobex/disabilityDesignationDescriptors";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            Dictionary<String, String> headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            Dictionary<String, String> formParams = new Dictionary<String, String>();
            Dictionary<String, FileParameter> fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[]
            {
                "application/json"
            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts =
            {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The null check above means GetType cannot throw NullReferenceException here.
            if (disabilityDesignationDescriptor.GetType() != typeof(byte[]))
            {
                // The model is turned into the request body by ApiClient.Serialize. It is sent
                // with the Content-Type chosen above.
                postBody = Configuration.ApiClient.Serialize(disabilityDesignationDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = disabilityDesignationDescriptor; // byte array
            }

            // authentication (bearerAuthenticationAuthorization) required
            // bearer required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            var statusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The name differs from the PUT name, so the factory can map create and update
                // failures separately.
                var exception = ExceptionFactory("PostDisabilityDesignationDescriptor", response);
                if (exception != null) throw exception;
            }

            // Data is always null. The body of the response is not read.
            return new ApiResponse<Object>((int) statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The PUT operation can be used
        /// to create or update a resource by a known ID value.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="disabilityDesignationDescriptor">The JSON representation of the \&quot;disabilityDesignationDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        public async Task PostDisabilityDesignationDescriptorAsync(RalvoBexDisabilityDesignationDescriptor disabilityDesignationDescriptor)
        {
            // This awaits and drops the ApiResponse, including its headers.
            await PostDisabilityDesignationDescriptorAsyncWithHttpInfo(disabilityDesignationDescriptor);

        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The PUT operation can be used
        /// to create or update a resource by a known ID value.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="disabilityDesignationDescriptor">The JSON representation of the \&quot;disabilityDesignationDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        public async Task<ApiResponse<Object>> PostDisabilityDesignationDescriptorAsyncWithHttpInfo(RalvoBexDisabilityDesignationDescriptor disabilityDesignationDescriptor)
        {
            // verify the required parameter 'disabilityDesignationDescriptor' is set
            if (disabilityDesignationDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'disabilityDesignationDescriptor' when calling DisabilityDesignationDescriptorsApi->PostDisabilityDesignationDescriptor");

            // This builds the same request as the sync POST. Keep the two in step.
            var path = "/ralvobex/disabilityDesignationDescriptors";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            Dictionary<String, String> headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            Dictionary<String, String> formParams = new Dictionary<String, String>();
            Dictionary<String, FileParameter> fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[]
            {
                "application/json"
            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts =
            {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The null check above means GetType cannot throw here.
            if (disabilityDesignationDescriptor.GetType() != typeof(byte[]))
            {
                postBody = Configuration.ApiClient.Serialize(disabilityDesignationDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = disabilityDesignationDescriptor; // byte array
            }

            // authentication (bearerAuthenticationAuthorization) required
            // bearer required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // This is the same operation name as the sync POST.
                Exception exception = ExceptionFactory("PostDisabilityDesignationDescriptor", response);
                if (exception != null) throw exception;
            }

            // Data is always null. Only the status and headers are returned.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="disabilityDesignationDescriptor">The JSON representation of the \&quot;disabilityDesignationDescriptor\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns></returns>
        public void PutDisabilityDesignationDescriptor(string id, RalvoBexDisabilityDesignationDescriptor disabilityDesignationDescriptor, string ifMatch = null)
        {
            // The ApiResponse is discarded. Failures surface only through ExceptionFactory.
            PutDisabilityDesignationDescriptorWithHttpInfo(id, disabilityDesignationDescriptor, ifMatch);
        }

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="disabilityDesignationDescriptor">The JSON representation of the \&quot;disabilityDesignationDescriptor\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PutDisabilityDesignationDescriptorWithHttpInfo(string id, RalvoBexDisabilityDesignationDescriptor disabilityDesignationDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling DisabilityDesignationDescriptorsApi->PutDisabilityDesignationDescriptor");
            // verify the required parameter 'disabilityDesignationDescriptor' is set
            if (disabilityDesignationDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'disabilityDesignationDescriptor' when calling DisabilityDesignationDescriptorsApi->PutDisabilityDesignationDescriptor");

            // PUT addresses the resource by the string id in the path, unlike POST, which matches
            // on natural key values in the body.
            var path = "/ralvobex/disabilityDesignationDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            Dictionary<String, String> headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            Dictionary<String, String> formParams = new Dictionary<String, String>();
            Dictionary<String, FileParameter> fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[]
            {
                "application/json"
            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts =
            {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The id is always non-null here because of the check above.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only when given. Per its description, the server then refuses the
            // update if the stored version no longer matches that ETag.
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The null checks above mean GetType cannot throw here.
            if (disabilityDesignationDescriptor.GetType() != typeof(byte[]))
            {
                postBody = Configuration.ApiClient.Serialize(disabilityDesignationDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = disabilityDesignationDescriptor; // byte array
            }

            // authentication (bearerAuthenticationAuthorization) required
            // bearer required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            var statusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                // This is the same name for all four PUT forms.
                var exception = ExceptionFactory("PutDisabilityDesignationDescriptor", response);
                if (exception != null) throw exception;
            }

            // Data is always null. The body of the response is not read.
            return new ApiResponse<Object>((int) statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="disabilityDesignationDescriptor">The JSON representation of the \&quot;disabilityDesignationDescriptor\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of void</returns>
        public async Task PutDisabilityDesignationDescriptorAsync(string id, RalvoBexDisabilityDesignationDescriptor disabilityDesignationDescriptor, string ifMatch = null)
        {
            // This awaits and drops the ApiResponse.
            await PutDisabilityDesignationDescriptorAsyncWithHttpInfo(id, disabilityDesignationDescriptor, ifMatch);

        }

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="disabilityDesignationDescriptor">The JSON representation of the \&quot;disabilityDesignationDescriptor\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async Task<ApiResponse<Object>> PutDisabilityDesignationDescriptorAsyncWithHttpInfo(string id, RalvoBexDisabilityDesignationDescriptor disabilityDesignationDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling DisabilityDesignationDescriptorsApi->PutDisabilityDesignationDescriptor");
            // verify the required parameter 'disabilityDesignationDescriptor' is set
            if (disabilityDesignationDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'disabilityDesignationDescriptor' when calling DisabilityDesignationDescriptorsApi->PutDisabilityDesignationDescriptor");

            // This builds the same request as the sync PUT. Keep the two in step.
            var path = "/ralvobex/disabilityDesignationDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            Dictionary<String, String> headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            Dictionary<String, String> formParams = new Dictionary<String, String>();
            Dictionary<String, FileParameter> fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[]
            {
                "application/json"
            };
            String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts =
            {
                "application/json"
            };
            String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // As in the sync form, If-Match makes the update conditional on the stored version.
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            if (disabilityDesignationDescriptor.GetType() != typeof(byte[]))
            {
                postBody = Configuration.ApiClient.Serialize(disabilityDesignationDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = disabilityDesignationDescriptor; // byte array
            }

            // authentication (bearerAuthenticationAuthorization) required
            // bearer required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                // This is the same operation name as the sync PUT.
                Exception exception = ExceptionFactory("PutDisabilityDesignationDescriptor", response);
                if (exception != null) throw exception;
            }

            // Data is always null. Only the status and headers come back.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
    }
}
