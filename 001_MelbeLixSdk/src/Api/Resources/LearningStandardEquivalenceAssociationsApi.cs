using System;
using System.Collections.Generic;
using System.Linq;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;

namespace MelbeLix.Sdk.Api.Resources
{
	public partial class LearningStandardEquivalenceAssociationsApi: ILearningStandardEquivalenceAssociationsApi, MelbeLix.Sdk.Client.IApiAccessor
	{
		/// <summary>
		/// The initial factory returns null for every response, so nothing would be thrown. Both
		/// constructors replace it with Configuration.DefaultExceptionFactory.
		/// </summary>
		private MelbeLix.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;
		public LearningStandardEquivalenceAssociationsApi(String basePath)
		{
			// Each instance built from a base path gets its own Configuration, so default headers
			// and the token are not shared with Configuration.Default.
			this.Configuration = new MelbeLix.Sdk.Client.Configuration();
			this.Configuration.BasePath = basePath;
			// The factory is set through the property, so this instance uses
			// Configuration.DefaultExceptionFactory rather than the null-returning initial value.
			this.ExceptionFactory = MelbeLix.Sdk.Client.Configuration.DefaultExceptionFactory;
		}

		public LearningStandardEquivalenceAssociationsApi(MelbeLix.Sdk.Client.Configuration configuration = null)
		{
			if (configuration == null) {
				// Configuration.Default is a shared instance. Any change made through this API's
				// Configuration also affects every other API object built without its own
				// configuration.
				this.Configuration = MelbeLix.Sdk.Client.Configuration.Default;
			}
			else {
				this.Configuration = configuration;
			}
			this.ExceptionFactory = MelbeLix.Sdk.Client.Configuration.DefaultExceptionFactory;
		}

		
		public String GetBasePath()
		{
			// The base path is read from the RestClient inside ApiClient, so it shows where
			// requests actually go, whatever Configuration.BasePath holds.
			return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
		}

		
		[System.Obsolete("SetBasePath is deprecated, please do 'Configuration.ApiClient = new ApiClient(\"http://new-path\")' instead.")]
		public void SetBasePath(String basePath)
		{
			// do nothing
		}

		public MelbeLix.Sdk.Client.Configuration Configuration {get; set;}

		
		public MelbeLix.Sdk.Client.ExceptionFactory ExceptionFactory
		{
		    get
		    {
		        // A multicast delegate would run every handler but hand back only the last one's
		        // exception, so it is rejected on read. The setter still accepts it, and the error
		        // appears at the first API call.
		        if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
		        {
		            throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
		        }
		        return _exceptionFactory;
		    }
		    set { _exceptionFactory = value; }
		}
		
		
		[System.Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
		public System.Collections.Generic.IDictionary<String, String> DefaultHeader()
		{
		    // The result is a read-only wrapper over the live default-header dictionary, not a
		    // snapshot. Later changes to Configuration.DefaultHeader show through it.
		    return new System.Collections.ObjectModel.ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
		}
		
		
		[System.Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
		public void AddDefaultHeader(string key, string value)
		{
			// This writes into the configuration, which may be the shared Configuration.Default.
			// Every API object using that configuration then sends the header.
			this.Configuration.AddDefaultHeader(key, value);
		}
		
		
		/// <summary>
		/// Deletes an existing resource using the resource identifier.
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="id">A unique system-generated value that identifies the resource.</param>
		/// <param name="ifMatch">The ETag header value used to prevent the update if the  resource  has changed since it was last read. (optional)</param>
		/// <returns></returns>
		public void DeleteLearningStandardEquivalenceAssociationById (String id, String ifMatch = null)
		{
			 // The ApiResponse is dropped. Errors surface only as exceptions thrown by
			 // ExceptionFactory, and a successful call returns nothing.
			 DeleteLearningStandardEquivalenceAssociationByIdWithHttpInfo(id, ifMatch);


			return;
		}

		
		
		/// <summary>
		/// Deletes an existing resource using the resource identifier.
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="id">A unique system-generated value that identifies the resource.</param>
		/// <param name="ifMatch">The ETag header value used to prevent the update if the  resource  has changed since it was last read. (optional)</param>
		/// <returns>ApiResponse of Object(void)</returns>
		public MelbeLix.Sdk.Client.ApiResponse<Object> DeleteLearningStandardEquivalenceAssociationByIdWithHttpInfo (String id, String ifMatch = null)
		{
			// verify the required parameter 'id' is set
			if (id == null)
				throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling LearningStandardEquivalenceAssociationsApi->DeleteLearningStandardEquivalenceAssociationById");

			// The "{id}" placeholder is filled from the pathParams entry with the key "id". The
			// key and the placeholder must stay identical.
			var path_ = "/ralvobex/learningStandardEquivalenceAssociations/{id}";

			var pathParams = new System.Collections.Generic.Dictionary<String, String>();
			var queryParams = new System.Collections.Generic.List<KeyValuePair<String, String>>();
			// Default headers are copied into a new dictionary so that headers added for this call
			// never reach Configuration.DefaultHeader. Later Add calls throw ArgumentException if
			// the defaults already hold the same name, for example "Accept" or "If-Match".
			var headerParams = new System.Collections.Generic.Dictionary<String, String>(this.Configuration.DefaultHeader);
			var formParams = new System.Collections.Generic.Dictionary<String, String>();
			var fileParams = new System.Collections.Generic.Dictionary<String, FileParameter>();
			Object postBody = null;

			string[] httpContentTypes = new string[] {"application/json"};
			string httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
			string[] httpAccepts = new string[] {"application/json"};

			string httpAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpAccepts);
			if (httpAccept != null)
				headerParams.Add("Accept", httpAccept);

			// path parameter
			if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
			// "If-Match" is sent only when an ETag is given. Without it, the delete is not
			// conditional on the resource being unchanged.
			if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter


			// authentication (OAuthenticationFlow) required
			// oauth required
			if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
			{
				// The indexer is used here instead of Add, so the bearer token replaces any
				// "Authorization" entry copied from the defaults. When the token is null or empty,
				// a default "Authorization" header, if any, goes out unchanged.
				headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
			}
			

			// make the HTTP request
			IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
				Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
				pathParams, httpContentType);

			// The status is captured before the factory runs, so it is available for the
			// ApiResponse even when the factory returns no exception.
			int status = (int) response.StatusCode;

			// This class never checks the HTTP status itself. Only the factory turns a failing
			// response into an exception. If ExceptionFactory is set to null, error responses
			// return normally with their status code.
			if (ExceptionFactory != null)
			{
				// The operation name passed here lets the factory build its message. It must match
				// the public method name, not the WithHttpInfo variant.
				Exception exception = ExceptionFactory("DeleteLearningStandardEquivalenceAssociationById", response);
				if (exception != null) throw exception;
			}

			// Response headers become a dictionary keyed by name. ToDictionary throws
			// ArgumentException if the response repeats a header name. No body is read for a
			// delete.
			return new MelbeLix.Sdk.Client.ApiResponse<Object>(status,
				response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
				null);
		}

		/// <summary>
		/// Deletes an existing resource using the resource identifier.
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="id">A unique system-generated value that identifies the resource.</param>
		/// <param name="ifMatch">The ETag header value used to prevent the update if the  resource  has changed since it was last read. (optional)</param>
		/// <returns>Task of void</returns>
		public async System.Threading.Tasks.Task DeleteLearningStandardEquivalenceAssociationByIdAsync (String id, String ifMatch = null)
		{
			 // Awaiting lets exceptions from the factory propagate to the caller's await instead
			 // of being lost in an unobserved task.
			 await DeleteLearningStandardEquivalenceAssociationByIdAsyncWithHttpInfo(id, ifMatch);

		}

		/// <summary>
		/// Deletes an existing resource using the resource identifier.
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="id">A unique system-generated value that identifies the resource.</param>
		/// <param name="ifMatch">The ETag header value used to prevent the update if the  resource  has changed since it was last read. (optional)</param>
		/// <returns>Task of ApiResponse</returns>
		public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> DeleteLearningStandardEquivalenceAssociationByIdAsyncWithHttpInfo (String id, String ifMatch = null)
		{
			// verify the required parameter 'id' is set
			if (id == null)
				throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling LearningStandardEquivalenceAssociationsApi->DeleteLearningStandardEquivalenceAssociationById");

			var path_ = "/ralvobex/learningStandardEquivalenceAssociations/{id}";

			var pathParams = new System.Collections.Generic.Dictionary<String, String>();
			var queryParams = new System.Collections.Generic.List<KeyValuePair<String, String>>();
			// This is a per-call copy of the default headers. A default "Accept" or "If-Match"
			// entry makes the Add calls below throw, because Dictionary.Add rejects duplicate
			// keys.
			var headerParams = new System.Collections.Generic.Dictionary<String, String>(this.Configuration.DefaultHeader);
			var formParams = new System.Collections.Generic.Dictionary<String, String>();
			var fileParams = new System.Collections.Generic.Dictionary<String, FileParameter>();
			Object postBody = null;

			// to determine the Content-Type header
			string[] httpContentTypes = new string[] {
				"application/json"
			};
			string httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

			// to determine the Accept header
			string[] httpAccepts = new string[] {
				"application/json"
			};
			string httpAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpAccepts);
			if (httpAccept != null)
				headerParams.Add("Accept", httpAccept);

			// path parameter
			if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
			// The conditional delete header is added only when an ETag is supplied.
			if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

			// authentication (OAuthenticationFlow) required
			// oauth required
			if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
			{
				// The token overwrites any default "Authorization" entry. An empty token leaves
				// the defaults as they are.
				headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
			}
			

			// make the HTTP request
			IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
				Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
				pathParams, httpContentType);

