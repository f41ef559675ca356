using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Resources;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    public class EducationOrganizationInterventionPrescriptionAssociationsApi : IEducationOrganizationInterventionPrescriptionAssociationsApi, IApiAccessor
    {
        /// <summary>
        /// The field starts as a factory that returns null for every response, so no call throws
        /// for a bad status. Both constructors then replace it with
        /// Configuration.DefaultExceptionFactory.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Builds a new Configuration that holds only the given base path. Other settings, such as
        /// the access token and default headers, start out as that Configuration's own defaults.
        /// </summary>
        public EducationOrganizationInterventionPrescriptionAssociationsApi(String basePath)
        {
            // This is a new Configuration object, so later changes to Configuration.Default do not
            // reach an instance built this way.
            this.Configuration = new Configuration { BasePath = basePath };
            // Must run after Configuration is assigned, because the default factory is read from
            // it.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }
        /// <summary>
        /// With no argument, the shared Configuration.Default is used. Any change made through
        /// this.Configuration then also changes every other user of that shared object.
        /// </summary>
        public EducationOrganizationInterventionPrescriptionAssociationsApi(Configuration configuration = null)
        {
            // A null argument and a missing argument end up the same way: both fall back to
            // Configuration.Default.
            if (configuration == null)
                Configuration = Configuration.Default;
            else
                Configuration = configuration;

            // This resets any factory the caller might have expected to keep. Set ExceptionFactory
            // after construction to replace it.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

		/// <summary>
		/// The base path is read from the RestSharp client owned by Configuration.ApiClient, not
		/// from Configuration.BasePath. If the ApiClient is swapped, the result follows the new
		/// client.
		/// </summary>
		public String GetBasePath()
		{
			// Throws a NullReferenceException if ApiClient, its RestClient or BaseUrl is null.
			return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
		}

        /// <summary>
        /// Kept only so older callers still compile. It performs no action, so the base path stays
        /// unchanged.
        /// </summary>
        [Obsolete("SetBasePath is deprecated, please do 'Configuration.ApiClient = new ApiClient(\"http://new-path\")' instead.")]
		public void SetBasePath(String basePath)
		{
			// do nothing
		}

        /// <summary>
        /// Every request reads headers, the token and the ApiClient from this object at call time.
        /// Replacing it between calls takes effect on the next request.
        /// </summary>
        public Configuration Configuration { get; set; }

        /// <summary>
        /// Every request calls this after the HTTP response arrives. A non-null result is thrown in
        /// place of the return value; a null result lets the call return normally, whatever the
        /// status code.
        /// </summary>
        public ExceptionFactory ExceptionFactory 
        {
          get
          {
            // The factory is called once and its single result is used. A delegate that combines
            // several factories would have all but its last result discarded, so such a delegate
            // is rejected here.
            if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
            {
              // This is thrown from the getter. It surfaces at the first request after a combined
              // delegate is assigned, not at the assignment itself.
              throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
            }
            // May return null. Every call site checks for null and then skips error handling
            // completely.
            return _exceptionFactory;
          }
          // The setter takes any delegate without checking it. Setting it to null turns off all
          // status checks, so failed calls return an ApiResponse holding whatever status and body
          // came back.
          set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Returns a read-only view over the live Configuration.DefaultHeader dictionary. Later
        /// additions show up in the view, but the view cannot be used to change the headers.
        /// </summary>
        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // ReadOnlyDictionary wraps the dictionary without copying it. Throws if DefaultHeader
            // is null.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Adds the header to the shared Configuration. If that Configuration is
        /// Configuration.Default, every API object that uses it sends the header too.
        /// </summary>
        [Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            // Goes through the Configuration method, so a duplicate key is handled however that
            // method handles it.
            this.Configuration.AddDefaultHeader(key, value);
        }

        
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universal unique identifier that represents a specific resource on the server.  This value will be created on POST only.  Once established, it will not be modified or recreated on subsequent requests to the endpoint.  Clients are recommended to store this value on the client system to facilitate future retrieval requests. </param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource that has been modified since the last GET operation. (optional)</param>
        /// <returns></returns>
        public void DeleteEducationOrganizationInterventionPrescriptionAssociationById (string id, string ifMatch = null)
        {
             // Discards the status and headers. Errors reach the caller only as exceptions raised
             // by ExceptionFactory.
             DeleteEducationOrganizationInterventionPrescriptionAssociationByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universal unique identifier that represents a specific resource on the server.  This value will be created on POST only.  Once established, it will not be modified or recreated on subsequent requests to the endpoint.  Clients are recommended to store this value on the client system to facilitate future retrieval requests. </param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource that has been modified since the last GET operation. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> DeleteEducationOrganizationInterventionPrescriptionAssociationByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling EducationOrganizationInterventionPrescriptionAssociationsApi->DeleteEducationOrganizationInterventionPrescriptionAssociationById");

            // The {id} placeholder is filled from pathParams by ApiClient. The key "id" added to
            // pathParams below must match this placeholder name exactly.
            var path = "/ralvobex/educationOrganizationInterventionPrescriptionAssociations/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The default headers are copied into a new dictionary for each call, so headers added
            // below never leak into Configuration.DefaultHeader or into later calls.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // DELETE has no body, but a content type is still chosen and passed along, so every
            // verb goes through the same CallApi signature.
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            // Dictionary.Add throws ArgumentException if the default headers already contain a key
            // "Accept" that compares equal. Any default header with that name must be removed
            // before this runs.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The null check cannot fail here, because a null id was rejected above. It only
            // repeats the shape used for optional parameters.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match makes the server apply the delete only when the stored ETag still matches.
            // Add throws if If-Match is already among the default headers.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path, Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, 
                httpContentType);

            // The cast keeps the numeric HTTP status. A transport failure with no response usually
            // yields 0 here.
            int statusCode = (int)response.StatusCode;

            
            // ExceptionFactory is read through the property, so a combined delegate throws
            // InvalidOperationException at this point, after the request has already been sent.
            if (ExceptionFactory != null)
            {
                // The name passed in is the short operation name. The factory can use it to build
                // its error message.
                Exception exception = ExceptionFactory("DeleteEducationOrganizationInterventionPrescriptionAssociationById", response);
                if (exception != null) throw exception;
            }

            // ToDictionary throws ArgumentException if the response repeats a header name. Header
            // values are flattened with ToString().
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);

        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universal unique identifier that represents a specific resource on the server.  This value will be created on POST only.  Once established, it will not be modified or recreated on subsequent requests to the endpoint.  Clients are recommended to store this value on the client system to facilitate future retrieval requests. </param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource that has been modified since the last GET operation. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteEducationOrganizationInterventionPrescriptionAssociationByIdAsync (string id, string ifMatch = null)
        {
             // The awaited task rethrows any exception raised by ExceptionFactory, so async
             // callers see the same failures as sync callers.
             await DeleteEducationOrganizationInterventionPrescriptionAssociationByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universal unique identifier that represents a specific resource on the server.  This value will be created on POST only.  Once established, it will not be modified or recreated on subsequent requests to the endpoint.  Clients are recommended to store this value on the client system to facilitate future retrieval requests. </param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource that has been modified since the last GET operation. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteEducationOrganizationInterventionPrescriptionAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling EducationOrganizationInterventionPrescriptionAssociationsApi->DeleteEducationOrganizationInterventionPrescriptionAssociationById");

            // The async form builds an identical request to the sync form. Any change to one
            // should be made to both.
            var path = "/ralvobex/educationOrganizationInterventionPrescriptionAssociations/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A fresh copy is taken at call time, so concurrent calls do not share this
            // dictionary.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            // Add throws if a default header is already named Accept, the same as in the sync
            // path.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only when given, so without it the delete is unconditional.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path, 
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, 
                pathParams, httpContentType);

            // The status comes from the awaited response. A response with no HTTP status gives 0.
            int statusCode = (int)response.StatusCode;

            
            // This runs after the await. A multicast factory throws here, after the request has
            // already completed.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteEducationOrganizationInterventionPrescriptionAssociationById", response);
                if (exception != null) throw exception;
            }

            // Delete returns no body, so Data is always null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);

        }

        /// <summary>
        /// Retrieves deleted resources based on change version.
        ///  Note that DELETE events will only be kept for 24 hours.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Used with Change Queries, this indicates which snapshot the current page is based upon.  If not specified, this value will be provided to the client via a header on the first response from the server. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexEducationOrganizationInterventionPrescriptionAssociationDelete&gt;</returns>
        public List<TrackedChangesRalvoBexEducationOrganizationInterventionPrescriptionAssociationDelete> DeletesEducationOrganizationInterventionPrescriptionAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Returns only the deserialized list. The Snapshot-Identifier and Total-Count
             // response headers are available only through the WithHttpInfo form.
             ApiResponse<List<TrackedChangesRalvoBexEducationOrganizationInterventionPrescriptionAssociationDelete>> localVarResponse = DeletesEducationOrganizationInterventionPrescriptionAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             // Data may be null if the body is empty or cannot be deserialized into the list type.
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.
        ///  Note that DELETE events will only be kept for 24 hours.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Used with Change Queries, this indicates which snapshot the current page is based upon.  If not specified, this value will be provided to the client via a header on the first response from the server. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexEducationOrganizationInterventionPrescriptionAssociationDelete&gt;</returns>
        public ApiResponse< List<TrackedChangesRalvoBexEducationOrganizationInterventionPrescriptionAssociationDelete> > DeletesEducationOrganizationInterventionPrescriptionAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // Lists deleted records within the change-version window. Change version is the only
            // range filter this endpoint takes.
            var path = "/ralvobex/educationOrganizationInterventionPrescriptionAssociations/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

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

            // A null argument leaves the parameter out entirely, and the server's default applies.
            // An argument of 0 is sent as "0". Example: offset 0 with limit 25 requests items 0 to
            // 24, and the next page uses offset 25.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // Limit is passed through without checking, so a negative or oversized value is left
            // for the server to reject.
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // minChangeVersion and maxChangeVersion are sent independently. Their order is not
            // checked, so a minimum greater than the maximum is still sent.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // A bool is turned into text by ApiClient, so its exact casing depends on
            // ParameterToKeyValuePairs.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // To page through a stable set of results, send the Snapshot-Identifier returned by
            // the first page on each later page. Without it, records changed between pages can be
            // skipped or repeated.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, 
                httpContentType);

            // The status is kept so that callers using WithHttpInfo can tell success codes apart
            // when no exception is raised.
            int statusCode = (int)response.StatusCode;

            
            // With no factory, an error status still falls through to deserialization, and the
            // error body is parsed as the list type.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesEducationOrganizationInterventionPrescriptionAssociations", response);
                if (exception != null) throw exception;
            }

            // The first argument of ApiClient.Deserialize is the whole response, so the response
            // headers are available to it as well as the body. The cast fails with
            // InvalidCastException if a different type comes back.
            return new ApiResponse<List<TrackedChangesRalvoBexEducationOrganizationInterventionPrescriptionAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexEducationOrganizationInterventionPrescriptionAssociationDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexEducationOrganizationInterventionPrescriptionAssociationDelete>)));
            
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.
        ///  Note that DELETE events will only be kept for 24 hours.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Used with Change Queries, this indicates which snapshot the current page is based upon.  If not specified, this value will be provided to the client via a header on the first response from the server. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexEducationOrganizationInterventionPrescriptionAssociationDelete&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexEducationOrganizationInterventionPrescriptionAssociationDelete>> DeletesEducationOrganizationInterventionPrescriptionAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // This mirrors the sync wrapper, so Data can be null in the same cases.
             ApiResponse<List<TrackedChangesRalvoBexEducationOrganizationInterventionPrescriptionAssociationDelete>> localVarResponse = await DeletesEducationOrganizationInterventionPrescriptionAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves deleted resources based on change version.
        ///  Note that DELETE events will only be kept for 24 hours.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Used with Change Queries, this indicates which snapshot the current page is based upon.  If not specified, this value will be provided to the client via a header on the first response from the server. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexEducationOrganizationInterventionPrescriptionAssociationDelete&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexEducationOrganizationInterventionPrescriptionAssociationDelete>>> DeletesEducationOrganizationInterventionPrescriptionAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // Same endpoint and query shape as the sync deletes call. Keep the two in step.
            var path = "/ralvobex/educationOrganizationInterventionPrescriptionAssociations/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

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

            // The parameters are appended in a fixed order. The order affects only how the query
            // string looks, not what it means.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot travels as a header, not as a query parameter. Put it in the header to
            // keep paging stable.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, 
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            
            // A failure status is turned into an exception here, before any deserialization is
            // attempted.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesEducationOrganizationInterventionPrescriptionAssociations", response);
                if (exception != null) throw exception;
            }

            // The list type has to match the one used in the sync path, because callers may switch
            // between the two.
            return new ApiResponse<List<TrackedChangesRalvoBexEducationOrganizationInterventionPrescriptionAssociationDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexEducationOrganizationInterventionPrescriptionAssociationDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexEducationOrganizationInterventionPrescriptionAssociationDelete>)));
            
        }


        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        ///  Note: This GET operation supports the use of parameters not defined in the swagger file, including all
        /// resource properties and the optional \&quot;totalCount\&quot; parameter.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="educationOrganizationId">The identifier assigned to an education organization. (optional)</param>
        /// <param name="interventionPrescriptionEducationOrganizationId">The education organization identifier of the organization accountble for the intervention prescription. (optional)</param>
        /// <param name="interventionPrescriptionIdentificationCode">A unique number or alphanumeric code assigned to an intervention prescription by a school, school system, a state, or other agency or entity. (optional)</param>
        /// <param name="beginDate">The month, day, and year on which the intervention association begins. (optional)</param>
        /// <param name="endDate">Month, day, and year on which the intervention association ends. (optional)</param>
        /// <param name="id"></param>
        /// <param name="snapshotIdentifier">Indicates that query results should use the snapshot for the specified snapshot version (optional)</param>
        /// <returns>List&lt;RalvoBexEducationOrganizationInterventionPrescriptionAssociation&gt;</returns>
        public List<RalvoBexEducationOrganizationInterventionPrescriptionAssociation> GetEducationOrganizationInterventionPrescriptionAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, int? interventionPrescriptionEducationOrganizationId = null, string interventionPrescriptionIdentificationCode = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null)
        {
             // The id filter here is an optional query parameter, unlike the required path id used
             // in GetById. Leaving every filter null lists all records, a page at a time.
             ApiResponse<List<RalvoBexEducationOrganizationInterventionPrescriptionAssociation>> localVarResponse = GetEducationOrganizationInterventionPrescriptionAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, educationOrganizationId, interventionPrescriptionEducationOrganizationId, interventionPrescriptionIdentificationCode, beginDate, endDate, id, snapshotIdentifier);
             // Paging metadata such as Total-Count is dropped here. Use the WithHttpInfo form to
             // read it.
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        ///  Note: This GET operation supports the use of parameters not defined in the swagger file, including all
        /// resource properties and the optional \&quot;totalCount\&quot; parameter.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="educationOrganizationId">The identifier assigned to an education organization. (optional)</param>
        /// <param name="interventionPrescriptionEducationOrganizationId">The education organization identifier of the organization accountble for the intervention prescription. (optional)</param>
        /// <param name="interventionPrescriptionIdentificationCode">A unique number or alphanumeric code assigned to an intervention prescription by a school, school system, a state, or other agency or entity. (optional)</param>
        /// <param name="beginDate">The month, day, and year on which the intervention association begins. (optional)</param>
        /// <param name="endDate">Month, day, and year on which the intervention association ends. (optional)</param>
        /// <param name="id"></param>
        /// <param name="snapshotIdentifier">Indicates that query results should use the snapshot for the specified snapshot version (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexEducationOrganizationInterventionPrescriptionAssociation&gt;</returns>
        public ApiResponse< List<RalvoBexEducationOrganizationInterventionPrescriptionAssociation> > GetEducationOrganizationInterventionPrescriptionAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, int? interventionPrescriptionEducationOrganizationId = null, string interventionPrescriptionIdentificationCode = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null)
        {

            // The list endpoint has no path parameters, so pathParams stays empty.
            var path = "/ralvobex/educationOrganizationInterventionPrescriptionAssociations";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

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

            // Each filter is added only when it is non-null. Several filters narrow the results
            // together.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount true asks for a Total-Count header. Example: with 130 matches and limit
            // 25, reading that header tells a caller that 6 pages are needed.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Organization ids are nullable ints. A value of 0 is still sent, because only null is
            // skipped.
            if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (interventionPrescriptionEducationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "interventionPrescriptionEducationOrganizationId", interventionPrescriptionEducationOrganizationId)); // query parameter
            if (interventionPrescriptionIdentificationCode != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "interventionPrescriptionIdentificationCode", interventionPrescriptionIdentificationCode)); // query parameter
            // The date is turned into text by ApiClient, so the date format on the wire is decided
            // there, not here.
            if (beginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (endDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "endDate", endDate)); // query parameter
            // Sending the id as a query filter returns a list of at most the matching record,
            // never a single object.
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // The snapshot header here selects the snapshot to read from. If the header is absent,
            // current data is read.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, 
                httpContentType);

            // A 200 response with an empty array gives an empty list, not null, as long as
            // deserialization succeeds.
            int statusCode = (int)response.StatusCode;

            
            // The factory is checked before any deserialization, so a rejected response is never
            // parsed.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetEducationOrganizationInterventionPrescriptionAssociations", response);
                if (exception != null) throw exception;
            }

            // The response headers are copied into the ApiResponse, so callers can read
            // Total-Count from it.
            return new ApiResponse<List<RalvoBexEducationOrganizationInterventionPrescriptionAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexEducationOrganizationInterventionPrescriptionAssociation>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexEducationOrganizationInterventionPrescriptionAssociation>)));
            
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        ///  Note: This GET operation supports the use of parameters not defined in the swagger file, including all
        /// resource properties and the optional \&quot;totalCount\&quot; parameter.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="educationOrganizationId">The identifier assigned to an education organization. (optional)</param>
        /// <param name="interventionPrescriptionEducationOrganizationId">The education organization identifier of the organization accountble for the intervention prescription. (optional)</param>
        /// <param name="interventionPrescriptionIdentificationCode">A unique number or alphanumeric code assigned to an intervention prescription by a school, school system, a state, or other agency or entity. (optional)</param>
        /// <param name="beginDate">The month, day, and year on which the intervention association begins. (optional)</param>
        /// <param name="endDate">Month, day, and year on which the intervention association ends. (optional)</param>
        /// <param name="id"></param>
        /// <param name="snapshotIdentifier">Indicates that query results should use the snapshot for the specified snapshot version (optional)</param>
        /// <returns>Task of List&lt;RalvoBexEducationOrganizationInterventionPrescriptionAssociation&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexEducationOrganizationInterventionPrescriptionAssociation>> GetEducationOrganizationInterventionPrescriptionAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, int? interventionPrescriptionEducationOrganizationId = null, string interventionPrescriptionIdentificationCode = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null)
        {
             // The async wrapper rethrows factory exceptions when awaited.
             ApiResponse<List<RalvoBexEducationOrganizationInterventionPrescriptionAssociation>> localVarResponse = await GetEducationOrganizationInterventionPrescriptionAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, educationOrganizationId, interventionPrescriptionEducationOrganizationId, interventionPrescriptionIdentificationCode, beginDate, endDate, id, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        ///  Note: This GET operation supports the use of parameters not defined in the swagger file, including all
        /// resource properties and the optional \&quot;totalCount\&quot; parameter.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="educationOrganizationId">The identifier assigned to an education organization. (optional)</param>
        /// <param name="interventionPrescriptionEducationOrganizationId">The education organization identifier of the organization accountble for the intervention prescription. (optional)</param>
        /// <param name="interventionPrescriptionIdentificationCode">A unique number or alphanumeric code assigned to an intervention prescription by a school, school system, a state, or other agency or entity. (optional)</param>
        /// <param name="beginDate">The month, day, and year on which the intervention association begins. (optional)</param>
        /// <param name="endDate">Month, day, and year on which the intervention association ends. (optional)</param>
        /// <param name="id"></param>
        /// <param name="snapshotIdentifier">Indicates that query results should use the snapshot for the specified snapshot version (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexEducationOrganizationInterventionPrescriptionAssociation&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexEducationOrganizationInterventionPrescriptionAssociation>>> GetEducationOrganizationInterventionPrescriptionAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, int? interventionPrescriptionEducationOrganizationId = null, string interventionPrescriptionIdentificationCode = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null)
        {

            // Same path and filters as the sync list call.
            var path = "/ralvobex/educationOrganizationInterventionPrescriptionAssociations";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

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

            // The parameter names must exactly match the server's query names. A wrong name would
            // be ignored or rejected by the server.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (interventionPrescriptionEducationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "interventionPrescriptionEducationOrganizationId", interventionPrescriptionEducationOrganizationId)); // query parameter
            if (interventionPrescriptionIdentificationCode != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "interventionPrescriptionIdentificationCode", interventionPrescriptionIdentificationCode)); // query parameter
            // The dates go through the same conversion as in the sync path, so both paths send the
            // same text.
            if (beginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            if (endDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "endDate", endDate)); // query parameter
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // Add throws if Snapshot-Identifier is already among the default headers.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, 
                pathParams, httpContentType);

            // The numeric status is kept for WithHttpInfo callers.
            int statusCode = (int)response.StatusCode;

            
            // A combined factory throws InvalidOperationException at this point.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetEducationOrganizationInterventionPrescriptionAssociations", response);
                if (exception != null) throw exception;
            }

            // A mismatched body type causes an InvalidCastException in the cast.
            return new ApiResponse<List<RalvoBexEducationOrganizationInterventionPrescriptionAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexEducationOrganizationInterventionPrescriptionAssociation>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexEducationOrganizationInterventionPrescriptionAssociation>)));
            
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universal unique identifier that represents a specific resource on the server.  This value will be created on POST only.  Once established, it will not be modified or recreated on subsequent requests to the endpoint.  Clients are recommended to store this value on the client system to facilitate future retrieval requests. </param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that query results should use the snapshot for the specified snapshot version (optional)</param>
        /// <returns>RalvoBexEducationOrganizationInterventionPrescriptionAssociation</returns>
        public RalvoBexEducationOrganizationInterventionPrescriptionAssociation GetEducationOrganizationInterventionPrescriptionAssociationsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // When a matching If-None-Match is sent and the server answers 304, whether that
             // becomes an exception or a null Data value is decided by ExceptionFactory.
             ApiResponse<RalvoBexEducationOrganizationInterventionPrescriptionAssociation> localVarResponse = GetEducationOrganizationInterventionPrescriptionAssociationsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             // Data is null whenever the body is empty, which includes the 304 case if the factory
             // lets it through.
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universal unique identifier that represents a specific resource on the server.  This value will be created on POST only.  Once established, it will not be modified or recreated on subsequent requests to the endpoint.  Clients are recommended to store this value on the client system to facilitate future retrieval requests. </param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that query results should use the snapshot for the specified snapshot version (optional)</param>
        /// <returns>ApiResponse of RalvoBexEducationOrganizationInterventionPrescriptionAssociation</returns>
        public ApiResponse< RalvoBexEducationOrganizationInterventionPrescriptionAssociation > GetEducationOrganizationInterventionPrescriptionAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling EducationOrganizationInterventionPrescriptionAssociationsApi->GetEducationOrganizationInterventionPrescriptionAssociationsById");

            // The id is placed in the path, so it is sent there rather than as a filter.
            var path = "/ralvobex/educationOrganizationInterventionPrescriptionAssociations/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The headers are copied per call, so the ETag headers added below stay local to this
            // request.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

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

            // The id was checked for null above. An empty string still passes that check and is
            // put into the path.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Pass the ETag from an earlier read here so the server can answer 304 Not Modified
            // when the record has not changed.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Add throws if the default headers already hold Snapshot-Identifier.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, 
                httpContentType);

            // 304 is not a 2xx status. How it is treated depends on ExceptionFactory.
            int statusCode = (int)response.StatusCode;

            
            // The factory decides whether 404 and 304 become exceptions.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetEducationOrganizationInterventionPrescriptionAssociationsById", response);
                if (exception != null) throw exception;
            }

            // ApiClient.Deserialize receives a single resource type here, not a list.
            return new ApiResponse<RalvoBexEducationOrganizationInterventionPrescriptionAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexEducationOrganizationInterventionPrescriptionAssociation) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexEducationOrganizationInterventionPrescriptionAssociation)));
            
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universal unique identifier that represents a specific resource on the server.  This value will be created on POST only.  Once established, it will not be modified or recreated on subsequent requests to the endpoint.  Clients are recommended to store this value on the client system to facilitate future retrieval requests. </param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that query results should use the snapshot for the specified snapshot version (optional)</param>
        /// <returns>Task of RalvoBexEducationOrganizationInterventionPrescriptionAssociation</returns>
        public async System.Threading.Tasks.Task<RalvoBexEducationOrganizationInterventionPrescriptionAssociation> GetEducationOrganizationInterventionPrescriptionAssociationsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // The async form has the same 304 and null-Data behavior as the sync form.
             ApiResponse<RalvoBexEducationOrganizationInterventionPrescriptionAssociation> localVarResponse = await GetEducationOrganizationInterventionPrescriptionAssociationsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universal unique identifier that represents a specific resource on the server.  This value will be created on POST only.  Once established, it will not be modified or recreated on subsequent requests to the endpoint.  Clients are recommended to store this value on the client system to facilitate future retrieval requests. </param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that query results should use the snapshot for the specified snapshot version (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexEducationOrganizationInterventionPrescriptionAssociation)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexEducationOrganizationInterventionPrescriptionAssociation>> GetEducationOrganizationInterventionPrescriptionAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling EducationOrganizationInterventionPrescriptionAssociationsApi->GetEducationOrganizationInterventionPrescriptionAssociationsById");

            // Same path template as the sync GetById.
            var path = "/ralvobex/educationOrganizationInterventionPrescriptionAssociations/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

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

            // The id is inserted into the path in the same way as in the sync path.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match is sent only when given, so without it the full body is always
            // returned.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // When combined with If-None-Match, both headers go out on the same request.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, 
                pathParams, httpContentType);

            // The status is kept for callers that need to tell 304 apart from 200.
            int statusCode = (int)response.StatusCode;

            
            // The factory is checked after the await.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetEducationOrganizationInterventionPrescriptionAssociationsById", response);
                if (exception != null) throw exception;
            }

            // The cast must match the sync path's single resource type.
            return new ApiResponse<RalvoBexEducationOrganizationInterventionPrescriptionAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexEducationOrganizationInterventionPrescriptionAssociation) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexEducationOrganizationInterventionPrescriptionAssociation)));
            
        }

        /// <summary>
        /// Retrieves change version key changes based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Used with Change Queries, this indicates which snapshot the current page is based upon.  If not specified, this value will be provided to the client via a header on the first response from the server. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexEducationOrganizationInterventionPrescriptionAssociationKeyChange&gt;</returns>
        public List<TrackedChangesRalvoBexEducationOrganizationInterventionPrescriptionAssociationKeyChange> KeyChangesEducationOrganizationInterventionPrescriptionAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Key changes list records whose natural key values changed within the change-version
             // window, paged like the deletes endpoint.
             ApiResponse<List<TrackedChangesRalvoBexEducationOrganizationInterventionPrescriptionAssociationKeyChange>> localVarResponse = KeyChangesEducationOrganizationInterventionPrescriptionAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             // Only the list is returned. Snapshot and count headers need the WithHttpInfo form.
             return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves change version key changes based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Used with Change Queries, this indicates which snapshot the current page is based upon.  If not specified, this value will be provided to the client via a header on the first response from the server. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexEducationOrganizationInterventionPrescriptionAssociationKeyChange&gt;</returns>
        public ApiResponse< List<TrackedChangesRalvoBexEducationOrganizationInterventionPrescriptionAssociationKeyChange> > KeyChangesEducationOrganizationInterventionPrescriptionAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // The keyChanges endpoint is a separate path from deletes, with the same query
            // contract.
            var path = "/ralvobex/educationOrganizationInterventionPrescriptionAssociations/keyChanges";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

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

            // Null parameters are left out, and 0 is sent.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The change-version bounds are sent as given, with no check on their order.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Reuse the snapshot from the first page to keep later pages consistent with it.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path, Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, 
                httpContentType);

            // The numeric status is kept for WithHttpInfo callers.
            int statusCode = (int)response.StatusCode;

            
            // Error statuses are turned into exceptions here, before any deserialization.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesEducationOrganizationInterventionPrescriptionAssociations", response);
                if (exception != null) throw exception;
            }

            // The target type is the key-change list, not the delete list, even though the query
            // shape is the same.
            return new ApiResponse<List<TrackedChangesRalvoBexEducationOrganizationInterventionPrescriptionAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexEducationOrganizationInterventionPrescriptionAssociationKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexEducationOrganizationInterventionPrescriptionAssociationKeyChange>)));
            
        }

        /// <summary>
        /// Retrieves change version key changes based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Used with Change Queries, this indicates which snapshot the current page is based upon.  If not specified, this value will be provided to the client via a header on the first response from the server. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexEducationOrganizationInterventionPrescriptionAssociationKeyChange&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexEducationOrganizationInterventionPrescriptionAssociationKeyChange>> KeyChangesEducationOrganizationInterventionPrescriptionAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // The async wrapper returns only Data.
             ApiResponse<List<TrackedChangesRalvoBexEducationOrganizationInterventionPrescriptionAssociationKeyChange>> localVarResponse = await KeyChangesEducationOrganizationInterventionPrescriptionAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves change version key changes based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Used with Change Queries, this indicates which snapshot the current page is based upon.  If not specified, this value will be provided to the client via a header on the first response from the server. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexEducationOrganizationInterventionPrescriptionAssociationKeyChange&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexEducationOrganizationInterventionPrescriptionAssociationKeyChange>>> KeyChangesEducationOrganizationInterventionPrescriptionAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // Same path as the sync keyChanges call.
            var path = "/ralvobex/educationOrganizationInterventionPrescriptionAssociations/keyChanges";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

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

            // The parameters match the sync keyChanges path one for one.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Add throws if Snapshot-Identifier is already among the default headers.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, 
                pathParams, httpContentType);

            // The numeric status is kept.
            int statusCode = (int)response.StatusCode;

            
            // A multicast factory throws here, after the request has completed.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesEducationOrganizationInterventionPrescriptionAssociations", response);
                if (exception != null) throw exception;
            }

            // The cast type has to match the sync keyChanges path.
            return new ApiResponse<List<TrackedChangesRalvoBexEducationOrganizationInterventionPrescriptionAssociationKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexEducationOrganizationInterventionPrescriptionAssociationKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexEducationOrganizationInterventionPrescriptionAssociationKeyChange>)));
            
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="educationOrganizationInterventionPrescriptionAssociation">The JSON representation of the \&quot;educationOrganizationInterventionPrescriptionAssociation\&quot; resource to be created or updated.</param>
        /// <returns></returns>
        public void PostEducationOrganizationInterventionPrescriptionAssociation (RalvoBexEducationOrganizationInterventionPrescriptionAssociation educationOrganizationInterventionPrescriptionAssociation)
        {
             // POST creates or updates a record matched by its natural key. Status codes are
             // reachable only through the WithHttpInfo form or the exceptions raised by
             // ExceptionFactory.
             PostEducationOrganizationInterventionPrescriptionAssociationWithHttpInfo(educationOrganizationInterventionPrescriptionAssociation);
        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="educationOrganizationInterventionPrescriptionAssociation">The JSON representation of the \&quot;educationOrganizationInterventionPrescriptionAssociation\&quot; resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PostEducationOrganizationInterventionPrescriptionAssociationWithHttpInfo (RalvoBexEducationOrganizationInterventionPrescriptionAssociation educationOrganizationInterventionPrescriptionAssociation)
        {
            // verify the required parameter 'educationOrganizationInterventionPrescriptionAssociation' is set
            if (educationOrganizationInterventionPrescriptionAssociation == null)
                throw new ApiException(400, "Missing required parameter 'educationOrganizationInterventionPrescriptionAssociation' when calling EducationOrganizationInterventionPrescriptionAssociationsApi->PostEducationOrganizationInterventionPrescriptionAssociation");

            // POST goes to the collection path with no id. The server matches the record by its
            // key fields instead.
            var path = "/ralvobex/educationOrganizationInterventionPrescriptionAssociations";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The headers are copied per call, as in the other methods.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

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

            // The parameter's static type is the model class, so GetType() gives the model type or
            // a subclass of it, and the model is serialized through ApiClient.Serialize.
            if (educationOrganizationInterventionPrescriptionAssociation != null && educationOrganizationInterventionPrescriptionAssociation.GetType() != typeof(byte[]))
            {
                // Serialize produces the JSON body sent with the content type chosen above.
                postBody = this.Configuration.ApiClient.Serialize(educationOrganizationInterventionPrescriptionAssociation); // http body (model) parameter
            }
            else
            {
                // The object is passed through unserialized.
                postBody = educationOrganizationInterventionPrescriptionAssociation; // byte array
            }

            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path, Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, 
                httpContentType);

            // The numeric status of the POST response, kept for WithHttpInfo callers.
            int statusCode = (int)response.StatusCode;

            
            // Without a factory, a rejected POST returns normally with its status.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostEducationOrganizationInterventionPrescriptionAssociation", response);
                if (exception != null) throw exception;
            }

            // No body is deserialized, so Data is always null. The response headers are still
            // copied and may be read by callers.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);

        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="educationOrganizationInterventionPrescriptionAssociation">The JSON representation of the \&quot;educationOrganizationInterventionPrescriptionAssociation\&quot; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostEducationOrganizationInterventionPrescriptionAssociationAsync (RalvoBexEducationOrganizationInterventionPrescriptionAssociation educationOrganizationInterventionPrescriptionAssociation)
        {
             // The awaited task surfaces factory exceptions.
             await PostEducationOrganizationInterventionPrescriptionAssociationAsyncWithHttpInfo(educationOrganizationInterventionPrescriptionAssociation);

        }

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="educationOrganizationInterventionPrescriptionAssociation">The JSON representation of the \&quot;educationOrganizationInterventionPrescriptionAssociation\&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostEducationOrganizationInterventionPrescriptionAssociationAsyncWithHttpInfo (RalvoBexEducationOrganizationInterventionPrescriptionAssociation educationOrganizationInterventionPrescriptionAssociation)
        {
            // verify the required parameter 'educationOrganizationInterventionPrescriptionAssociation' is set
            if (educationOrganizationInterventionPrescriptionAssociation == null)
                throw new ApiException(400, "Missing required parameter 'educationOrganizationInterventionPrescriptionAssociation' when calling EducationOrganizationInterventionPrescriptionAssociationsApi->PostEducationOrganizationInterventionPrescriptionAssociation");

            // Collection path, as in the sync POST.
            var path = "/ralvobex/educationOrganizationInterventionPrescriptionAssociations";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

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

            // The body is chosen in the same way as in the sync POST path.
            if (educationOrganizationInterventionPrescriptionAssociation != null && educationOrganizationInterventionPrescriptionAssociation.GetType() != typeof(byte[]))
            {
                // Serialized the same way as in the sync path.
                postBody = this.Configuration.ApiClient.Serialize(educationOrganizationInterventionPrescriptionAssociation); // http body (model) parameter
            }
            else
            {
                // The object is passed through unserialized.
                postBody = educationOrganizationInterventionPrescriptionAssociation; // byte array
            }

            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path, 
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams, 
                pathParams, httpContentType);

            // The numeric status of the POST response.
            int statusCode = (int)response.StatusCode;

            
            // Error handling is the same as in the sync POST.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostEducationOrganizationInterventionPrescriptionAssociation", response);
                if (exception != null) throw exception;
            }

            // Data is always null for POST.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);

        }

        /// <summary>
        /// Updates a specific resource based on the resource identifier using the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universal unique identifier that represents a specific resource on the server.  This value will be created on POST only.  Once established, it will not be modified or recreated on subsequent requests to the endpoint.  Clients are recommended to store this value on the client system to facilitate future retrieval requests. </param>
        /// <param name="educationOrganizationInterventionPrescriptionAssociation">The JSON representation of the \&quot;educationOrganizationInterventionPrescriptionAssociation\&quot; resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource that has been modified since the last GET operation. (optional)</param>
        /// <returns></returns>
        public void PutEducationOrganizationInterventionPrescriptionAssociation (string id, RalvoBexEducationOrganizationInterventionPrescriptionAssociation educationOrganizationInterventionPrescriptionAssociation, string ifMatch = null)
        {
             // PUT replaces the record named by id. Pass ifMatch to update only if the record is
             // unchanged since the last read.
             PutEducationOrganizationInterventionPrescriptionAssociationWithHttpInfo(id, educationOrganizationInterventionPrescriptionAssociation, ifMatch);
        }

        /// <summary>
        /// Updates a specific resource based on the resource identifier using the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universal unique identifier that represents a specific resource on the server.  This value will be created on POST only.  Once established, it will not be modified or recreated on subsequent requests to the endpoint.  Clients are recommended to store this value on the client system to facilitate future retrieval requests. </param>
        /// <param name="educationOrganizationInterventionPrescriptionAssociation">The JSON representation of the \&quot;educationOrganizationInterventionPrescriptionAssociation\&quot; resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource that has been modified since the last GET operation. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PutEducationOrganizationInterventionPrescriptionAssociationWithHttpInfo (string id, RalvoBexEducationOrganizationInterventionPrescriptionAssociation educationOrganizationInterventionPrescriptionAssociation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling EducationOrganizationInterventionPrescriptionAssociationsApi->PutEducationOrganizationInterventionPrescriptionAssociation");
            // verify the required parameter 'educationOrganizationInterventionPrescriptionAssociation' is set
            if (educationOrganizationInterventionPrescriptionAssociation == null)
                throw new ApiException(400, "Missing required parameter 'educationOrganizationInterventionPrescriptionAssociation' when calling EducationOrganizationInterventionPrescriptionAssociationsApi->PutEducationOrganizationInterventionPrescriptionAssociation");

            // The id in the path selects the record. Whether the body may carry a different id is
            // left to the server.
            var path = "/ralvobex/educationOrganizationInterventionPrescriptionAssociations/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The headers are copied per call.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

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

            // The id was checked for null above, but an empty string is still accepted and placed
            // into the path.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Without If-Match, the update applies whatever the record's current ETag is.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The body is chosen in the same way as in POST.
            if (educationOrganizationInterventionPrescriptionAssociation != null && educationOrganizationInterventionPrescriptionAssociation.GetType() != typeof(byte[]))
            {
                // The model is serialized into the request body.
                postBody = this.Configuration.ApiClient.Serialize(educationOrganizationInterventionPrescriptionAssociation); // http body (model) parameter
            }
            else
            {
                // The object is passed through unserialized.
                postBody = educationOrganizationInterventionPrescriptionAssociation; // byte array
            }

            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path, Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, 
                httpContentType);

            // The numeric status, which can show a mismatched If-Match when the factory does not
            // throw.
            int statusCode = (int)response.StatusCode;

            
            // The factory decides whether an ETag mismatch becomes an exception.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutEducationOrganizationInterventionPrescriptionAssociation", response);
                if (exception != null) throw exception;
            }

            // PUT returns no model, so Data is null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);

        }

        /// <summary>
        /// Updates a specific resource based on the resource identifier using the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universal unique identifier that represents a specific resource on the server.  This value will be created on POST only.  Once established, it will not be modified or recreated on subsequent requests to the endpoint.  Clients are recommended to store this value on the client system to facilitate future retrieval requests. </param>
        /// <param name="educationOrganizationInterventionPrescriptionAssociation">The JSON representation of the \&quot;educationOrganizationInterventionPrescriptionAssociation\&quot; resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource that has been modified since the last GET operation. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutEducationOrganizationInterventionPrescriptionAssociationAsync (string id, RalvoBexEducationOrganizationInterventionPrescriptionAssociation educationOrganizationInterventionPrescriptionAssociation, string ifMatch = null)
        {
             // Awaiting surfaces factory exceptions.
             await PutEducationOrganizationInterventionPrescriptionAssociationAsyncWithHttpInfo(id, educationOrganizationInterventionPrescriptionAssociation, ifMatch);

        }

        /// <summary>
        /// Updates a specific resource based on the resource identifier using the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universal unique identifier that represents a specific resource on the server.  This value will be created on POST only.  Once established, it will not be modified or recreated on subsequent requests to the endpoint.  Clients are recommended to store this value on the client system to facilitate future retrieval requests. </param>
        /// <param name="educationOrganizationInterventionPrescriptionAssociation">The JSON representation of the \&quot;educationOrganizationInterventionPrescriptionAssociation\&quot; resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource that has been modified since the last GET operation. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutEducationOrganizationInterventionPrescriptionAssociationAsyncWithHttpInfo (string id, RalvoBexEducationOrganizationInterventionPrescriptionAssociation educationOrganizationInterventionPrescriptionAssociation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling EducationOrganizationInterventionPrescriptionAssociationsApi->PutEducationOrganizationInterventionPrescriptionAssociation");
            // verify the required parameter 'educationOrganizationInterventionPrescriptionAssociation' is set
            if (educationOrganizationInterventionPrescriptionAssociation == null)
                throw new ApiException(400, "Missing required parameter 'educationOrganizationInterventionPrescriptionAssociation' when calling EducationOrganizationInterventionPrescriptionAssociationsApi->PutEducationOrganizationInterventionPrescriptionAssociation");

            // Same path template as the sync PUT.
            var path = "/ralvobex/educationOrganizationInterventionPrescriptionAssociations/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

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

            // The id goes into the path in the same way as in the sync PUT.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Add throws if If-Match is already among the default headers.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The body is chosen in the same way as in the sync PUT.
            if (educationOrganizationInterventionPrescriptionAssociation != null && educationOrganizationInterventionPrescriptionAssociation.GetType() != typeof(byte[]))
            {
                // The model is serialized into the request body.
                postBody = this.Configuration.ApiClient.Serialize(educationOrganizationInterventionPrescriptionAssociation); // http body (model) parameter
            }
            else
            {
                // The object is passed through unserialized.
                postBody = educationOrganizationInterventionPrescriptionAssociation; // byte array
            }

            // authentication (oauth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path, 
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, 
                pathParams, httpContentType);

            // The numeric status of the PUT response.
            int statusCode = (int)response.StatusCode;

            
            // The factory is checked after the await.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutEducationOrganizationInterventionPrescriptionAssociation", response);
                if (exception != null) throw exception;
            }

            // Data is always null for PUT.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);

        }

    }

}
