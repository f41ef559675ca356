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
    /// Each endpoint has four entry points: sync and async, each with and without response
    /// metadata. The plain forms only wrap the WithHttpInfo forms, so request building lives in the
    /// eight WithHttpInfo bodies, and a change to one must be repeated in all of them.
    /// </summary>
    public class ResidencyStatusDescriptorsApi : IResidencyStatusDescriptorsApi, IApiAccessor
    {
        /// <summary>
        /// Builds a Configuration owned by this instance alone, so header or token changes made
        /// through it do not reach other API objects.
        /// </summary>
        public ResidencyStatusDescriptorsApi(string basePath)
        {
            // Only BasePath is set here; every other setting keeps the Configuration defaults.
            this.Configuration = new Configuration { BasePath = basePath };
            // Replaces the field initializer, so API errors are raised from the start instead of
            // passing silently.
            this.ExceptionFactory = Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// With no argument this instance uses the process-wide Client.Configuration.Default.
        /// Changes to that object's headers or token then apply to every instance built the same
        /// way.
        /// </summary>
        public ResidencyStatusDescriptorsApi(Configuration configuration = null)
        {
            // An explicit configuration is used as given, not copied. Later changes the caller
            // makes to it still apply to this instance.
            if (configuration == null)
                this.Configuration = Client.Configuration.Default;
            else
                this.Configuration = configuration;

            // Both constructors install the default factory, so the no-op initializer on the field
            // is never what a constructed instance starts with.
            this.ExceptionFactory = Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// This lambda returns null for every response, so no exception is ever thrown. It is
        /// replaced in both constructors and only returns if a caller assigns it back.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Reports the URL the REST client will really use. This can differ from
        /// Configuration.BasePath if ApiClient was swapped afterwards.
        /// </summary>
        public String GetBasePath()
        {
            // Goes through ApiClient and RestClient, so it throws NullReferenceException if either
            // is null or BaseUrl is unset.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        [Obsolete("SetBasePath is deprecated, please do 'Configuration.ApiClient = new ApiClient(\"http://new-path\")' instead.")]
        public void SetBasePath(String basePath)
        {
        }

        public Configuration Configuration { get; set; }

        /// <summary>
        /// Every endpoint reads this property after its HTTP call, so the check below runs once per
        /// request.
        /// </summary>
        public ExceptionFactory ExceptionFactory
        {
            get
            {
                // A multicast delegate returns only the last target's result, which could silently
                // drop an exception from an earlier target. Rejecting it keeps exactly one factory
                // deciding.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    // This is thrown from the getter, so it surfaces after the request has already
                    // been sent, not when the delegate is assigned.
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            // The setter does no checking. Null is accepted and turns off all response error
            // checks in the endpoints below.
            set { _exceptionFactory = value; }
        }

        [Obsolete(
            "DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // ReadOnlyDictionary wraps the live dictionary rather than copying it. Later changes
            // to Configuration.DefaultHeader show through the returned view.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        [Obsolete(
            "AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            // Writes into the shared Configuration, so every instance using the same Configuration
            // sends this header too.
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A shared unique identifier in UUID format.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        public void DeleteResidencyStatusDescriptorById(string id, string ifMatch = null)
        {
            // The response is discarded. Errors still surface because the WithHttpInfo call throws
            // through ExceptionFactory.
            DeleteResidencyStatusDescriptorByIdWithHttpInfo(id, ifMatch);
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A shared unique identifier in UUID format.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> DeleteResidencyStatusDescriptorByIdWithHttpInfo(string id, string ifMatch = null)
        {

            // Checked locally and reported as a 400 ApiException without any network call. An
            // empty string passes and goes into the path as it is.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling ResidencyStatusDescriptorsApi->DeleteResidencyStatusDescriptorById");

            // {id} is a placeholder that ApiClient fills from pathParams under the key "id". The
            // two names must match.
            var path_ = "/ralvobex/residencyStatusDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A copy of the defaults, so headers added for this call never leak into
            // Configuration.DefaultHeader. Because Add is used below, a default named Accept,
            // If-Match or Snapshot-Identifier makes this call throw ArgumentException.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"
            };
            // DELETE sends no body, but a content type is still chosen and passed to CallApi.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] localVarHttpHeaderAccepts = new String[] { "application/json" };
            // If nothing is selected, no Accept header is added and the server picks the format.
            String localVarHttpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // The null test cannot fail after the check above; it only keeps the pattern shared
            // with optional parameters.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString((id))); // path parameter
            // Sent only when given. Without it the delete is unconditional, and with it a stale
            // ETag lets the server refuse the delete.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (JwtBearerAuth) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path_,
                Method.DELETE,
                queryParams,
                postBody,
                headerParams,
                formParams,
                fileParams,
                pathParams,
                httpContentType);

            // A transport failure with no HTTP reply gives status 0 here, not an exception. Any
            // error must come from ExceptionFactory.
            int statusCode = (int)response.StatusCode;

            // The getter may throw InvalidOperationException for a multicast factory. A null
            // factory means error responses are returned as normal results.
            if (ExceptionFactory != null)
            {
                // The name passed in is the public operation name, which error messages use. The
                // async variant passes the same name, so both report alike.
                Exception exception = ExceptionFactory("DeleteResidencyStatusDescriptorById", response);
                if (exception != null) throw exception;
            }

            // ToDictionary throws ArgumentException if the response repeats a header name, which
            // can fail a call the server completed. Data is null because DELETE returns no model.
            return new ApiResponse<Object>(statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A shared unique identifier in UUID format.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteResidencyStatusDescriptorByIdAsync(string id, string ifMatch = null)
        {
            // Awaited so that exceptions from the HTTP call or the factory are raised in the
            // caller's task.
            await DeleteResidencyStatusDescriptorByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A shared unique identifier in UUID format.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteResidencyStatusDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {

            // Same local 400 check as the sync path. It throws inside the async method, so it
            // arrives through the returned task.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling ResidencyStatusDescriptorsApi->DeleteResidencyStatusDescriptorById");

            // Mirrors the sync delete. Keep path, headers and error name in step with it.
            var path_ = "/ralvobex/residencyStatusDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A fresh copy per call, so concurrent async calls do not share or alter one header
            // set.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"
            };
            // No body is sent, but the content type is still passed to CallApiAsync.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] localVarHttpHeaderAccepts = new String[] { "application/json" };
            // Accept is added only when one is selected.
            String localVarHttpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // Always true after the guard; kept only for the shared pattern.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString((id))); // path parameter
            // An optional concurrency guard; a null value means the delete does not depend on the
            // version.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (JwtBearerAuth) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // A call with no HTTP reply yields 0 here and is judged only by ExceptionFactory.
            int statusCode = (int)response.StatusCode;

            // With no factory, failed deletes return normally.
            if (ExceptionFactory != null)
            {
                // Uses the same operation name as the sync delete.
                Exception exception = ExceptionFactory("DeleteResidencyStatusDescriptorById", response);
                if (exception != null) throw exception;
            }

            // Duplicate response header names make ToDictionary throw after the server has already
            // acted.
            return new ApiResponse<Object>(statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);

        }

        /// <summary>
        /// A read-only resource that serves Descriptor resource changes.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on ChangeVersion of returned resources. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersion of returned resources. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Used to specify which snapshot of a collection should be accessed. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexResidencyStatusDescriptorDelete&gt;</returns>
        public List<TrackedChangesRalvoBexResidencyStatusDescriptorDelete> DeletesResidencyStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // Only Data is kept. Paging needs the Total-Count header, which only the WithHttpInfo
            // form exposes.
            ApiResponse<List<TrackedChangesRalvoBexResidencyStatusDescriptorDelete>> localVarResponse = DeletesResidencyStatusDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
            // Null if the body is empty or cannot be read into the list type.
            return localVarResponse.Data;
        }

        /// <summary>
        /// A read-only resource that serves Descriptor resource changes.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on ChangeVersion of returned resources. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersion of returned resources. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Used to specify which snapshot of a collection should be accessed. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexResidencyStatusDescriptorDelete&gt;</returns>
        public ApiResponse<List<TrackedChangesRalvoBexResidencyStatusDescriptorDelete>> DeletesResidencyStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // A fixed route with no path parameters, so pathParams stays empty.
            var path_ = "/ralvobex/residencyStatusDescriptors/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copied so the Snapshot-Identifier added below is not stored in the shared defaults.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"
            };
            // GET carries no body, but a content type is still chosen for CallApi.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] localVarHttpHeaderAccepts = new String[] { "application/json" };
            // Skipped when no Accept value is selected.
            String localVarHttpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);
            // Each filter is sent only when it has a value, so the server's own default applies
            // otherwise. For example, offset 50 and limit 25 request items 51 to 75.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset));
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit));
            // The lower and upper change-version bounds are sent independently; either may be used
            // alone. This method does not check whether min is greater than max.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion));
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion));
            // A false value is still sent, since only null is skipped.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount));
            // Sent as a header, not a query value. Add throws if a default header already has this
            // name.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (JwtBearerAuth) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Zero when no HTTP response arrived.
            int statusCode = (int)response.StatusCode;

            // Error handling depends entirely on the factory.
            if (ExceptionFactory != null)
            {
                // The operation name here is the plural "Deletes" endpoint name.
                Exception exception = ExceptionFactory("DeletesResidencyStatusDescriptors", response);
                if (exception != null) throw exception;
            }

            // The body is read as a list of delete records. Duplicate header names make the header
            // map throw.
            return new ApiResponse<List<TrackedChangesRalvoBexResidencyStatusDescriptorDelete>>(statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), (List<TrackedChangesRalvoBexResidencyStatusDescriptorDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexResidencyStatusDescriptorDelete>)));

        }

        /// <summary>
        /// A read-only resource that serves Descriptor resource changes.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on ChangeVersion of returned resources. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersion of returned resources. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Used to specify which snapshot of a collection should be accessed. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexResidencyStatusDescriptorDelete&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexResidencyStatusDescriptorDelete>> DeletesResidencyStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // Returns only Data; headers such as Total-Count are dropped.
            ApiResponse<List<TrackedChangesRalvoBexResidencyStatusDescriptorDelete>> localVarResponse = await DeletesResidencyStatusDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
            // Null when nothing could be read from the body.
            return localVarResponse.Data;

        }

        /// <summary>
        /// A read-only resource that serves Descriptor resource changes.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on ChangeVersion of returned resources. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersion of returned resources. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Used to specify which snapshot of a collection should be accessed. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexResidencyStatusDescriptorDelete&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexResidencyStatusDescriptorDelete>>> DeletesResidencyStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // Same route as the sync deletes call; keep both in step.
            var path_ = "/ralvobex/residencyStatusDescriptors/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-call copy, so the snapshot header stays local.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"
            };
            // A content type is chosen even though there is no body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] localVarHttpHeaderAccepts = new String[] { "application/json" };
            // Accept is set only if one is selected.
            String localVarHttpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);
            // Null filters are left out, so the server defaults apply.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset));
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit));
            // Bounds are not cross-checked locally.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion));
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion));
            // False is still sent; only null is omitted.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount));
            // Add throws if a default header uses this name.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (JwtBearerAuth) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Zero means no HTTP response was received.
            int statusCode = (int)response.StatusCode;

            // Without a factory, errors come back as ordinary results.
            if (ExceptionFactory != null)
            {
                // Matches the sync operation name.
                Exception exception = ExceptionFactory("DeletesResidencyStatusDescriptors", response);
                if (exception != null) throw exception;
            }

            // Headers go into a dictionary that rejects duplicate names; the body becomes a list
            // of delete records.
            return new ApiResponse<List<TrackedChangesRalvoBexResidencyStatusDescriptorDelete>>(statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), (List<TrackedChangesRalvoBexResidencyStatusDescriptorDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexResidencyStatusDescriptorDelete>)));

        }

        /// <summary>
        /// Gets the residency status descriptors.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on ChangeVersion of returned resources. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersion of returned resources. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="residencyStatusDescriptorId">A shared unique identifier for a residency status descriptor. (optional)</param>
        /// <param name="snapshotIdentifier">Used to specify which snapshot of a collection should be accessed. (optional)</param>
        /// <returns>List&lt;RalvoBexResidencyStatusDescriptor&gt;</returns>
        public List<RalvoBexResidencyStatusDescriptor> GetResidencyStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? residencyStatusDescriptorId = null, string snapshotIdentifier = null)
        {
            // Only the list is returned; use the WithHttpInfo form to read Total-Count.
            ApiResponse<List<RalvoBexResidencyStatusDescriptor>> localVarResponse = GetResidencyStatusDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, residencyStatusDescriptorId, snapshotIdentifier);
            // May be null if the body is empty or unreadable.
            return localVarResponse.Data;
        }

        /// <summary>
        /// Gets the residency status descriptors.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on ChangeVersion of returned resources. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersion of returned resources. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="residencyStatusDescriptorId">A shared unique identifier for a residency status descriptor. (optional)</param>
        /// <param name="snapshotIdentifier">Used to specify which snapshot of a collection should be accessed. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexResidencyStatusDescriptor&gt;</returns>
        public ApiResponse<List<RalvoBexResidencyStatusDescriptor>> GetResidencyStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? residencyStatusDescriptorId = null, string snapshotIdentifier = null)
        {

            // The collection route shared with create; the HTTP method decides between listing and
            // posting.
            var path_ = "/ralvobex/residencyStatusDescriptors";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copied so the per-call headers do not change the shared defaults.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"
            };
            // GET has no body; the content type is passed along anyway.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] localVarHttpHeaderAccepts = new String[] { "application/json" };
            // Accept is added only if one is selected.
            String localVarHttpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);
            // Only non-null filters reach the query string. With none set, the request carries no
            // query parameters at all.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset));
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit));
            // Either bound can be sent without the other; no ordering check is done here.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion));
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion));
            // Only null is omitted, so false is sent explicitly.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount));
            // This filter is unique to the collection listing; the deletes and keyChanges calls do
            // not send it.
            if (residencyStatusDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "residencyStatusDescriptorId", residencyStatusDescriptorId));
            // Passed as a header. A default with the same name makes Add throw.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (JwtBearerAuth) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Zero when the request got no HTTP reply.
            int statusCode = (int)response.StatusCode;

            // A null factory skips all error detection.
            if (ExceptionFactory != null)
            {
                // The operation name is given for error messages.
                Exception exception = ExceptionFactory("GetResidencyStatusDescriptors", response);
                if (exception != null) throw exception;
            }

            // The body is read as a list of descriptors. Repeated header names make ToDictionary
            // throw.
            return new ApiResponse<List<RalvoBexResidencyStatusDescriptor>>(statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), (List<RalvoBexResidencyStatusDescriptor>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexResidencyStatusDescriptor>)));

        }

        /// <summary>
        /// Gets the residency status descriptors.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on ChangeVersion of returned resources. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersion of returned resources. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="residencyStatusDescriptorId">A shared unique identifier for a residency status descriptor. (optional)</param>
        /// <param name="snapshotIdentifier">Used to specify which snapshot of a collection should be accessed. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexResidencyStatusDescriptor&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexResidencyStatusDescriptor>> GetResidencyStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? residencyStatusDescriptorId = null, string snapshotIdentifier = null)
        {
            // Returns only the data, without response headers.
            ApiResponse<List<RalvoBexResidencyStatusDescriptor>> localVarResponse = await GetResidencyStatusDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, residencyStatusDescriptorId, snapshotIdentifier);
            // Null when the body did not yield a list.
            return localVarResponse.Data;

        }

        /// <summary>
        /// Gets the residency status descriptors.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on ChangeVersion of returned resources. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersion of returned resources. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="residencyStatusDescriptorId">A shared unique identifier for a residency status descriptor. (optional)</param>
        /// <param name="snapshotIdentifier">Used to specify which snapshot of a collection should be accessed. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexResidencyStatusDescriptor&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexResidencyStatusDescriptor>>> GetResidencyStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? residencyStatusDescriptorId = null, string snapshotIdentifier = null)
        {

            // Must stay identical to the sync listing route.
            var path_ = "/ralvobex/residencyStatusDescriptors";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-call header copy, so concurrent calls are isolated.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"
            };
            // Passed even though GET sends no body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] localVarHttpHeaderAccepts = new String[] { "application/json" };
            // Added only when one is selected.
            String localVarHttpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);
            // Omitted filters fall back to server defaults.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset));
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit));
            // The bounds are sent as given, without a local range check.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion));
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion));
            // False is sent; null is not.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount));
            // Present only in the collection listing.
            if (residencyStatusDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "residencyStatusDescriptorId", residencyStatusDescriptorId));
            // Add throws if a default header already uses this name.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (JwtBearerAuth) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Zero if no HTTP reply arrived.
            int statusCode = (int)response.StatusCode;

            // No factory means no error is raised.
            if (ExceptionFactory != null)
            {
                // Same operation name as the sync listing.
                Exception exception = ExceptionFactory("GetResidencyStatusDescriptors", response);
                if (exception != null) throw exception;
            }

            // Duplicate header names throw here; the body is read as a descriptor list.
            return new ApiResponse<List<RalvoBexResidencyStatusDescriptor>>(statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), (List<RalvoBexResidencyStatusDescriptor>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexResidencyStatusDescriptor>)));

        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A shared unique identifier in UUID format.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Used to specify which snapshot of a collection should be accessed. (optional)</param>
        /// <returns>RalvoBexResidencyStatusDescriptor</returns>
        public RalvoBexResidencyStatusDescriptor GetResidencyStatusDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // Returns only the model; the ETag for later If-Match or If-None-Match calls is in the
            // WithHttpInfo headers.
            ApiResponse<RalvoBexResidencyStatusDescriptor> localVarResponse = GetResidencyStatusDescriptorsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
            // Can be null when the body is empty.
            return localVarResponse.Data;
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A shared unique identifier in UUID format.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Used to specify which snapshot of a collection should be accessed. (optional)</param>
        /// <returns>ApiResponse of RalvoBexResidencyStatusDescriptor</returns>
        public ApiResponse<RalvoBexResidencyStatusDescriptor> GetResidencyStatusDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {

            // Rejected locally as a 400 with no request sent; an empty string is not rejected.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling ResidencyStatusDescriptorsApi->GetResidencyStatusDescriptorsById");

            // The id fills the {id} placeholder through the "id" key.
            var path_ = "/ralvobex/residencyStatusDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copied so the conditional and snapshot headers stay per call.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"
            };
            // Passed although GET has no body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] localVarHttpHeaderAccepts = new String[] { "application/json" };
            // Accept is added only when one is selected.
            String localVarHttpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // The guard above already ensures this is true.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString((id))); // path parameter
            // Sent only when given. Default headers must not already contain If-None-Match, or Add
            // throws.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // The snapshot header is independent of If-None-Match; both may be sent.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (JwtBearerAuth) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Zero means no HTTP response arrived.
            int statusCode = (int)response.StatusCode;

            // Without a factory, a missing resource returns as a normal response.
            if (ExceptionFactory != null)
            {
                // The operation name for error reporting.
                Exception exception = ExceptionFactory("GetResidencyStatusDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // The body is read as a single descriptor. Duplicate header names throw.
            return new ApiResponse<RalvoBexResidencyStatusDescriptor>(statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), (RalvoBexResidencyStatusDescriptor)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexResidencyStatusDescriptor)));

        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A shared unique identifier in UUID format.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Used to specify which snapshot of a collection should be accessed. (optional)</param>
        /// <returns>Task of RalvoBexResidencyStatusDescriptor</returns>
        public async System.Threading.Tasks.Task<RalvoBexResidencyStatusDescriptor> GetResidencyStatusDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // Only the model is returned; the ETag is dropped.
            ApiResponse<RalvoBexResidencyStatusDescriptor> localVarResponse = await GetResidencyStatusDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
            // May be null.
            return localVarResponse.Data;

        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A shared unique identifier in UUID format.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Used to specify which snapshot of a collection should be accessed. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexResidencyStatusDescriptor)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexResidencyStatusDescriptor>> GetResidencyStatusDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {

            // A null id faults the task as a local 400 before any I/O.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling ResidencyStatusDescriptorsApi->GetResidencyStatusDescriptorsById");

            // Keep identical to the sync get-by-id route.
            var path_ = "/ralvobex/residencyStatusDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-call copy of the defaults.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"
            };
            // Passed although there is no body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] localVarHttpHeaderAccepts = new String[] { "application/json" };
            // Set only if one is selected.
            String localVarHttpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // Always true after the guard.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString((id))); // path parameter
            // Optional; Add throws if a default header uses the same name.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Optional snapshot selection, sent as a header.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (JwtBearerAuth) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Zero if no reply arrived.
            int statusCode = (int)response.StatusCode;

            // A null factory means no errors are raised.
            if (ExceptionFactory != null)
            {
                // Same name as the sync call.
                Exception exception = ExceptionFactory("GetResidencyStatusDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // Read as a single descriptor; repeated header names make the header map throw.
            return new ApiResponse<RalvoBexResidencyStatusDescriptor>(statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), (RalvoBexResidencyStatusDescriptor)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexResidencyStatusDescriptor)));

        }

        /// <summary>
        /// A read-only resource that serves Descriptor resource key changes.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on ChangeVersion of returned resources. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersion of returned resources. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Used to specify which snapshot of a collection should be accessed. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexResidencyStatusDescriptorKeyChange&gt;</returns>
        public List<TrackedChangesRalvoBexResidencyStatusDescriptorKeyChange> KeyChangesResidencyStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // Only Data is kept; Total-Count needs the WithHttpInfo form.
            ApiResponse<List<TrackedChangesRalvoBexResidencyStatusDescriptorKeyChange>> localVarResponse = KeyChangesResidencyStatusDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
            // Null when nothing could be read.
            return localVarResponse.Data;
        }

        /// <summary>
        /// A read-only resource that serves Descriptor resource key changes.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on ChangeVersion of returned resources. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersion of returned resources. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Used to specify which snapshot of a collection should be accessed. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexResidencyStatusDescriptorKeyChange&gt;</returns>
        public ApiResponse<List<TrackedChangesRalvoBexResidencyStatusDescriptorKeyChange>> KeyChangesResidencyStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // A fixed route; pathParams stays empty.
            var path_ = "/ralvobex/residencyStatusDescriptors/keyChanges";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copied so the snapshot header stays local.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"
            };
            // Passed although GET sends no body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] localVarHttpHeaderAccepts = new String[] { "application/json" };
            // Accept is added only when one is selected.
            String localVarHttpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);
            // Only set filters are sent; for example, limit alone caps the page and leaves offset
            // to the server default.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset));
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit));
            // The bounds are not validated against each other.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion));
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion));
            // False is sent; only null is skipped.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount));
            // Add throws if a default header has this name.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (JwtBearerAuth) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Zero when no HTTP reply arrived.
            int statusCode = (int)response.StatusCode;

            // No factory means no error detection.
            if (ExceptionFactory != null)
            {
                // The key-changes operation name.
                Exception exception = ExceptionFactory("KeyChangesResidencyStatusDescriptors", response);
                if (exception != null) throw exception;
            }

            // Read as a list of key-change records; duplicate header names throw.
            return new ApiResponse<List<TrackedChangesRalvoBexResidencyStatusDescriptorKeyChange>>(statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), (List<TrackedChangesRalvoBexResidencyStatusDescriptorKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexResidencyStatusDescriptorKeyChange>)));

        }

        /// <summary>
        /// A read-only resource that serves Descriptor resource key changes.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on ChangeVersion of returned resources. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersion of returned resources. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Used to specify which snapshot of a collection should be accessed. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexResidencyStatusDescriptorKeyChange&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexResidencyStatusDescriptorKeyChange>> KeyChangesResidencyStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // Returns the data only.
            ApiResponse<List<TrackedChangesRalvoBexResidencyStatusDescriptorKeyChange>> localVarResponse = await KeyChangesResidencyStatusDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
            // Null when the body did not yield a list.
            return localVarResponse.Data;

        }

        /// <summary>
        /// A read-only resource that serves Descriptor resource key changes.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on ChangeVersion of returned resources. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersion of returned resources. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Used to specify which snapshot of a collection should be accessed. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexResidencyStatusDescriptorKeyChange&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexResidencyStatusDescriptorKeyChange>>> KeyChangesResidencyStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // Keep in step with the sync keyChanges route.
            var path_ = "/ralvobex/residencyStatusDescriptors/keyChanges";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-call header copy.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"
            };
            // Passed although GET has no body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] localVarHttpHeaderAccepts = new String[] { "application/json" };
            // Added only if one is selected.
            String localVarHttpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);
            // Null filters are omitted.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset));
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit));
            // Either bound may be sent alone.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion));
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion));
            // False is still sent.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount));
            // Add throws if a default header uses this name.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (JwtBearerAuth) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Zero if no response was received.
            int statusCode = (int)response.StatusCode;

            // A null factory skips error checks.
            if (ExceptionFactory != null)
            {
                // Same name as the sync call.
                Exception exception = ExceptionFactory("KeyChangesResidencyStatusDescriptors", response);
                if (exception != null) throw exception;
            }

            // Duplicate header names throw; the body becomes key-change records.
            return new ApiResponse<List<TrackedChangesRalvoBexResidencyStatusDescriptorKeyChange>>(statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), (List<TrackedChangesRalvoBexResidencyStatusDescriptorKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexResidencyStatusDescriptorKeyChange>)));

        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="residencyStatusDescriptor">The JSON representation of the &quot;residencyStatusDescriptor&quot; resource to be created.</param>
        public void PostResidencyStatusDescriptor(RalvoBexResidencyStatusDescriptor residencyStatusDescriptor)
        {
            // The response is discarded; failures surface only through ExceptionFactory
            // exceptions.
            PostResidencyStatusDescriptorWithHttpInfo(residencyStatusDescriptor);
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="residencyStatusDescriptor">The JSON representation of the &quot;residencyStatusDescriptor&quot; resource to be created.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PostResidencyStatusDescriptorWithHttpInfo(RalvoBexResidencyStatusDescriptor residencyStatusDescriptor)
        {
            // verify the required parameter 'residencyStatusDescriptor' is set
            if (residencyStatusDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'residencyStatusDescriptor' when calling ResidencyStatusDescriptorsApi->PostResidencyStatusDescriptor");

            // Same route as the listing; the POST method makes it a create.
            var path_ = "/ralvobex/residencyStatusDescriptors";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copied so per-call headers do not touch the shared defaults.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"
            };
            // JSON is the only offered content type, matching the serialized body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] localVarHttpHeaderAccepts = new String[] { "application/json" };
            // Accept is added only if one is selected.
            String localVarHttpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // The model is serialized to a string here before the call, so a serialization error
            // is thrown before any request is sent.
            if (residencyStatusDescriptor != null && residencyStatusDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(residencyStatusDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = residencyStatusDescriptor; // byte array
            }

            // authentication (JwtBearerAuth) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path_,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Zero means the POST got no HTTP reply and nothing is known of its outcome.
            int statusCode = (int)response.StatusCode;

            // Without a factory, a rejected create returns normally.
            if (ExceptionFactory != null)
            {
                // The operation name for error reporting.
                Exception exception = ExceptionFactory("PostResidencyStatusDescriptor", response);
                if (exception != null) throw exception;
            }

            // No model is read back; any location or ETag of the new resource is only in these
            // headers.
            return new ApiResponse<Object>(statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="residencyStatusDescriptor">The JSON representation of the &quot;residencyStatusDescriptor&quot; resource to be created.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostResidencyStatusDescriptorAsync(RalvoBexResidencyStatusDescriptor residencyStatusDescriptor)
        {
            // Awaited so that exceptions reach the caller's task.
            await PostResidencyStatusDescriptorAsyncWithHttpInfo(residencyStatusDescriptor);

        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="residencyStatusDescriptor">The JSON representation of the &quot;residencyStatusDescriptor&quot; resource to be created.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostResidencyStatusDescriptorAsyncWithHttpInfo(RalvoBexResidencyStatusDescriptor residencyStatusDescriptor)
        {
            // verify the required parameter 'residencyStatusDescriptor' is set
            if (residencyStatusDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'residencyStatusDescriptor' when calling ResidencyStatusDescriptorsApi->PostResidencyStatusDescriptor");

            // Keep identical to the sync create route.
            var path_ = "/ralvobex/residencyStatusDescriptors";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-call header copy.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"
            };
            // JSON is chosen to match the serialized body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] localVarHttpHeaderAccepts = new String[] { "application/json" };
            // Added only if one is selected.
            String localVarHttpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // Serialization happens before the await, so its errors come before any I/O.
            if (residencyStatusDescriptor != null && residencyStatusDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(residencyStatusDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = residencyStatusDescriptor; // byte array
            }

            // authentication (JwtBearerAuth) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Zero if no reply arrived.
            int statusCode = (int)response.StatusCode;

            // With no factory, failures return as normal results.
            if (ExceptionFactory != null)
            {
                // Same name as the sync create.
                Exception exception = ExceptionFactory("PostResidencyStatusDescriptor", response);
                if (exception != null) throw exception;
            }

            // Returns headers only; Data is always null.
            return new ApiResponse<Object>(statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A shared unique identifier in UUID format.</param>
        /// <param name="residencyStatusDescriptor">The JSON representation of the &quot;residencyStatusDescriptor&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        public void PutResidencyStatusDescriptor(string id, RalvoBexResidencyStatusDescriptor residencyStatusDescriptor, string ifMatch = null)
        {
            // The response is discarded; errors still throw.
            PutResidencyStatusDescriptorWithHttpInfo(id, residencyStatusDescriptor, ifMatch);
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A shared unique identifier in UUID format.</param>
        /// <param name="residencyStatusDescriptor">The JSON representation of the &quot;residencyStatusDescriptor&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PutResidencyStatusDescriptorWithHttpInfo(string id, RalvoBexResidencyStatusDescriptor residencyStatusDescriptor, string ifMatch = null)
        {

            // Both id and body are required. Each is checked locally and rejected as a 400 before
            // any request.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling ResidencyStatusDescriptorsApi->PutResidencyStatusDescriptor");
            // verify the required parameter 'residencyStatusDescriptor' is set
            if (residencyStatusDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'residencyStatusDescriptor' when calling ResidencyStatusDescriptorsApi->PutResidencyStatusDescriptor");

            // The id in the path names the target. Nothing here checks that it agrees with any id
            // inside the body.
            var path_ = "/ralvobex/residencyStatusDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copied so If-Match stays per call.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"
            };
            // JSON matches the serialized body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] localVarHttpHeaderAccepts = new String[] { "application/json" };
            // Accept is added only if one is selected.
            String localVarHttpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // Always true after the guard.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString((id))); // path parameter
            // Without If-Match the update is unconditional. With a stale ETag the server can
            // refuse it.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // Serialized before the request, so a model that cannot be serialized fails without
            // touching the server.
            if (residencyStatusDescriptor != null && residencyStatusDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(residencyStatusDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = residencyStatusDescriptor; // byte array
            }

            // authentication (JwtBearerAuth) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path_,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Zero means no reply, and the update's outcome is unknown.
            int statusCode = (int)response.StatusCode;

            // With no factory, a rejected update returns normally.
            if (ExceptionFactory != null)
            {
                // The operation name for error reporting.
                Exception exception = ExceptionFactory("PutResidencyStatusDescriptor", response);
                if (exception != null) throw exception;
            }

            // Data is always null; the new ETag, if any, is only in the headers.
            return new ApiResponse<Object>(statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A shared unique identifier in UUID format.</param>
        /// <param name="residencyStatusDescriptor">The JSON representation of the &quot;residencyStatusDescriptor&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutResidencyStatusDescriptorAsync(string id, RalvoBexResidencyStatusDescriptor residencyStatusDescriptor, string ifMatch = null)
        {
            // Awaited so that errors propagate to the caller.
            await PutResidencyStatusDescriptorAsyncWithHttpInfo(id, residencyStatusDescriptor, ifMatch);

        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A shared unique identifier in UUID format.</param>
        /// <param name="residencyStatusDescriptor">The JSON representation of the &quot;residencyStatusDescriptor&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutResidencyStatusDescriptorAsyncWithHttpInfo(string id, RalvoBexResidencyStatusDescriptor residencyStatusDescriptor, string ifMatch = null)
        {

            // Both required values are checked before any I/O; a failure faults the task with a
            // 400.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling ResidencyStatusDescriptorsApi->PutResidencyStatusDescriptor");
            // verify the required parameter 'residencyStatusDescriptor' is set
            if (residencyStatusDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'residencyStatusDescriptor' when calling ResidencyStatusDescriptorsApi->PutResidencyStatusDescriptor");

            // Keep identical to the sync update route.
            var path_ = "/ralvobex/residencyStatusDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A per-call header copy.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"
            };
            // JSON matches the body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] localVarHttpHeaderAccepts = new String[] { "application/json" };
            // Added only if one is selected.
            String localVarHttpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // Always true after the guard.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString((id))); // path parameter
            // An optional ETag precondition for the update.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // Serialized before the await.
            if (residencyStatusDescriptor != null && residencyStatusDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(residencyStatusDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = residencyStatusDescriptor; // byte array
            }

            // authentication (JwtBearerAuth) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Zero if no reply arrived.
            int statusCode = (int)response.StatusCode;

            // A null factory skips error checks.
            if (ExceptionFactory != null)
            {
                // Same name as the sync update.
                Exception exception = ExceptionFactory("PutResidencyStatusDescriptor", response);
                if (exception != null) throw exception;
            }

            // Returns headers only, with Data always null.
            return new ApiResponse<Object>(statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);

        }

    }
}