			int status = (int) response.StatusCode;

			if (ExceptionFactory != null)
			{
				Exception exception = ExceptionFactory("DeleteLearningStandardEquivalenceAssociationById", response);
				if (exception != null) throw exception;
			}

			// For a delete, only the status and headers come back, with no body.
			return new MelbeLix.Sdk.Client.ApiResponse<Object>(status,
				response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
				null);

		}
		
		
		/// <summary>
		/// Retrieves deleted resources based on change version.  The ChangeVersion value is periodically reset and can result in previously tracked deletes to be reissued. The deletes endpoint will return all the available delete change events for the resource if identity values are provided, the latest available change event  will be filtered based on the provided identity values.  To implement a differential read solution, use of the 'keyChanges' endpoint is recommended (also for resources with no readable identity values). 
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset">Indicates how many items should be skipped before  returning results. (optional)</param>
		/// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
		/// <param name="minChangeVersion">Used in synchronization to set sequence minima. (optional)</param>
		/// <param name="maxChangeVersion">Used in synchronization to set sequence maxima. (optional)</param>
		/// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided.  (optional)</param>
		/// <param name="useSnapshot">Indicates if the request should use a snapshot-based view of data. (optional)</param>
		/// <returns>List&lt;TrackedChangesRalvoBexLearningStandardEquivalenceAssociationDelete&gt;</returns>
		public List<TrackedChangesRalvoBexLearningStandardEquivalenceAssociationDelete> DeletesLearningStandardEquivalenceAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
		{
			 ApiResponse<List<TrackedChangesRalvoBexLearningStandardEquivalenceAssociationDelete>> localVarResponse = DeletesLearningStandardEquivalenceAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
			 // Data is returned as deserialized, with no null check. Headers such as "Total-Count"
			 // are available only from the WithHttpInfo form.
			 return localVarResponse.Data;
		}

		/// <summary>
		/// Retrieves deleted resources based on change version.  The ChangeVersion value is periodically reset and can result in previously tracked deletes to be reissued. The deletes endpoint will return all the available delete change events for the resource if identity values are provided, the latest available change event  will be filtered based on the provided identity values.  To implement a differential read solution, use of the 'keyChanges' endpoint is recommended (also for resources with no readable identity values). 
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset">Indicates how many items should be skipped before  returning results. (optional)</param>
		/// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
		/// <param name="minChangeVersion">Used in synchronization to set sequence minima. (optional)</param>
		/// <param name="maxChangeVersion">Used in synchronization to set sequence maxima. (optional)</param>
		/// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided.  (optional)</param>
		/// <param name="useSnapshot">Indicates if the request should use a snapshot-based view of data. (optional)</param>
		/// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexLearningStandardEquivalenceAssociationDelete&gt;</returns>
		public ApiResponse< List<TrackedChangesRalvoBexLearningStandardEquivalenceAssociationDelete> > DeletesLearningStandardEquivalenceAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
		{

			var path_ = "/ralvobex/learningStandardEquivalenceAssociations/deletes";

			var pathParams = new System.Collections.Generic.Dictionary<String, String>();
			var queryParams = new System.Collections.Generic.List<KeyValuePair<String, String>>();
			var headerParams = new System.Collections.Generic.Dictionary<String, String>(this.Configuration.DefaultHeader);
			var formParams = new System.Collections.Generic.Dictionary<String, String>();
			var fileParams = new System.Collections.Generic.Dictionary<String, FileParameter>();
			Object postBody = null;

			// to determine the Content-Type header
			string[] httpContentTypes = new string[] {
				"application/json"
			};
			string httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

			// to determine the Accept header
			string[] httpAccepts = new string[] {
				"application/json"
			};
			string httpAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpAccepts);
			if (httpAccept != null)
				headerParams.Add("Accept", httpAccept);

			// Each query parameter is added only when it is non-null. An omitted value leaves the
			// server's default in force rather than sending an empty value.
			if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset));  // query parameter
			if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit));  // query parameter
			// minChangeVersion and maxChangeVersion go out independently, so either bound may be
			// given without the other to make an open-ended change range.
			if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion));  // query parameter
			if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion));  // query parameter
			if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount));  // query parameter
			// useSnapshot travels as the "Use-Snapshot" header, not as a query parameter, unlike
			// the other filters.
			if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter


			// authentication (OAuthenticationFlow) required
			// oauth required
			if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
			{
				headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
			}
			

			// make the HTTP request
			IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
				Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
				pathParams, httpContentType);

			int status = (int) response.StatusCode;

			if (ExceptionFactory != null)
			{
				Exception exception = ExceptionFactory("DeletesLearningStandardEquivalenceAssociations", response);
				if (exception != null) throw exception;
			}

			// The body is deserialized into a list of delete records. The cast assumes Deserialize
			// returns that exact type for the requested typeof.
			return new MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexLearningStandardEquivalenceAssociationDelete>>(status,
				response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
				(List<TrackedChangesRalvoBexLearningStandardEquivalenceAssociationDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexLearningStandardEquivalenceAssociationDelete>)));
		}

		/// <summary>
		/// Retrieves deleted resources based on change version.  The ChangeVersion value is periodically reset and can result in previously tracked deletes to be reissued. The deletes endpoint will return all the available delete change events for the resource if identity values are provided, the latest available change event  will be filtered based on the provided identity values.  To implement a differential read solution, use of the 'keyChanges' endpoint is recommended (also for resources with no readable identity values). 
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset">Indicates how many items should be skipped before  returning results. (optional)</param>
		/// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
		/// <param name="minChangeVersion">Used in synchronization to set sequence minima. (optional)</param>
		/// <param name="maxChangeVersion">Used in synchronization to set sequence maxima. (optional)</param>
		/// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided.  (optional)</param>
		/// <param name="useSnapshot">Indicates if the request should use a snapshot-based view of data. (optional)</param>
		/// <returns>Task of List&lt;TrackedChangesRalvoBexLearningStandardEquivalenceAssociationDelete&gt;</returns>
		public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexLearningStandardEquivalenceAssociationDelete>> DeletesLearningStandardEquivalenceAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
		{
			 // Only Data is returned. Callers who asked for totalCount need the AsyncWithHttpInfo
			 // form to read the "Total-Count" header.
			 ApiResponse<List<TrackedChangesRalvoBexLearningStandardEquivalenceAssociationDelete>> localVarResponse = await DeletesLearningStandardEquivalenceAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
			 return localVarResponse.Data;

		}

		/// <summary>
		/// Retrieves deleted resources based on change version.  The ChangeVersion value is periodically reset and can result in previously tracked deletes to be reissued. The deletes endpoint will return all the available delete change events for the resource if identity values are provided, the latest available change event  will be filtered based on the provided identity values.  To implement a differential read solution, use of the 'keyChanges' endpoint is recommended (also for resources with no readable identity values). 
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset">Indicates how many items should be skipped before  returning results. (optional)</param>
		/// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
		/// <param name="minChangeVersion">Used in synchronization to set sequence minima. (optional)</param>
		/// <param name="maxChangeVersion">Used in synchronization to set sequence maxima. (optional)</param>
		/// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided.  (optional)</param>
		/// <param name="useSnapshot">Indicates if the request should use a snapshot-based view of data. (optional)</param>
		/// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexLearningStandardEquivalenceAssociationDelete&gt;)</returns>
		public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexLearningStandardEquivalenceAssociationDelete>>> DeletesLearningStandardEquivalenceAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
		{

			var path_ = "/ralvobex/learningStandardEquivalenceAssociations/deletes";

			var pathParams = new System.Collections.Generic.Dictionary<String, String>();
			var queryParams = new System.Collections.Generic.List<KeyValuePair<String, String>>();
			var headerParams = new System.Collections.Generic.Dictionary<String, String>(this.Configuration.DefaultHeader);
			var formParams = new System.Collections.Generic.Dictionary<String, String>();
			var fileParams = new System.Collections.Generic.Dictionary<String, FileParameter>();
			Object postBody = null;

			// to determine the Content-Type header
			string[] httpContentTypes = new string[] {
				"application/json"
			};
			string httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

			// to determine the Accept header
			string[] httpAccepts = new string[] {
				"application/json"
			};
			string httpAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpAccepts);
			if (httpAccept != null)
				headerParams.Add("Accept", httpAccept);

			// Null values are skipped, so the server applies its own paging and version defaults.
			if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset));  // query parameter
			if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit));  // query parameter
			if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion));  // query parameter
			if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion));  // query parameter
			if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount));  // query parameter
			// The snapshot flag is sent as a header in the async form too. Both forms must stay in
			// step.
			if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter


			// authentication (OAuthenticationFlow) required
			// oauth required
			if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
			{
				headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
			}
			

			// make the HTTP request
			IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
				Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
				pathParams, httpContentType);

			int status = (int) response.StatusCode;

			if (ExceptionFactory != null)
			{
				Exception exception = ExceptionFactory("DeletesLearningStandardEquivalenceAssociations", response);
				if (exception != null) throw exception;
			}

			// The delete-record list is deserialized the same way as in the synchronous form.
			return new MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexLearningStandardEquivalenceAssociationDelete>>(status,
				response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
				(List<TrackedChangesRalvoBexLearningStandardEquivalenceAssociationDelete>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexLearningStandardEquivalenceAssociationDelete>)));

		}
		
		
		/// <summary>
		/// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern)
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset">Indicates how many items should be skipped before  returning results. (optional)</param>
		/// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
		/// <param name="pageToken">Indicates the pageToken provided from a previous call by a server. (optional)</param>
		/// <param name="pageSize">Indicates how many items to be provided in the page. (optional)</param>
		/// <param name="minChangeVersion">Used in synchronization to set sequence minima. (optional)</param>
		/// <param name="maxChangeVersion">Used in synchronization to set sequence maxima. (optional)</param>
		/// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided.  (optional)</param>
		/// <param name="_namespace">Namespace and Source Standard form a two-part unique ID for the standard. (optional)</param>
		/// <param name="sourceLearningStandardId">Unique identifier of the learning standard for this LSEA record. (optional)</param>
		/// <param name="targetLearningStandardId">Unique identifier of the learning standard for this LSEA record. (optional)</param>
		/// <param name="learningStandardEquivalenceStrengthDescriptor">The Descriptor URI for the descriptor entity that specifies the strength of the match between the standards. The URI combines namespace with short description to form a unique value. (optional)</param>
		/// <param name="effectiveDate">Indicates the date the relationship between the learning standards in the learning standard equivalence becomes effective. (optional)</param>
		/// <param name="id">A unique system-generated value that identifies the resource. (optional)</param>
		/// <param name="learningStandardEquivalenceStrengthDescription">Describes the degree to which the standard addresses the competency described in another standard. (optional)</param>
		/// <param name="useSnapshot">Indicates if the request should use a snapshot-based view of data. (optional)</param>
		/// <returns>List&lt;RalvoBexLearningStandardEquivalenceAssociation&gt;</returns>
		public List<RalvoBexLearningStandardEquivalenceAssociation> GetLearningStandardEquivalenceAssociations (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string _namespace = null, string sourceLearningStandardId = null, string targetLearningStandardId = null, string learningStandardEquivalenceStrengthDescriptor = null, DateTime? effectiveDate = null, string id = null, string learningStandardEquivalenceStrengthDescription = null, bool? useSnapshot = null)
		{
			 ApiResponse<List<RalvoBexLearningStandardEquivalenceAssociation>> localVarResponse = GetLearningStandardEquivalenceAssociationsWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, _namespace, sourceLearningStandardId, targetLearningStandardId, learningStandardEquivalenceStrengthDescriptor, effectiveDate, id, learningStandardEquivalenceStrengthDescription, useSnapshot);
			 // Only the list is returned. Paging headers such as "Total-Count" need the
			 // WithHttpInfo form.
			 return localVarResponse.Data;
		}

		/// <summary>
		/// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern)
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset">Indicates how many items should be skipped before  returning results. (optional)</param>
		/// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
		/// <param name="pageToken">Indicates the pageToken provided from a previous call by a server. (optional)</param>
		/// <param name="pageSize">Indicates how many items to be provided in the page. (optional)</param>
		/// <param name="minChangeVersion">Used in synchronization to set sequence minima. (optional)</param>
		/// <param name="maxChangeVersion">Used in synchronization to set sequence maxima. (optional)</param>
		/// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided.  (optional)</param>
		/// <param name="_namespace">Namespace and Source Standard form a two-part unique ID for the standard. (optional)</param>
		/// <param name="sourceLearningStandardId">Unique identifier of the learning standard for this LSEA record. (optional)</param>
		/// <param name="targetLearningStandardId">Unique identifier of the learning standard for this LSEA record. (optional)</param>
		/// <param name="learningStandardEquivalenceStrengthDescriptor">The Descriptor URI for the descriptor entity that specifies the strength of the match between the standards. The URI combines namespace with short description to form a unique value. (optional)</param>
		/// <param name="effectiveDate">Indicates the date the relationship between the learning standards in the learning standard equivalence becomes effective. (optional)</param>
		/// <param name="id">A unique system-generated value that identifies the resource. (optional)</param>
		/// <param name="learningStandardEquivalenceStrengthDescription">Describes the degree to which the standard addresses the competency described in another standard. (optional)</param>
		/// <param name="useSnapshot">Indicates if the request should use a snapshot-based view of data. (optional)</param>
		/// <returns>ApiResponse of List&lt;RalvoBexLearningStandardEquivalenceAssociation&gt;</returns>
		public ApiResponse< List<RalvoBexLearningStandardEquivalenceAssociation> > GetLearningStandardEquivalenceAssociationsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string _namespace = null, string sourceLearningStandardId = null, string targetLearningStandardId = null, string learningStandardEquivalenceStrengthDescriptor = null, DateTime? effectiveDate = null, string id = null, string learningStandardEquivalenceStrengthDescription = null, bool? useSnapshot = null)
		{

			var path_ = "/ralvobex/learningStandardEquivalenceAssociations";

			var pathParams = new System.Collections.Generic.Dictionary<String, String>();
			var queryParams = new System.Collections.Generic.List<KeyValuePair<String, String>>();
			var headerParams = new System.Collections.Generic.Dictionary<String, String>(this.Configuration.DefaultHeader);
			var formParams = new System.Collections.Generic.Dictionary<String, String>();
			var fileParams = new System.Collections.Generic.Dictionary<String, FileParameter>();
			Object postBody = null;

			// to determine the Content-Type header
			string[] httpContentTypes = new string[] {
				"application/json"
			};
			string httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

			// to determine the Accept header
			string[] httpAccepts = new string[] {
				"application/json"
			};
			string httpAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpAccepts);
			if (httpAccept != null)
				headerParams.Add("Accept", httpAccept);

			if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset));  // query parameter
			if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit));  // query parameter
			// pageToken and pageSize are sent alongside offset and limit when given. This code
			// does not check that only one paging style is used.
			if (pageToken != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken));  // query parameter
			if (pageSize != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize));  // query parameter
			if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion));  // query parameter
			if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion));  // query parameter
			if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount));  // query parameter
			// The query name is "namespace", while the C# parameter is _namespace because
			// namespace is a reserved word. The wire name must stay without the underscore.
			if (_namespace != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace));  // query parameter
			if (sourceLearningStandardId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sourceLearningStandardId", sourceLearningStandardId));  // query parameter
			if (targetLearningStandardId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "targetLearningStandardId", targetLearningStandardId));  // query parameter
			if (learningStandardEquivalenceStrengthDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "learningStandardEquivalenceStrengthDescriptor", learningStandardEquivalenceStrengthDescriptor));  // query parameter
			// The DateTime is turned into text by ParameterToKeyValuePairs, so the date format on
			// the wire is decided there, not here.
			if (effectiveDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveDate", effectiveDate));  // query parameter
			// Here id is an optional query filter, unlike the by-id methods, where it is a
			// required path segment.
			if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id));  // query parameter
			if (learningStandardEquivalenceStrengthDescription != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "learningStandardEquivalenceStrengthDescription", learningStandardEquivalenceStrengthDescription));  // query parameter
			// The snapshot flag is a header, so it does not appear in the query string built
			// above.
			if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter


			// authentication (OAuthenticationFlow) required
			// oauth required
			if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
			{
				headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
			}
			

			// make the HTTP request
			IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
				Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
				pathParams, httpContentType);

			int status = (int) response.StatusCode;

			if (ExceptionFactory != null)
			{
				Exception exception = ExceptionFactory("GetLearningStandardEquivalenceAssociations", response);
				if (exception != null) throw exception;
			}

			// The filtered list is deserialized in one piece. Paging beyond one response is left
			// to the caller, through offset, limit or pageToken.
			return new MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexLearningStandardEquivalenceAssociation>>(status,
				response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
				(List<RalvoBexLearningStandardEquivalenceAssociation>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexLearningStandardEquivalenceAssociation>)));
		}

		/// <summary>
		/// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern)
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset">Indicates how many items should be skipped before  returning results. (optional)</param>
		/// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
		/// <param name="pageToken">Indicates the pageToken provided from a previous call by a server. (optional)</param>
		/// <param name="pageSize">Indicates how many items to be provided in the page. (optional)</param>
		/// <param name="minChangeVersion">Used in synchronization to set sequence minima. (optional)</param>
		/// <param name="maxChangeVersion">Used in synchronization to set sequence maxima. (optional)</param>
		/// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided.  (optional)</param>
		/// <param name="_namespace">Namespace and Source Standard form a two-part unique ID for the standard. (optional)</param>
		/// <param name="sourceLearningStandardId">Unique identifier of the learning standard for this LSEA record. (optional)</param>
		/// <param name="targetLearningStandardId">Unique identifier of the learning standard for this LSEA record. (optional)</param>
		/// <param name="learningStandardEquivalenceStrengthDescriptor">The Descriptor URI for the descriptor entity that specifies the strength of the match between the standards. The URI combines namespace with short description to form a unique value. (optional)</param>
		/// <param name="effectiveDate">Indicates the date the relationship between the learning standards in the learning standard equivalence becomes effective. (optional)</param>
		/// <param name="id">A unique system-generated value that identifies the resource. (optional)</param>
		/// <param name="learningStandardEquivalenceStrengthDescription">Describes the degree to which the standard addresses the competency described in another standard. (optional)</param>
		/// <param name="useSnapshot">Indicates if the request should use a snapshot-based view of data. (optional)</param>
		/// <returns>Task of List&lt;RalvoBexLearningStandardEquivalenceAssociation&gt;</returns>
		public async System.Threading.Tasks.Task<List<RalvoBexLearningStandardEquivalenceAssociation>> GetLearningStandardEquivalenceAssociationsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string _namespace = null, string sourceLearningStandardId = null, string targetLearningStandardId = null, string learningStandardEquivalenceStrengthDescriptor = null, DateTime? effectiveDate = null, string id = null, string learningStandardEquivalenceStrengthDescription = null, bool? useSnapshot = null)
		{
			 ApiResponse<List<RalvoBexLearningStandardEquivalenceAssociation>> localVarResponse = await GetLearningStandardEquivalenceAssociationsAsyncWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, _namespace, sourceLearningStandardId, targetLearningStandardId, learningStandardEquivalenceStrengthDescriptor, effectiveDate, id, learningStandardEquivalenceStrengthDescription, useSnapshot);
			 return localVarResponse.Data;

		}

		/// <summary>
		/// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern)
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset">Indicates how many items should be skipped before  returning results. (optional)</param>
		/// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
		/// <param name="pageToken">Indicates the pageToken provided from a previous call by a server. (optional)</param>
		/// <param name="pageSize">Indicates how many items to be provided in the page. (optional)</param>
		/// <param name="minChangeVersion">Used in synchronization to set sequence minima. (optional)</param>
		/// <param name="maxChangeVersion">Used in synchronization to set sequence maxima. (optional)</param>
		/// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided.  (optional)</param>
		/// <param name="_namespace">Namespace and Source Standard form a two-part unique ID for the standard. (optional)</param>
		/// <param name="sourceLearningStandardId">Unique identifier of the learning standard for this LSEA record. (optional)</param>
		/// <param name="targetLearningStandardId">Unique identifier of the learning standard for this LSEA record. (optional)</param>
		/// <param name="learningStandardEquivalenceStrengthDescriptor">The Descriptor URI for the descriptor entity that specifies the strength of the match between the standards. The URI combines namespace with short description to form a unique value. (optional)</param>
		/// <param name="effectiveDate">Indicates the date the relationship between the learning standards in the learning standard equivalence becomes effective. (optional)</param>
		/// <param name="id">A unique system-generated value that identifies the resource. (optional)</param>
		/// <param name="learningStandardEquivalenceStrengthDescription">Describes the degree to which the standard addresses the competency described in another standard. (optional)</param>
		/// <param name="useSnapshot">Indicates if the request should use a snapshot-based view of data. (optional)</param>
		/// <returns>Task of ApiResponse (List&lt;RalvoBexLearningStandardEquivalenceAssociation&gt;)</returns>
		public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexLearningStandardEquivalenceAssociation>>> GetLearningStandardEquivalenceAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string _namespace = null, string sourceLearningStandardId = null, string targetLearningStandardId = null, string learningStandardEquivalenceStrengthDescriptor = null, DateTime? effectiveDate = null, string id = null, string learningStandardEquivalenceStrengthDescription = null, bool? useSnapshot = null)
		{

			var path_ = "/ralvobex/learningStandardEquivalenceAssociations";

			var pathParams = new System.Collections.Generic.Dictionary<String, String>();
			var queryParams = new System.Collections.Generic.List<KeyValuePair<String, String>>();
			var headerParams = new System.Collections.Generic.Dictionary<String, String>(this.Configuration.DefaultHeader);
			var formParams = new System.Collections.Generic.Dictionary<String, String>();
			var fileParams = new System.Collections.Generic.Dictionary<String, FileParameter>();
			Object postBody = null;

			// to determine the Content-Type header
			string[] httpContentTypes = new string[] {
				"application/json"
			};
			string httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

			// to determine the Accept header
			string[] httpAccepts = new string[] {
				"application/json"
			};
			string httpAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpAccepts);
			if (httpAccept != null)
				headerParams.Add("Accept", httpAccept);

			if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset));  // query parameter
			if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit));  // query parameter
			if (pageToken != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken));  // query parameter
			if (pageSize != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize));  // query parameter
			if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion));  // query parameter
			if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion));  // query parameter
			if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount));  // query parameter
			// The wire name is "namespace". Only the C# parameter carries the underscore.
			if (_namespace != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace));  // query parameter
			if (sourceLearningStandardId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sourceLearningStandardId", sourceLearningStandardId));  // query parameter
			if (targetLearningStandardId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "targetLearningStandardId", targetLearningStandardId));  // query parameter
			if (learningStandardEquivalenceStrengthDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "learningStandardEquivalenceStrengthDescriptor", learningStandardEquivalenceStrengthDescriptor));  // query parameter
			// Date formatting is left to ParameterToKeyValuePairs, the same as in the synchronous
			// form.
			if (effectiveDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveDate", effectiveDate));  // query parameter
			if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id));  // query parameter
			if (learningStandardEquivalenceStrengthDescription != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "learningStandardEquivalenceStrengthDescription", learningStandardEquivalenceStrengthDescription));  // query parameter
			if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter


			// authentication (OAuthenticationFlow) required
			// oauth required
			if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
			{
				headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
			}
			

			// make the HTTP request
			IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
				Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
				pathParams, httpContentType);

			int status = (int) response.StatusCode;

			if (ExceptionFactory != null)
			{
				Exception exception = ExceptionFactory("GetLearningStandardEquivalenceAssociations", response);
				if (exception != null) throw exception;
			}

			// The list is deserialized the same way as in the synchronous form.
			return new MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexLearningStandardEquivalenceAssociation>>(status,
				response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
				(List<RalvoBexLearningStandardEquivalenceAssociation>) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexLearningStandardEquivalenceAssociation>)));

		}
		
		
		/// <summary>
		/// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get\&quot; pattern).
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="id">A unique system-generated value that identifies the resource.</param>
		/// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
		/// <param name="useSnapshot">Indicates if the request should use a snapshot-based view of data. (optional)</param>
		/// <returns>RalvoBexLearningStandardEquivalenceAssociation</returns>
		public RalvoBexLearningStandardEquivalenceAssociation GetLearningStandardEquivalenceAssociationsById (String id, String ifNoneMatch = null, bool? useSnapshot = null)
		{
			 ApiResponse<RalvoBexLearningStandardEquivalenceAssociation> localVarResponse = GetLearningStandardEquivalenceAssociationsByIdWithHttpInfo(id, ifNoneMatch, useSnapshot);
			 // Data is returned without a null check. With ifNoneMatch set, callers should expect
			 // no fresh body.
			 return localVarResponse.Data;
		}

		/// <summary>
		/// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get\&quot; pattern).
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="id">A unique system-generated value that identifies the resource.</param>
		/// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
		/// <param name="useSnapshot">Indicates if the request should use a snapshot-based view of data. (optional)</param>
		/// <returns>ApiResponse of RalvoBexLearningStandardEquivalenceAssociation</returns>
		public ApiResponse< RalvoBexLearningStandardEquivalenceAssociation > GetLearningStandardEquivalenceAssociationsByIdWithHttpInfo (String id, String ifNoneMatch = null, bool? useSnapshot = null)
		{
			// verify the required parameter 'id' is set
			if (id == null)
				throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling LearningStandardEquivalenceAssociationsApi->GetLearningStandardEquivalenceAssociationsById");

			var path_ = "/ralvobex/learningStandardEquivalenceAssociations/{id}";

			var pathParams = new System.Collections.Generic.Dictionary<String, String>();
			var queryParams = new System.Collections.Generic.List<KeyValuePair<String, String>>();
			var headerParams = new System.Collections.Generic.Dictionary<String, String>(this.Configuration.DefaultHeader);
			var formParams = new System.Collections.Generic.Dictionary<String, String>();
			var fileParams = new System.Collections.Generic.Dictionary<String, FileParameter>();
			Object postBody = null;

			// to determine the Content-Type header
			string[] httpContentTypes = new string[] {
				"application/json"
			};
			string httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

			// to determine the Accept header
			string[] httpAccepts = new string[] {
				"application/json"
			};
			string httpAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpAccepts);
			if (httpAccept != null)
				headerParams.Add("Accept", httpAccept);

			// path parameter
			if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
			// "If-None-Match" carries a previously returned ETag. How an unchanged resource is
			// reported, and what Data then holds, depends on the server response and on
			// Deserialize.
			if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
			// The snapshot flag is sent as a header together with the optional ETag header.
			if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter


			// authentication (OAuthenticationFlow) required
			// oauth required
			if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
			{
				headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
			}
			

			// make the HTTP request
			IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
				Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
				pathParams, httpContentType);

			int status = (int) response.StatusCode;

			if (ExceptionFactory != null)
			{
				Exception exception = ExceptionFactory("GetLearningStandardEquivalenceAssociationsById", response);
				if (exception != null) throw exception;
			}

			// The single resource is deserialized from the body. The cast assumes Deserialize
			// returns the requested model type.
			return new MelbeLix.Sdk.Client.ApiResponse<RalvoBexLearningStandardEquivalenceAssociation>(status,
				response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
				(RalvoBexLearningStandardEquivalenceAssociation) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexLearningStandardEquivalenceAssociation)));
		}

		/// <summary>
		/// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get\&quot; pattern).
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="id">A unique system-generated value that identifies the resource.</param>
		/// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
		/// <param name="useSnapshot">Indicates if the request should use a snapshot-based view of data. (optional)</param>
		/// <returns>Task of RalvoBexLearningStandardEquivalenceAssociation</returns>
		public async System.Threading.Tasks.Task<RalvoBexLearningStandardEquivalenceAssociation> GetLearningStandardEquivalenceAssociationsByIdAsync (String id, String ifNoneMatch = null, bool? useSnapshot = null)
		{
			 ApiResponse<RalvoBexLearningStandardEquivalenceAssociation> localVarResponse = await GetLearningStandardEquivalenceAssociationsByIdAsyncWithHttpInfo(id, ifNoneMatch, useSnapshot);
			 return localVarResponse.Data;

		}

		/// <summary>
		/// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get\&quot; pattern).
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="id">A unique system-generated value that identifies the resource.</param>
		/// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
		/// <param name="useSnapshot">Indicates if the request should use a snapshot-based view of data. (optional)</param>
		/// <returns>Task of ApiResponse (RalvoBexLearningStandardEquivalenceAssociation)</returns>
		public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<RalvoBexLearningStandardEquivalenceAssociation>> GetLearningStandardEquivalenceAssociationsByIdAsyncWithHttpInfo (String id, String ifNoneMatch = null, bool? useSnapshot = null)
		{
			// verify the required parameter 'id' is set
			if (id == null)
				throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling LearningStandardEquivalenceAssociationsApi->GetLearningStandardEquivalenceAssociationsById");

			var path_ = "/ralvobex/learningStandardEquivalenceAssociations/{id}";

			var pathParams = new System.Collections.Generic.Dictionary<String, String>();
			var queryParams = new System.Collections.Generic.List<KeyValuePair<String, String>>();
			var headerParams = new System.Collections.Generic.Dictionary<String, String>(this.Configuration.DefaultHeader);
			var formParams = new System.Collections.Generic.Dictionary<String, String>();
			var fileParams = new System.Collections.Generic.Dictionary<String, FileParameter>();
			Object postBody = null;

			// to determine the Content-Type header
			string[] httpContentTypes = new string[] {
				"application/json"
			};
			string httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

			// to determine the Accept header
			string[] httpAccepts = new string[] {
				"application/json"
			};
			string httpAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpAccepts);
			if (httpAccept != null)
				headerParams.Add("Accept", httpAccept);

			// path parameter
			if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
			// The conditional header is added only when an ETag was supplied.
			if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
			if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

			// authentication (OAuthenticationFlow) required
			// oauth required
			if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
			{
				headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
			}
			

			// make the HTTP request
			IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
				Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
				pathParams, httpContentType);

			int status = (int) response.StatusCode;

			if (ExceptionFactory != null)
			{
				Exception exception = ExceptionFactory("GetLearningStandardEquivalenceAssociationsById", response);
				if (exception != null) throw exception;
			}

			// The single resource is deserialized the same way as in the synchronous form.
			return new MelbeLix.Sdk.Client.ApiResponse<RalvoBexLearningStandardEquivalenceAssociation>(status,
				response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
				(RalvoBexLearningStandardEquivalenceAssociation) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexLearningStandardEquivalenceAssociation)));

		}
		
		
		/// <summary>
		/// Retrieves partitioned data (i.e. key and value pairs) based on the provided number of partitions
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="number">Use this parameter to specify the number of partitions to divide the data into  for parallel processing. (optional)</param>
		/// <param name="minChangeVersion">Used in synchronization to set sequence minima. (optional)</param>
		/// <param name="maxChangeVersion">Used in synchronization to set sequence maxima. (optional)</param>
		/// <param name="_namespace">Namespace and Source Standard form a two-part unique ID for the standard. (optional)</param>
		/// <param name="sourceLearningStandardId">Unique identifier of the learning standard for this LSEA record. (optional)</param>
		/// <param name="targetLearningStandardId">Unique identifier of the learning standard for this LSEA record. (optional)</param>
		/// <param name="learningStandardEquivalenceStrengthDescriptor">The Descriptor URI for the descriptor entity that specifies the strength of the match between the standards. The URI combines namespace with short description to form a unique value. (optional)</param>
		/// <param name="effectiveDate">Indicates the date the relationship between the learning standards in the learning standard equivalence becomes effective. (optional)</param>
		/// <param name="id">A unique system-generated value that identifies the resource. (optional)</param>
		/// <param name="learningStandardEquivalenceStrengthDescription">Describes the degree to which the standard addresses the competency described in another standard. (optional)</param>
		/// <param name="useSnapshot">Indicates if the request should use a snapshot-based view of data. (optional)</param>
		/// <returns>InlineResponse200</returns>
		public InlineResponse200 GetLearningStandardEquivalenceAssociationsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string _namespace = null, string sourceLearningStandardId = null, string targetLearningStandardId = null, string learningStandardEquivalenceStrengthDescriptor = null, DateTime? effectiveDate = null, string id = null, string learningStandardEquivalenceStrengthDescription = null, bool? useSnapshot = null)
		{
			 ApiResponse<InlineResponse200> localVarResponse = GetLearningStandardEquivalenceAssociationsPartitionsWithHttpInfo(number, minChangeVersion, maxChangeVersion, _namespace, sourceLearningStandardId, targetLearningStandardId, learningStandardEquivalenceStrengthDescriptor, effectiveDate, id, learningStandardEquivalenceStrengthDescription, useSnapshot);
			 return localVarResponse.Data;
		}

		/// <summary>
		/// Retrieves partitioned data (i.e. key and value pairs) based on the provided number of partitions
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="number">Use this parameter to specify the number of partitions to divide the data into  for parallel processing. (optional)</param>
		/// <param name="minChangeVersion">Used in synchronization to set sequence minima. (optional)</param>
		/// <param name="maxChangeVersion">Used in synchronization to set sequence maxima. (optional)</param>
		/// <param name="_namespace">Namespace and Source Standard form a two-part unique ID for the standard. (optional)</param>
		/// <param name="sourceLearningStandardId">Unique identifier of the learning standard for this LSEA record. (optional)</param>
		/// <param name="targetLearningStandardId">Unique identifier of the learning standard for this LSEA record. (optional)</param>
		/// <param name="learningStandardEquivalenceStrengthDescriptor">The Descriptor URI for the descriptor entity that specifies the strength of the match between the standards. The URI combines namespace with short description to form a unique value. (optional)</param>
		/// <param name="effectiveDate">Indicates the date the relationship between the learning standards in the learning standard equivalence becomes effective. (optional)</param>
		/// <param name="id">A unique system-generated value that identifies the resource. (optional)</param>
		/// <param name="learningStandardEquivalenceStrengthDescription">Describes the degree to which the standard addresses the competency described in another standard. (optional)</param>
		/// <param name="useSnapshot">Indicates if the request should use a snapshot-based view of data. (optional)</param>
		/// <returns>ApiResponse of InlineResponse200</returns>
		public ApiResponse< InlineResponse200 > GetLearningStandardEquivalenceAssociationsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string _namespace = null, string sourceLearningStandardId = null, string targetLearningStandardId = null, string learningStandardEquivalenceStrengthDescriptor = null, DateTime? effectiveDate = null, string id = null, string learningStandardEquivalenceStrengthDescription = null, bool? useSnapshot = null)
		{

			var path_ = "/ralvobex/learningStandardEquivalenceAssociations/partitions";

			var pathParams = new System.Collections.Generic.Dictionary<String, String>();
			var queryParams = new System.Collections.Generic.List<KeyValuePair<String, String>>();
			var headerParams = new System.Collections.Generic.Dictionary<String, String>(this.Configuration.DefaultHeader);
			var formParams = new System.Collections.Generic.Dictionary<String, String>();
			var fileParams = new System.Collections.Generic.Dictionary<String, FileParameter>();
			Object postBody = null;

			// to determine the Content-Type header
			string[] httpContentTypes = new string[] {
				"application/json"
			};
			string httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

			// to determine the Accept header
			string[] httpAccepts = new string[] {
				"application/json"
			};
			string httpAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpAccepts);
			if (httpAccept != null)
				headerParams.Add("Accept", httpAccept);

			// number is the requested partition count. It is omitted when null, so the server
			// chooses the count.
			if (number != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number));  // query parameter
			if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion));  // query parameter
			if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion));  // query parameter
			if (_namespace != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace));  // query parameter
			// The filters use the same query names as the list call, so partitions can be matched
			// to the listing they divide.
			if (sourceLearningStandardId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sourceLearningStandardId", sourceLearningStandardId));  // query parameter
			if (targetLearningStandardId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "targetLearningStandardId", targetLearningStandardId));  // query parameter
			if (learningStandardEquivalenceStrengthDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "learningStandardEquivalenceStrengthDescriptor", learningStandardEquivalenceStrengthDescriptor));  // query parameter
			if (effectiveDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveDate", effectiveDate));  // query parameter
			if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id));  // query parameter
			if (learningStandardEquivalenceStrengthDescription != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "learningStandardEquivalenceStrengthDescription", learningStandardEquivalenceStrengthDescription));  // query parameter
			if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter


			// authentication (OAuthenticationFlow) required
			// oauth required
			if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
			{
				headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
			}
			

			// make the HTTP request
			IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
				Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
				pathParams, httpContentType);

			int status = (int) response.StatusCode;

			if (ExceptionFactory != null)
			{
				Exception exception = ExceptionFactory("GetLearningStandardEquivalenceAssociationsPartitions", response);
				if (exception != null) throw exception;
			}

			// The partition result is read as InlineResponse200. Its shape is defined by that
			// model, not here.
			return new MelbeLix.Sdk.Client.ApiResponse<InlineResponse200>(status,
				response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
				(InlineResponse200) this.Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
		}

		/// <summary>
		/// Retrieves partitioned data (i.e. key and value pairs) based on the provided number of partitions
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="number">Use this parameter to specify the number of partitions to divide the data into  for parallel processing. (optional)</param>
		/// <param name="minChangeVersion">Used in synchronization to set sequence minima. (optional)</param>
		/// <param name="maxChangeVersion">Used in synchronization to set sequence maxima. (optional)</param>
		/// <param name="_namespace">Namespace and Source Standard form a two-part unique ID for the standard. (optional)</param>
		/// <param name="sourceLearningStandardId">Unique identifier of the learning standard for this LSEA record. (optional)</param>
		/// <param name="targetLearningStandardId">Unique identifier of the learning standard for this LSEA record. (optional)</param>
		/// <param name="learningStandardEquivalenceStrengthDescriptor">The Descriptor URI for the descriptor entity that specifies the strength of the match between the standards. The URI combines namespace with short description to form a unique value. (optional)</param>
		/// <param name="effectiveDate">Indicates the date the relationship between the learning standards in the learning standard equivalence becomes effective. (optional)</param>
		/// <param name="id">A unique system-generated value that identifies the resource. (optional)</param>
		/// <param name="learningStandardEquivalenceStrengthDescription">Describes the degree to which the standard addresses the competency described in another standard. (optional)</param>
		/// <param name="useSnapshot">Indicates if the request should use a snapshot-based view of data. (optional)</param>
		/// <returns>Task of InlineResponse200</returns>
		public async System.Threading.Tasks.Task<InlineResponse200> GetLearningStandardEquivalenceAssociationsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string _namespace = null, string sourceLearningStandardId = null, string targetLearningStandardId = null, string learningStandardEquivalenceStrengthDescriptor = null, DateTime? effectiveDate = null, string id = null, string learningStandardEquivalenceStrengthDescription = null, bool? useSnapshot = null)
		{
			 ApiResponse<InlineResponse200> localVarResponse = await GetLearningStandardEquivalenceAssociationsPartitionsAsyncWithHttpInfo(number, minChangeVersion, maxChangeVersion, _namespace, sourceLearningStandardId, targetLearningStandardId, learningStandardEquivalenceStrengthDescriptor, effectiveDate, id, learningStandardEquivalenceStrengthDescription, useSnapshot);
			 return localVarResponse.Data;

		}

		/// <summary>
		/// Retrieves partitioned data (i.e. key and value pairs) based on the provided number of partitions
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="number">Use this parameter to specify the number of partitions to divide the data into  for parallel processing. (optional)</param>
		/// <param name="minChangeVersion">Used in synchronization to set sequence minima. (optional)</param>
		/// <param name="maxChangeVersion">Used in synchronization to set sequence maxima. (optional)</param>
		/// <param name="_namespace">Namespace and Source Standard form a two-part unique ID for the standard. (optional)</param>
		/// <param name="sourceLearningStandardId">Unique identifier of the learning standard for this LSEA record. (optional)</param>
		/// <param name="targetLearningStandardId">Unique identifier of the learning standard for this LSEA record. (optional)</param>
		/// <param name="learningStandardEquivalenceStrengthDescriptor">The Descriptor URI for the descriptor entity that specifies the strength of the match between the standards. The URI combines namespace with short description to form a unique value. (optional)</param>
		/// <param name="effectiveDate">Indicates the date the relationship between the learning standards in the learning standard equivalence becomes effective. (optional)</param>
		/// <param name="id">A unique system-generated value that identifies the resource. (optional)</param>
		/// <param name="learningStandardEquivalenceStrengthDescription">Describes the degree to which the standard addresses the competency described in another standard. (optional)</param>
		/// <param name="useSnapshot">Indicates if the request should use a snapshot-based view of data. (optional)</param>
		/// <returns>Task of ApiResponse (InlineResponse200)</returns>
		public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<InlineResponse200>> GetLearningStandardEquivalenceAssociationsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string _namespace = null, string sourceLearningStandardId = null, string targetLearningStandardId = null, string learningStandardEquivalenceStrengthDescriptor = null, DateTime? effectiveDate = null, string id = null, string learningStandardEquivalenceStrengthDescription = null, bool? useSnapshot = null)
		{

			var path_ = "/ralvobex/learningStandardEquivalenceAssociations/partitions";

			var pathParams = new System.Collections.Generic.Dictionary<String, String>();
			var queryParams = new System.Collections.Generic.List<KeyValuePair<String, String>>();
			var headerParams = new System.Collections.Generic.Dictionary<String, String>(this.Configuration.DefaultHeader);
			var formParams = new System.Collections.Generic.Dictionary<String, String>();
			var fileParams = new System.Collections.Generic.Dictionary<String, FileParameter>();
			Object postBody = null;

			// to determine the Content-Type header
			string[] httpContentTypes = new string[] {
				"application/json"
			};
			string httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

			// to determine the Accept header
			string[] httpAccepts = new string[] {
				"application/json"
			};
			string httpAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpAccepts);
			if (httpAccept != null)
				headerParams.Add("Accept", httpAccept);

			// A null partition count is omitted, leaving the choice to the server.
			if (number != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "number", number));  // query parameter
			if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion));  // query parameter
			if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion));  // query parameter
			if (_namespace != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace));  // query parameter
			if (sourceLearningStandardId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sourceLearningStandardId", sourceLearningStandardId));  // query parameter
			if (targetLearningStandardId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "targetLearningStandardId", targetLearningStandardId));  // query parameter
			if (learningStandardEquivalenceStrengthDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "learningStandardEquivalenceStrengthDescriptor", learningStandardEquivalenceStrengthDescriptor));  // query parameter
			if (effectiveDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveDate", effectiveDate));  // query parameter
			if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id));  // query parameter
			if (learningStandardEquivalenceStrengthDescription != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "learningStandardEquivalenceStrengthDescription", learningStandardEquivalenceStrengthDescription));  // query parameter
			if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter


			// authentication (OAuthenticationFlow) required
			// oauth required
			if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
			{
				headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
			}
			

			// make the HTTP request
			IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
				Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
				pathParams, httpContentType);

			int status = (int) response.StatusCode;

			if (ExceptionFactory != null)
			{
				Exception exception = ExceptionFactory("GetLearningStandardEquivalenceAssociationsPartitions", response);
				if (exception != null) throw exception;
			}

			// The partition result is deserialized the same way in the async form.
			return new MelbeLix.Sdk.Client.ApiResponse<InlineResponse200>(status,
				response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
				(InlineResponse200) this.Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));

		}
		
		
		/// <summary>
		/// Retrieves key changes (i.e. deleted identity values) based on change version.  The ChangeVersion value is periodically reset and can result in previously tracked key changes to be reissued. Use this operation to compare resource identities against a local repository of identity values.   This endpoint can be subscribed to in order for the API host to push change events. See the Change Query feature documentation and partner agreement documentation for details. 
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset">Indicates how many items should be skipped before  returning results. (optional)</param>
		/// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
		/// <param name="minChangeVersion">Used in synchronization to set sequence minima. (optional)</param>
		/// <param name="maxChangeVersion">Used in synchronization to set sequence maxima. (optional)</param>
		/// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided.  (optional)</param>
		/// <param name="useSnapshot">Indicates if the request should use a snapshot-based view of data. (optional)</param>
		/// <returns>List&lt;TrackedChangesRalvoBexLearningStandardEquivalenceAssociationKeyChange&gt;</returns>
		public List<TrackedChangesRalvoBexLearningStandardEquivalenceAssociationKeyChange> KeyChangesLearningStandardEquivalenceAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
		{
			 ApiResponse<List<TrackedChangesRalvoBexLearningStandardEquivalenceAssociationKeyChange>> localVarResponse = KeyChangesLearningStandardEquivalenceAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
			 return localVarResponse.Data;
		}

		/// <summary>
		/// Retrieves key changes (i.e. deleted identity values) based on change version.  The ChangeVersion value is periodically reset and can result in previously tracked key changes to be reissued. Use this operation to compare resource identities against a local repository of identity values.   This endpoint can be subscribed to in order for the API host to push change events. See the Change Query feature documentation and partner agreement documentation for details. 
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset">Indicates how many items should be skipped before  returning results. (optional)</param>
		/// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
		/// <param name="minChangeVersion">Used in synchronization to set sequence minima. (optional)</param>
		/// <param name="maxChangeVersion">Used in synchronization to set sequence maxima. (optional)</param>
		/// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided.  (optional)</param>
		/// <param name="useSnapshot">Indicates if the request should use a snapshot-based view of data. (optional)</param>
		/// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexLearningStandardEquivalenceAssociationKeyChange&gt;</returns>
		public ApiResponse< List<TrackedChangesRalvoBexLearningStandardEquivalenceAssociationKeyChange> > KeyChangesLearningStandardEquivalenceAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
		{

			var path_ = "/ralvobex/learningStandardEquivalenceAssociations/keyChanges";

			var pathParams = new System.Collections.Generic.Dictionary<String, String>();
			var queryParams = new System.Collections.Generic.List<KeyValuePair<String, String>>();
			var headerParams = new System.Collections.Generic.Dictionary<String, String>(this.Configuration.DefaultHeader);
			var formParams = new System.Collections.Generic.Dictionary<String, String>();
			var fileParams = new System.Collections.Generic.Dictionary<String, FileParameter>();
			Object postBody = null;

			// to determine the Content-Type header
			string[] httpContentTypes = new string[] {
				"application/json"
			};
			string httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

			// to determine the Accept header
			string[] httpAccepts = new string[] {
				"application/json"
			};
			string httpAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpAccepts);
			if (httpAccept != null)
				headerParams.Add("Accept", httpAccept);

			// offset and limit page through key-change records. Null values are omitted.
			if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset));  // query parameter
			if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit));  // query parameter
			// The change-version bounds let a caller resume from the last version seen. Reset
			// versions can bring back entries already processed.
			if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion));  // query parameter
			if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion));  // query parameter
			if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount));  // query parameter
			// The snapshot choice is sent as a header.
			if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter


			// authentication (OAuthenticationFlow) required
			// oauth required
			if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
			{
				headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
			}
			

			// make the HTTP request
			IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
				Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
				pathParams, httpContentType);

			int status = (int) response.StatusCode;

			if (ExceptionFactory != null)
			{
				Exception exception = ExceptionFactory("KeyChangesLearningStandardEquivalenceAssociations", response);
				if (exception != null) throw exception;
			}

			// Each key change is deserialized into the tracked-changes model for this resource.
			return new MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexLearningStandardEquivalenceAssociationKeyChange>>(status,
				response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
				(List<TrackedChangesRalvoBexLearningStandardEquivalenceAssociationKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexLearningStandardEquivalenceAssociationKeyChange>)));
		}

		/// <summary>
		/// Retrieves key changes (i.e. deleted identity values) based on change version.  The ChangeVersion value is periodically reset and can result in previously tracked key changes to be reissued. Use this operation to compare resource identities against a local repository of identity values.   This endpoint can be subscribed to in order for the API host to push change events. See the Change Query feature documentation and partner agreement documentation for details. 
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset">Indicates how many items should be skipped before  returning results. (optional)</param>
		/// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
		/// <param name="minChangeVersion">Used in synchronization to set sequence minima. (optional)</param>
		/// <param name="maxChangeVersion">Used in synchronization to set sequence maxima. (optional)</param>
		/// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided.  (optional)</param>
		/// <param name="useSnapshot">Indicates if the request should use a snapshot-based view of data. (optional)</param>
		/// <returns>Task of List&lt;TrackedChangesRalvoBexLearningStandardEquivalenceAssociationKeyChange&gt;</returns>
		public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexLearningStandardEquivalenceAssociationKeyChange>> KeyChangesLearningStandardEquivalenceAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
		{
			 ApiResponse<List<TrackedChangesRalvoBexLearningStandardEquivalenceAssociationKeyChange>> localVarResponse = await KeyChangesLearningStandardEquivalenceAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
			 return localVarResponse.Data;

		}

		/// <summary>
		/// Retrieves key changes (i.e. deleted identity values) based on change version.  The ChangeVersion value is periodically reset and can result in previously tracked key changes to be reissued. Use this operation to compare resource identities against a local repository of identity values.   This endpoint can be subscribed to in order for the API host to push change events. See the Change Query feature documentation and partner agreement documentation for details. 
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="offset">Indicates how many items should be skipped before  returning results. (optional)</param>
		/// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
		/// <param name="minChangeVersion">Used in synchronization to set sequence minima. (optional)</param>
		/// <param name="maxChangeVersion">Used in synchronization to set sequence maxima. (optional)</param>
		/// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided.  (optional)</param>
		/// <param name="useSnapshot">Indicates if the request should use a snapshot-based view of data. (optional)</param>
		/// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexLearningStandardEquivalenceAssociationKeyChange&gt;)</returns>
		public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexLearningStandardEquivalenceAssociationKeyChange>>> KeyChangesLearningStandardEquivalenceAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
		{

			var path_ = "/ralvobex/learningStandardEquivalenceAssociations/keyChanges";

			var pathParams = new System.Collections.Generic.Dictionary<String, String>();
			var queryParams = new System.Collections.Generic.List<KeyValuePair<String, String>>();
			var headerParams = new System.Collections.Generic.Dictionary<String, String>(this.Configuration.DefaultHeader);
			var formParams = new System.Collections.Generic.Dictionary<String, String>();
			var fileParams = new System.Collections.Generic.Dictionary<String, FileParameter>();
			Object postBody = null;

			// to determine the Content-Type header
			string[] httpContentTypes = new string[] {
				"application/json"
			};
			string httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

			// to determine the Accept header
			string[] httpAccepts = new string[] {
				"application/json"
			};
			string httpAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpAccepts);
			if (httpAccept != null)
				headerParams.Add("Accept", httpAccept);

			// As in the synchronous form, null filters are left out of the query.
			if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset));  // query parameter
			if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit));  // query parameter
			if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion));  // query parameter
			if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion));  // query parameter
			if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount));  // query parameter
			// The snapshot flag is a header in the async form as well.
			if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter


			// authentication (OAuthenticationFlow) required
			// oauth required
			if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
			{
				headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
			}
			

			// make the HTTP request
			IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
				Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
				pathParams, httpContentType);

			int status = (int) response.StatusCode;

			if (ExceptionFactory != null)
			{
				Exception exception = ExceptionFactory("KeyChangesLearningStandardEquivalenceAssociations", response);
				if (exception != null) throw exception;
			}

			// The key-change list is deserialized the same way as in the synchronous form.
			return new MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexLearningStandardEquivalenceAssociationKeyChange>>(status,
				response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
				(List<TrackedChangesRalvoBexLearningStandardEquivalenceAssociationKeyChange>) this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexLearningStandardEquivalenceAssociationKeyChange>)));

		}
		
		
		/// <summary>
		/// Creates or updates resources based on the resource identifier.  If the resource doesn&#39;t exist, it will be created; otherwise the existing resource will be updated.
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="learningStandardEquivalenceAssociation">The JSON representation of the \&quot;learningStandardEquivalenceAssociation\&quot; resource to be created or updated.</param>
		/// <returns></returns>
		public void PostLearningStandardEquivalenceAssociation (RalvoBexLearningStandardEquivalenceAssociation learningStandardEquivalenceAssociation)
		{
			 // The ApiResponse is dropped. Create-or-update results, such as a returned location
			 // header, are only visible through the WithHttpInfo form.
			 PostLearningStandardEquivalenceAssociationWithHttpInfo(learningStandardEquivalenceAssociation);


			return;
		}

		
		
		/// <summary>
		/// Creates or updates resources based on the resource identifier.  If the resource doesn&#39;t exist, it will be created; otherwise the existing resource will be updated.
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="learningStandardEquivalenceAssociation">The JSON representation of the \&quot;learningStandardEquivalenceAssociation\&quot; resource to be created or updated.</param>
		/// <returns>ApiResponse of Object(void)</returns>
		public MelbeLix.Sdk.Client.ApiResponse<Object> PostLearningStandardEquivalenceAssociationWithHttpInfo (RalvoBexLearningStandardEquivalenceAssociation learningStandardEquivalenceAssociation)
		{
			// verify the required parameter 'learningStandardEquivalenceAssociation' is set
			if (learningStandardEquivalenceAssociation == null)
				throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'learningStandardEquivalenceAssociation' when calling LearningStandardEquivalenceAssociationsApi->PostLearningStandardEquivalenceAssociation");

			// POST goes to the collection path with no id. The server decides between create and
			// update from the body.
			var path_ = "/ralvobex/learningStandardEquivalenceAssociations";

			var pathParams = new System.Collections.Generic.Dictionary<String, String>();
			var queryParams = new System.Collections.Generic.List<KeyValuePair<String, String>>();
			var headerParams = new System.Collections.Generic.Dictionary<String, String>(this.Configuration.DefaultHeader);
			var formParams = new System.Collections.Generic.Dictionary<String, String>();
			var fileParams = new System.Collections.Generic.Dictionary<String, FileParameter>();
			Object postBody = null;

			// to determine the Content-Type header
			string[] httpContentTypes = new string[] {
				"application/json"
			};
			string httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

			// to determine the Accept header
			string[] httpAccepts = new string[] {
				"application/json"
			};
			string httpAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpAccepts);
			if (httpAccept != null)
				headerParams.Add("Accept", httpAccept);

			// The model is serialized to JSON by ApiClient.Serialize. Only a byte array would be
			// passed through as raw bytes.
			if (learningStandardEquivalenceAssociation != null && learningStandardEquivalenceAssociation.GetType() != typeof(byte[]))
			{
				// The serialized text becomes the request body, and the Content-Type is the one
				// chosen from "application/json" above.
				postBody = this.Configuration.ApiClient.Serialize(learningStandardEquivalenceAssociation); // http body (model) parameter
			}
			else
			{
				postBody = learningStandardEquivalenceAssociation; // byte array
			}

			// authentication (OAuthenticationFlow) required
			// oauth required
			if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
			{
				headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
			}
			

			// make the HTTP request
			IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
				Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
				pathParams, httpContentType);

			int status = (int) response.StatusCode;

			if (ExceptionFactory != null)
			{
				Exception exception = ExceptionFactory("PostLearningStandardEquivalenceAssociation", response);
				if (exception != null) throw exception;
			}

			// No response body is read, so a created resource's identifier can only be found in
			// the returned headers.
			return new MelbeLix.Sdk.Client.ApiResponse<Object>(status,
				response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
				null);
		}

		/// <summary>
		/// Creates or updates resources based on the resource identifier.  If the resource doesn&#39;t exist, it will be created; otherwise the existing resource will be updated.
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="learningStandardEquivalenceAssociation">The JSON representation of the \&quot;learningStandardEquivalenceAssociation\&quot; resource to be created or updated.</param>
		/// <returns>Task of void</returns>
		public async System.Threading.Tasks.Task PostLearningStandardEquivalenceAssociationAsync (RalvoBexLearningStandardEquivalenceAssociation learningStandardEquivalenceAssociation)
		{
			 // The awaited result is discarded, so only exceptions report failure.
			 await PostLearningStandardEquivalenceAssociationAsyncWithHttpInfo(learningStandardEquivalenceAssociation);

		}

		/// <summary>
		/// Creates or updates resources based on the resource identifier.  If the resource doesn&#39;t exist, it will be created; otherwise the existing resource will be updated.
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="learningStandardEquivalenceAssociation">The JSON representation of the \&quot;learningStandardEquivalenceAssociation\&quot; resource to be created or updated.</param>
		/// <returns>Task of ApiResponse</returns>
		public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PostLearningStandardEquivalenceAssociationAsyncWithHttpInfo (RalvoBexLearningStandardEquivalenceAssociation learningStandardEquivalenceAssociation)
		{
			// verify the required parameter 'learningStandardEquivalenceAssociation' is set
			if (learningStandardEquivalenceAssociation == null)
				throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'learningStandardEquivalenceAssociation' when calling LearningStandardEquivalenceAssociationsApi->PostLearningStandardEquivalenceAssociation");

			var path_ = "/ralvobex/learningStandardEquivalenceAssociations";

			var pathParams = new System.Collections.Generic.Dictionary<String, String>();
			var queryParams = new System.Collections.Generic.List<KeyValuePair<String, String>>();
			var headerParams = new System.Collections.Generic.Dictionary<String, String>(this.Configuration.DefaultHeader);
			var formParams = new System.Collections.Generic.Dictionary<String, String>();
			var fileParams = new System.Collections.Generic.Dictionary<String, FileParameter>();
			Object postBody = null;

			// to determine the Content-Type header
			string[] httpContentTypes = new string[] {
				"application/json"
			};
			string httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

			// to determine the Accept header
			string[] httpAccepts = new string[] {
				"application/json"
			};
			string httpAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpAccepts);
			if (httpAccept != null)
				headerParams.Add("Accept", httpAccept);

			// The model is serialized unless it is raw bytes. The null case was already rejected
			// above.
			if (learningStandardEquivalenceAssociation != null && learningStandardEquivalenceAssociation.GetType() != typeof(byte[]))
			{
				// The model is serialized to JSON unless it is a byte array.
				postBody = this.Configuration.ApiClient.Serialize(learningStandardEquivalenceAssociation); // http body (model) parameter
			}
			else
			{
				postBody = learningStandardEquivalenceAssociation; // byte array
			}

			// authentication (OAuthenticationFlow) required
			// oauth required
			if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
			{
				headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
			}
			

			// make the HTTP request
			IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
				Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
				pathParams, httpContentType);

			int status = (int) response.StatusCode;

			if (ExceptionFactory != null)
			{
				Exception exception = ExceptionFactory("PostLearningStandardEquivalenceAssociation", response);
				if (exception != null) throw exception;
			}

			return new MelbeLix.Sdk.Client.ApiResponse<Object>(status,
				response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
				null);

		}
		
		
		/// <summary>
		/// Updates a resource based on the resource identifier.
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="id">A unique system-generated value that identifies the resource.</param>
		/// <param name="learningStandardEquivalenceAssociation">The JSON representation of the \&quot;learningStandardEquivalenceAssociation\&quot; resource to be updated.</param>
		/// <param name="ifMatch">The ETag header value used to prevent the update if the  resource  has changed since it was last read. (optional)</param>
		/// <returns></returns>
		public void PutLearningStandardEquivalenceAssociation (String id, RalvoBexLearningStandardEquivalenceAssociation learningStandardEquivalenceAssociation, String ifMatch = null)
		{
			 // The ApiResponse is discarded, so failures are reported only through
			 // ExceptionFactory.
			 PutLearningStandardEquivalenceAssociationWithHttpInfo(id, learningStandardEquivalenceAssociation, ifMatch);


			return;
		}

		
		
		/// <summary>
		/// Updates a resource based on the resource identifier.
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="id">A unique system-generated value that identifies the resource.</param>
		/// <param name="learningStandardEquivalenceAssociation">The JSON representation of the \&quot;learningStandardEquivalenceAssociation\&quot; resource to be updated.</param>
		/// <param name="ifMatch">The ETag header value used to prevent the update if the  resource  has changed since it was last read. (optional)</param>
		/// <returns>ApiResponse of Object(void)</returns>
		public MelbeLix.Sdk.Client.ApiResponse<Object> PutLearningStandardEquivalenceAssociationWithHttpInfo (String id, RalvoBexLearningStandardEquivalenceAssociation learningStandardEquivalenceAssociation, String ifMatch = null)
		{
			// verify the required parameter 'id' is set
			if (id == null)
				throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling LearningStandardEquivalenceAssociationsApi->PutLearningStandardEquivalenceAssociation");
			// verify the required parameter 'learningStandardEquivalenceAssociation' is set
			if (learningStandardEquivalenceAssociation == null)
				throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'learningStandardEquivalenceAssociation' when calling LearningStandardEquivalenceAssociationsApi->PutLearningStandardEquivalenceAssociation");

			// PUT targets "{id}", so the id argument, not any id inside the body, selects the
			// resource to update.
			var path_ = "/ralvobex/learningStandardEquivalenceAssociations/{id}";

			var pathParams = new System.Collections.Generic.Dictionary<String, String>();
			var queryParams = new System.Collections.Generic.List<KeyValuePair<String, String>>();
			var headerParams = new System.Collections.Generic.Dictionary<String, String>(this.Configuration.DefaultHeader);
			var formParams = new System.Collections.Generic.Dictionary<String, String>();
			var fileParams = new System.Collections.Generic.Dictionary<String, FileParameter>();
			Object postBody = null;

			// to determine the Content-Type header
			string[] httpContentTypes = new string[] {
				"application/json"
			};
			string httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

			// to determine the Accept header
			string[] httpAccepts = new string[] {
				"application/json"
			};
			string httpAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpAccepts);
			if (httpAccept != null)
				headerParams.Add("Accept", httpAccept);

			// path parameter
			if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
			// Without "If-Match", the update is applied regardless of changes made since the
			// resource was last read.
			if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
			// The body is serialized after the path and header parameters are set. The order does
			// not matter, because all of them are only collected until CallApi.
			if (learningStandardEquivalenceAssociation != null && learningStandardEquivalenceAssociation.GetType() != typeof(byte[]))
			{
				postBody = this.Configuration.ApiClient.Serialize(learningStandardEquivalenceAssociation); // http body (model) parameter
			}
			else
			{
				postBody = learningStandardEquivalenceAssociation; // byte array
			}

			// authentication (OAuthenticationFlow) required
			// oauth required
			if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
			{
				headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
			}
			

			// make the HTTP request
			IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
				Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
				pathParams, httpContentType);

			int status = (int) response.StatusCode;

			if (ExceptionFactory != null)
			{
				Exception exception = ExceptionFactory("PutLearningStandardEquivalenceAssociation", response);
				if (exception != null) throw exception;
			}

			// An update returns no body. Only the status and headers come back.
			return new MelbeLix.Sdk.Client.ApiResponse<Object>(status,
				response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
				null);
		}

		/// <summary>
		/// Updates a resource based on the resource identifier.
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="id">A unique system-generated value that identifies the resource.</param>
		/// <param name="learningStandardEquivalenceAssociation">The JSON representation of the \&quot;learningStandardEquivalenceAssociation\&quot; resource to be updated.</param>
		/// <param name="ifMatch">The ETag header value used to prevent the update if the  resource  has changed since it was last read. (optional)</param>
		/// <returns>Task of void</returns>
		public async System.Threading.Tasks.Task PutLearningStandardEquivalenceAssociationAsync (String id, RalvoBexLearningStandardEquivalenceAssociation learningStandardEquivalenceAssociation, String ifMatch = null)
		{
			 // Awaiting surfaces any exception thrown by the factory to the caller.
			 await PutLearningStandardEquivalenceAssociationAsyncWithHttpInfo(id, learningStandardEquivalenceAssociation, ifMatch);

		}

		/// <summary>
		/// Updates a resource based on the resource identifier.
		/// </summary>
		/// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
		/// <param name="id">A unique system-generated value that identifies the resource.</param>
		/// <param name="learningStandardEquivalenceAssociation">The JSON representation of the \&quot;learningStandardEquivalenceAssociation\&quot; resource to be updated.</param>
		/// <param name="ifMatch">The ETag header value used to prevent the update if the  resource  has changed since it was last read. (optional)</param>
		/// <returns>Task of ApiResponse</returns>
		public async System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PutLearningStandardEquivalenceAssociationAsyncWithHttpInfo (String id, RalvoBexLearningStandardEquivalenceAssociation learningStandardEquivalenceAssociation, String ifMatch = null)
		{
			// verify the required parameter 'id' is set
			if (id == null)
				throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling LearningStandardEquivalenceAssociationsApi->PutLearningStandardEquivalenceAssociation");
			// verify the required parameter 'learningStandardEquivalenceAssociation' is set
			if (learningStandardEquivalenceAssociation == null)
				throw new MelbeLix.Sdk.Client.ApiException(400, "Missing required parameter 'learningStandardEquivalenceAssociation' when calling LearningStandardEquivalenceAssociationsApi->PutLearningStandardEquivalenceAssociation");

			// The path id and the body are sent separately. Both are required and checked for null
			// above.
			var path_ = "/ralvobex/learningStandardEquivalenceAssociations/{id}";

			var pathParams = new System.Collections.Generic.Dictionary<String, String>();
			var queryParams = new System.Collections.Generic.List<KeyValuePair<String, String>>();
			var headerParams = new System.Collections.Generic.Dictionary<String, String>(this.Configuration.DefaultHeader);
			var formParams = new System.Collections.Generic.Dictionary<String, String>();
			var fileParams = new System.Collections.Generic.Dictionary<String, FileParameter>();
			Object postBody = null;

			// to determine the Content-Type header
			string[] httpContentTypes = new string[] {
				"application/json"
			};
			string httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

			// to determine the Accept header
			string[] httpAccepts = new string[] {
				"application/json"
			};
			string httpAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpAccepts);
			if (httpAccept != null)
				headerParams.Add("Accept", httpAccept);

			// path parameter
			if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
			// The ETag condition is added only when supplied.
			if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
			if (learningStandardEquivalenceAssociation != null && learningStandardEquivalenceAssociation.GetType() != typeof(byte[]))
			{
				// The JSON body is built here, while the Content-Type comes from the chosen
				// header.
				postBody = this.Configuration.ApiClient.Serialize(learningStandardEquivalenceAssociation); // http body (model) parameter
			}
			else
			{
				postBody = learningStandardEquivalenceAssociation; // byte array
			}

			// authentication (OAuthenticationFlow) required
			// oauth required
			if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
			{
				headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
			}
			

			// make the HTTP request
			IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
				Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
				pathParams, httpContentType);

			int status = (int) response.StatusCode;

			if (ExceptionFactory != null)
			{
				Exception exception = ExceptionFactory("PutLearningStandardEquivalenceAssociation", response);
				if (exception != null) throw exception;
			}

			return new MelbeLix.Sdk.Client.ApiResponse<Object>(status,
				response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
				null);

		}

	}
}
