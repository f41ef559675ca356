using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    public class SectionDeliveryDescriptorsApi : ISectionDeliveryDescriptorsApi, IApiAccessor
    {
        /// <summary>
        /// The constructors replace this with Configuration.DefaultExceptionFactory. The no-op
        /// lambda only covers code that runs before they do. A null here or from the setter turns
        /// off all response-based throwing, because every call site checks for null first.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// This builds a Configuration owned by this instance, so changing its headers or token
        /// does not affect other API objects.
        /// </summary>
        public SectionDeliveryDescriptorsApi(string basePath)
        {
            Configuration = new Configuration {BasePath = basePath};

            ExceptionFactory = Client.Configuration.DefaultExceptionFactory;
        }
        
        /// <summary>
        /// A null configuration falls back to the process-wide Configuration.Default. Headers or
        /// tokens set through one instance built this way are then seen by every other instance
        /// sharing that default.
        /// </summary>
        public SectionDeliveryDescriptorsApi(Configuration configuration = null)
        {
            if (configuration == null) // use the default one in Configuration
                Configuration = Client.Configuration.Default;
            else
                Configuration = configuration;

            ExceptionFactory = Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // This reads from the RestClient, not from Configuration.BasePath, so it reports the
            // URL the client was built with.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Sets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        [System.Obsolete("SetBasePath is deprecated, please do 'Configuration.ApiClient = new ApiClient(\"http://new-path\")' instead.")]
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
        public Client.ExceptionFactory ExceptionFactory {
            get
            {
                // Throw on a multicast delegate, because each call site can throw only one
                // exception. The result of a chained delegate would come from the last target
                // alone, and the exceptions from the others would be lost.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            // A delegate with more than one target can be stored here. The getter is where it is
            // refused, so the error shows up on the next API call rather than at assignment.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Gets the default header.
        /// </summary>
        /// <returns>Dictionary of HTTP header</returns>
        [System.Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // This is a read-only view over the live dictionary, not a snapshot. Later changes to
            // Configuration.DefaultHeader show through it.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Add default header.
        /// </summary>
        /// <param name="key">Header field name</param>
        /// <param name="value">Header field value</param>
        [System.Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            // This writes to the Configuration, which may be the shared default, so the header
            // applies to every API object using it.
            this.Configuration.AddDefaultHeader(key, value);
        }
        
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">The entity tag (ETag) value contained within the If-Match header represents the version of an existing record, API resource, or document stored on the server. (optional)</param>
        public void DeleteSectionDeliveryDescriptorById (string id, string ifMatch = null)
        {
             // The response is discarded. Failures surface only through an exception from
             // ExceptionFactory.
             DeleteSectionDeliveryDescriptorByIdWithHttpInfo (id, ifMatch);
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">The entity tag (ETag) value contained within the If-Match header represents the version of an existing record, API resource, or document stored on the server. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse< Object > DeleteSectionDeliveryDescriptorByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SectionDeliveryDescriptorsApi->DeleteSectionDeliveryDescriptorById");

            // {id} is filled from pathParams by the ApiClient, so the key "id" must match the
            // placeholder name.
            var path = "/ne/sectionDeliveryDescriptors/{id}";
            
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copy the shared default headers so the keys added below stay with this request.
            // Without the copy, Accept and If-Match would pile up in Configuration.DefaultHeader,
            // and the next call's Add would throw on a duplicate key.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                    "application/json"
                };

            // The Content-Type is computed even though DELETE has no body here. It is passed
            // through for uniformity with the body-carrying calls.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                    "application/json"
                };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The null check above has already thrown for a missing id, so this condition is
            // always true here.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only when given. Without it the delete carries no version check.
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
           if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // This is the raw HTTP status as an int. It is kept for the returned ApiResponse
            // whether or not the factory treats it as an error.
            int statusCode = (int) response.StatusCode;

            // This reads the property, so the multicast check above runs on every call. Returning
            // null from the factory means the response is passed back as is, whatever its status
            // code.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteSectionDeliveryDescriptorById", response);
                if (exception != null) throw exception;
            }

            // ToDictionary throws ArgumentException if the response repeats a header name. The
            // data part is always null because a delete returns no model.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
        
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">The entity tag (ETag) value contained within the If-Match header represents the version of an existing record, API resource, or document stored on the server. (optional)</param>
        /// <returns>Task of void</returns>
        public async Task DeleteSectionDeliveryDescriptorByIdAsync (string id, string ifMatch = null)
        {
             // This awaits the full response and drops it, like the blocking form.
             await DeleteSectionDeliveryDescriptorByIdAsyncWithHttpInfo (id, ifMatch);

        }
        
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">The entity tag (ETag) value contained within the If-Match header represents the version of an existing record, API resource, or document stored on the server. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async Task<ApiResponse<Object>> DeleteSectionDeliveryDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SectionDeliveryDescriptorsApi->DeleteSectionDeliveryDescriptorById");

            // The async form mirrors the blocking delete step for step, and only the transport
            // call is awaited. Keep the two in step when either is changed.
            var path = "/ne/sectionDeliveryDescriptors/{id}";
            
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

            // This is always true, because a null id has already thrown.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (OAuth2) required
           if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // As in the blocking form, the status is kept for the caller and not checked here.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteSectionDeliveryDescriptorById", response);
                if (exception != null) throw exception;
            }

            // The same duplicate-header rule applies, and the data is null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
        
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items to be skipped before returning the first item of the collection. (optional)</param>
        /// <param name="limit">The maximum number of items in the collection. (optional)</param>
        /// <param name="minChangeVersion">Indicates the lowerbound version of the change version filter. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the upperbound version of the change version filter. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available is to be returned. (optional)</param>
        /// <param name="snapshotIdentifier">A snapshot identifier returned from the meta/ endpoint. (optional)</param>
        /// <returns>List&lt;TrackedChangesNeSectionDeliveryDescriptorDelete&gt;</returns>
        public List<TrackedChangesNeSectionDeliveryDescriptorDelete> DeletesSectionDeliveryDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // Only Data is returned, so headers such as a total count header are out of reach
             // from this overload.
             return DeletesSectionDeliveryDescriptorsWithHttpInfo (offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items to be skipped before returning the first item of the collection. (optional)</param>
        /// <param name="limit">The maximum number of items in the collection. (optional)</param>
        /// <param name="minChangeVersion">Indicates the lowerbound version of the change version filter. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the upperbound version of the change version filter. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available is to be returned. (optional)</param>
        /// <param name="snapshotIdentifier">A snapshot identifier returned from the meta/ endpoint. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesNeSectionDeliveryDescriptorDelete&gt;</returns>
        public ApiResponse< List<TrackedChangesNeSectionDeliveryDescriptorDelete> > DeletesSectionDeliveryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // A fixed sub-path under the resource. Any route template that treats the last segment
            // as an {id} would collide with it.
            var path = "/ne/sectionDeliveryDescriptors/deletes";
            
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
            // Each paging and filter value goes on the query string only when non-null, so a
            // default of null leaves the parameter off the URL. A value of 0 is sent.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The min and max change versions are sent independently. The code does not check that
            // min ≤ max.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // false is sent explicitly as a value, which is not the same as leaving totalCount
            // off.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot identifier travels as a header, not a query parameter. Add throws if
            // DefaultHeader already has this key.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
           if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesSectionDeliveryDescriptors", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized into a list. An empty JSON array gives an empty list. The
            // cast throws if Deserialize returns another type.
            return new ApiResponse<List<TrackedChangesNeSectionDeliveryDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesNeSectionDeliveryDescriptorDelete>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesNeSectionDeliveryDescriptorDelete>)));
            
        }
        
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items to be skipped before returning the first item of the collection. (optional)</param>
        /// <param name="limit">The maximum number of items in the collection. (optional)</param>
        /// <param name="minChangeVersion">Indicates the lowerbound version of the change version filter. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the upperbound version of the change version filter. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available is to be returned. (optional)</param>
        /// <param name="snapshotIdentifier">A snapshot identifier returned from the meta/ endpoint. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesNeSectionDeliveryDescriptorDelete&gt;</returns>
        public async Task<List<TrackedChangesNeSectionDeliveryDescriptorDelete>> DeletesSectionDeliveryDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // This awaits the HttpInfo form and unwraps Data, so the status and headers are
             // dropped.
             ApiResponse<List<TrackedChangesNeSectionDeliveryDescriptorDelete>> localVarResponse = await DeletesSectionDeliveryDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items to be skipped before returning the first item of the collection. (optional)</param>
        /// <param name="limit">The maximum number of items in the collection. (optional)</param>
        /// <param name="minChangeVersion">Indicates the lowerbound version of the change version filter. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the upperbound version of the change version filter. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available is to be returned. (optional)</param>
        /// <param name="snapshotIdentifier">A snapshot identifier returned from the meta/ endpoint. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesNeSectionDeliveryDescriptorDelete&gt;)</returns>
        public async Task<ApiResponse<List<TrackedChangesNeSectionDeliveryDescriptorDelete>>> DeletesSectionDeliveryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ne/sectionDeliveryDescriptors/deletes";
            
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
            // These are the same query rules as the blocking form: only non-null values are sent.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // A header, not a query value. The same duplicate-key rule applies.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
           if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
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

            // The same deserialization and cast as the blocking form.
            return new ApiResponse<List<TrackedChangesNeSectionDeliveryDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesNeSectionDeliveryDescriptorDelete>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesNeSectionDeliveryDescriptorDelete>)));
            
        }
        
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items to be skipped before returning the first item of the collection. (optional)</param>
        /// <param name="limit">The maximum number of items in the collection. (optional)</param>
        /// <param name="minChangeVersion">Indicates the lowerbound version of the change version filter. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the upperbound version of the change version filter. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available is to be returned. (optional)</param>
        /// <param name="sectionDeliveryDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">A snapshot identifier returned from the meta/ endpoint. (optional)</param>
        /// <returns>List&lt;NeSectionDeliveryDescriptor&gt;</returns>
        public List<NeSectionDeliveryDescriptor> GetSectionDeliveryDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? sectionDeliveryDescriptorId = null, string snapshotIdentifier = null)
        {
             // This returns only the list. Use the WithHttpInfo form for the status and response
             // headers.
             return GetSectionDeliveryDescriptorsWithHttpInfo (offset, limit, minChangeVersion, maxChangeVersion, totalCount, sectionDeliveryDescriptorId, snapshotIdentifier).Data;
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items to be skipped before returning the first item of the collection. (optional)</param>
        /// <param name="limit">The maximum number of items in the collection. (optional)</param>
        /// <param name="minChangeVersion">Indicates the lowerbound version of the change version filter. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the upperbound version of the change version filter. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available is to be returned. (optional)</param>
        /// <param name="sectionDeliveryDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">A snapshot identifier returned from the meta/ endpoint. (optional)</param>
        /// <returns>ApiResponse of List&lt;NeSectionDeliveryDescriptor&gt;</returns>
        public ApiResponse< List<NeSectionDeliveryDescriptor> > GetSectionDeliveryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? sectionDeliveryDescriptorId = null, string snapshotIdentifier = null)
        {

            // This is the collection path with no {id}, so pathParams stays empty.
            var path = "/ne/sectionDeliveryDescriptors";
            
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
            // Filtering by sectionDeliveryDescriptorId is a query filter on the collection, unlike
            // the {id} path in the by-id call.
            if (sectionDeliveryDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sectionDeliveryDescriptorId", sectionDeliveryDescriptorId)); // query parameter
            // Add throws if DefaultHeader already contains Snapshot-Identifier.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
           if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetSectionDeliveryDescriptors", response);
                if (exception != null) throw exception;
            }

            // Each item is read as NeSectionDeliveryDescriptor.
            return new ApiResponse<List<NeSectionDeliveryDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<NeSectionDeliveryDescriptor>) Configuration.ApiClient.Deserialize(response, typeof(List<NeSectionDeliveryDescriptor>)));
            
        }
        
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items to be skipped before returning the first item of the collection. (optional)</param>
        /// <param name="limit">The maximum number of items in the collection. (optional)</param>
        /// <param name="minChangeVersion">Indicates the lowerbound version of the change version filter. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the upperbound version of the change version filter. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available is to be returned. (optional)</param>
        /// <param name="sectionDeliveryDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">A snapshot identifier returned from the meta/ endpoint. (optional)</param>
        /// <returns>Task of List&lt;NeSectionDeliveryDescriptor&gt;</returns>
        public async Task<List<NeSectionDeliveryDescriptor>> GetSectionDeliveryDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? sectionDeliveryDescriptorId = null, string snapshotIdentifier = null)
        {
             // This unwraps Data after the awaited call.
             ApiResponse<List<NeSectionDeliveryDescriptor>> localVarResponse = await GetSectionDeliveryDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, sectionDeliveryDescriptorId, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items to be skipped before returning the first item of the collection. (optional)</param>
        /// <param name="limit">The maximum number of items in the collection. (optional)</param>
        /// <param name="minChangeVersion">Indicates the lowerbound version of the change version filter. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the upperbound version of the change version filter. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available is to be returned. (optional)</param>
        /// <param name="sectionDeliveryDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">A snapshot identifier returned from the meta/ endpoint. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;NeSectionDeliveryDescriptor&gt;)</returns>
        public async Task<ApiResponse<List<NeSectionDeliveryDescriptor>>> GetSectionDeliveryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? sectionDeliveryDescriptorId = null, string snapshotIdentifier = null)
        {

            var path = "/ne/sectionDeliveryDescriptors";
            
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
            // Only non-null values are appended. A limit of 0 is sent as given.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // This filter is sent only when a value is given.
            if (sectionDeliveryDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "sectionDeliveryDescriptorId", sectionDeliveryDescriptorId)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
           if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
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

            // The same cast rule as the blocking list call.
            return new ApiResponse<List<NeSectionDeliveryDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<NeSectionDeliveryDescriptor>) Configuration.ApiClient.Deserialize(response, typeof(List<NeSectionDeliveryDescriptor>)));
            
        }
        
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">A snapshot identifier returned from the meta/ endpoint. (optional)</param>
        /// <returns>NeSectionDeliveryDescriptor</returns>
        public NeSectionDeliveryDescriptor GetSectionDeliveryDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // This returns only the model. With If-None-Match, a matching ETag may give a
             // response with no body, and then whatever Deserialize yields is returned.
             return GetSectionDeliveryDescriptorsByIdWithHttpInfo (id, ifNoneMatch, snapshotIdentifier).Data;
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">A snapshot identifier returned from the meta/ endpoint. (optional)</param>
        /// <returns>ApiResponse of NeSectionDeliveryDescriptor</returns>
        public ApiResponse< NeSectionDeliveryDescriptor > GetSectionDeliveryDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SectionDeliveryDescriptorsApi->GetSectionDeliveryDescriptorsById");

            // The same {id} placeholder as delete and put.
            var path = "/ne/sectionDeliveryDescriptors/{id}";
            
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

            // This is always true, because a null id has already thrown.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match lets the server skip resending an unchanged record. The caller should
            // then read the status through the WithHttpInfo form.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // The snapshot header can be combined with If-None-Match. Both are sent only when
            // non-null.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
           if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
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

            // The body is deserialized into a single model.
            return new ApiResponse<NeSectionDeliveryDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (NeSectionDeliveryDescriptor) Configuration.ApiClient.Deserialize(response, typeof(NeSectionDeliveryDescriptor)));
            
        }
        
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">A snapshot identifier returned from the meta/ endpoint. (optional)</param>
        /// <returns>Task of NeSectionDeliveryDescriptor</returns>
        public async Task<NeSectionDeliveryDescriptor> GetSectionDeliveryDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             // This unwraps Data after the awaited call.
             ApiResponse<NeSectionDeliveryDescriptor> localVarResponse = await GetSectionDeliveryDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">A snapshot identifier returned from the meta/ endpoint. (optional)</param>
        /// <returns>Task of ApiResponse (NeSectionDeliveryDescriptor)</returns>
        public async Task<ApiResponse<NeSectionDeliveryDescriptor>> GetSectionDeliveryDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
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

            // This is always true, because a null id has already thrown.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // This is sent only when given. The same rules apply as in the blocking form.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
           if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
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

            // The same single-model deserialization as the blocking form.
            return new ApiResponse<NeSectionDeliveryDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (NeSectionDeliveryDescriptor) Configuration.ApiClient.Deserialize(response, typeof(NeSectionDeliveryDescriptor)));
            
        }
        
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items to be skipped before returning the first item of the collection. (optional)</param>
        /// <param name="limit">The maximum number of items in the collection. (optional)</param>
        /// <param name="minChangeVersion">Indicates the lowerbound version of the change version filter. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the upperbound version of the change version filter. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available is to be returned. (optional)</param>
        /// <param name="snapshotIdentifier">A snapshot identifier returned from the meta/ endpoint. (optional)</param>
        /// <returns>List&lt;TrackedChangesNeSectionDeliveryDescriptorKeyChange&gt;</returns>
        public List<TrackedChangesNeSectionDeliveryDescriptorKeyChange> KeyChangesSectionDeliveryDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // This returns only the list of key changes.
             return KeyChangesSectionDeliveryDescriptorsWithHttpInfo (offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items to be skipped before returning the first item of the collection. (optional)</param>
        /// <param name="limit">The maximum number of items in the collection. (optional)</param>
        /// <param name="minChangeVersion">Indicates the lowerbound version of the change version filter. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the upperbound version of the change version filter. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available is to be returned. (optional)</param>
        /// <param name="snapshotIdentifier">A snapshot identifier returned from the meta/ endpoint. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesNeSectionDeliveryDescriptorKeyChange&gt;</returns>
        public ApiResponse< List<TrackedChangesNeSectionDeliveryDescriptorKeyChange> > KeyChangesSectionDeliveryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // A fixed sub-path, like /deletes.
            var path = "/ne/sectionDeliveryDescriptors/keyChanges";
            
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
            // The query parameters are the same set as /deletes, each sent only when non-null.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // A header, not a query value.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
           if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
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

            // Each item is read as a key-change record.
            return new ApiResponse<List<TrackedChangesNeSectionDeliveryDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesNeSectionDeliveryDescriptorKeyChange>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesNeSectionDeliveryDescriptorKeyChange>)));
            
        }
        
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items to be skipped before returning the first item of the collection. (optional)</param>
        /// <param name="limit">The maximum number of items in the collection. (optional)</param>
        /// <param name="minChangeVersion">Indicates the lowerbound version of the change version filter. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the upperbound version of the change version filter. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available is to be returned. (optional)</param>
        /// <param name="snapshotIdentifier">A snapshot identifier returned from the meta/ endpoint. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesNeSectionDeliveryDescriptorKeyChange&gt;</returns>
        public async Task<List<TrackedChangesNeSectionDeliveryDescriptorKeyChange>> KeyChangesSectionDeliveryDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
             // This unwraps Data after the awaited call.
             ApiResponse<List<TrackedChangesNeSectionDeliveryDescriptorKeyChange>> localVarResponse = await KeyChangesSectionDeliveryDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items to be skipped before returning the first item of the collection. (optional)</param>
        /// <param name="limit">The maximum number of items in the collection. (optional)</param>
        /// <param name="minChangeVersion">Indicates the lowerbound version of the change version filter. (optional)</param>
        /// <param name="maxChangeVersion">Indicates the upperbound version of the change version filter. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available is to be returned. (optional)</param>
        /// <param name="snapshotIdentifier">A snapshot identifier returned from the meta/ endpoint. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesNeSectionDeliveryDescriptorKeyChange&gt;)</returns>
        public async Task<ApiResponse<List<TrackedChangesNeSectionDeliveryDescriptorKeyChange>>> KeyChangesSectionDeliveryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ne/sectionDeliveryDescriptors/keyChanges";
            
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
            // Only non-null values are appended.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // A header, not a query value.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (OAuth2) required
           if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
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

            // The same list deserialization as the blocking form.
            return new ApiResponse<List<TrackedChangesNeSectionDeliveryDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesNeSectionDeliveryDescriptorKeyChange>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesNeSectionDeliveryDescriptorKeyChange>)));
            
        }
        
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void PostSectionDeliveryDescriptor (NeSectionDeliveryDescriptor sectionDeliveryDescriptor)
        {
             // The response is discarded. Failure shows only through ExceptionFactory.
             PostSectionDeliveryDescriptorWithHttpInfo (sectionDeliveryDescriptor);
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse< Object > PostSectionDeliveryDescriptorWithHttpInfo (NeSectionDeliveryDescriptor sectionDeliveryDescriptor)
        {
            // verify the required parameter 'sectionDeliveryDescriptor' is set
            if (sectionDeliveryDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'sectionDeliveryDescriptor' when calling SectionDeliveryDescriptorsApi->PostSectionDeliveryDescriptor");

            // POST goes to the collection path. No id is sent, so the target is chosen from the
            // body alone.
            var path = "/ne/sectionDeliveryDescriptors";
            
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

            // The model is serialized here into the body string. A null model has already been
            // rejected above, so Serialize always receives an object.
            postBody = this.Configuration.ApiClient.Serialize(sectionDeliveryDescriptor); // http body (model) parameter

            // authentication (OAuth2) required
           if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is kept for the caller, not checked here.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostSectionDeliveryDescriptor", response);
                if (exception != null) throw exception;
            }

            // The data is null because this call returns no model.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
        
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of void</returns>
        public async Task PostSectionDeliveryDescriptorAsync (NeSectionDeliveryDescriptor sectionDeliveryDescriptor)
        {
             // This awaits and drops the response.
             await PostSectionDeliveryDescriptorAsyncWithHttpInfo (sectionDeliveryDescriptor);

        }
        
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse</returns>
        public async Task<ApiResponse<Object>> PostSectionDeliveryDescriptorAsyncWithHttpInfo (NeSectionDeliveryDescriptor sectionDeliveryDescriptor)
        {
            // verify the required parameter 'sectionDeliveryDescriptor' is set
            if (sectionDeliveryDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'sectionDeliveryDescriptor' when calling SectionDeliveryDescriptorsApi->PostSectionDeliveryDescriptor");

            // The async form mirrors the blocking post.
            var path = "/ne/sectionDeliveryDescriptors";
            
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

            // This serializes the body before the request is built. The null model has already
            // been rejected.
            postBody = this.Configuration.ApiClient.Serialize(sectionDeliveryDescriptor); // http body (model) parameter

            // authentication (OAuth2) required
           if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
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

            // The data is null, as in the blocking form.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }
        
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">The entity tag (ETag) value contained within the If-Match header represents the version of an existing record, API resource, or document stored on the server. (optional)</param>
        public void PutSectionDeliveryDescriptor (string id, NeSectionDeliveryDescriptor sectionDeliveryDescriptor, string ifMatch = null)
        {
             // The response is discarded.
             PutSectionDeliveryDescriptorWithHttpInfo (id, sectionDeliveryDescriptor, ifMatch);
        }

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">The entity tag (ETag) value contained within the If-Match header represents the version of an existing record, API resource, or document stored on the server. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse< Object > PutSectionDeliveryDescriptorWithHttpInfo (string id, NeSectionDeliveryDescriptor sectionDeliveryDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SectionDeliveryDescriptorsApi->PutSectionDeliveryDescriptor");
            // verify the required parameter 'sectionDeliveryDescriptor' is set
            if (sectionDeliveryDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'sectionDeliveryDescriptor' when calling SectionDeliveryDescriptorsApi->PutSectionDeliveryDescriptor");

            // PUT addresses one record by {id}. The id in the path is taken from the id parameter,
            // not from the body.
            var path = "/ne/sectionDeliveryDescriptors/{id}";
            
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

            // This is always true, because a null id has already thrown.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only when given. Without it the update carries no version check.
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // Both required parameters are checked before any header or body work, so a null never
            // reaches Serialize.
            postBody = this.Configuration.ApiClient.Serialize(sectionDeliveryDescriptor); // http body (model) parameter

            // authentication (OAuth2) required
           if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is kept for the caller.
            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutSectionDeliveryDescriptor", response);
                if (exception != null) throw exception;
            }

            // The data is null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
        
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">The entity tag (ETag) value contained within the If-Match header represents the version of an existing record, API resource, or document stored on the server. (optional)</param>
        /// <returns>Task of void</returns>
        public async Task PutSectionDeliveryDescriptorAsync (string id, NeSectionDeliveryDescriptor sectionDeliveryDescriptor, string ifMatch = null)
        {
             // This awaits and drops the response.
             await PutSectionDeliveryDescriptorAsyncWithHttpInfo (id, sectionDeliveryDescriptor, ifMatch);

        }
        
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">The entity tag (ETag) value contained within the If-Match header represents the version of an existing record, API resource, or document stored on the server. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async Task<ApiResponse<Object>> PutSectionDeliveryDescriptorAsyncWithHttpInfo (string id, NeSectionDeliveryDescriptor sectionDeliveryDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling SectionDeliveryDescriptorsApi->PutSectionDeliveryDescriptor");
            // verify the required parameter 'sectionDeliveryDescriptor' is set
            if (sectionDeliveryDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'sectionDeliveryDescriptor' when calling SectionDeliveryDescriptorsApi->PutSectionDeliveryDescriptor");

            // Same path as the blocking put.
            var path = "/ne/sectionDeliveryDescriptors/{id}";
            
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

            // This is always true, because a null id has already thrown.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // This is sent only when given.
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The body is serialized once per call.
            postBody = this.Configuration.ApiClient.Serialize(sectionDeliveryDescriptor); // http body (model) parameter

            // authentication (OAuth2) required
           if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutSectionDeliveryDescriptor", response);
                if (exception != null) throw exception;
            }

            // The data is null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
            
        }
        
    }
}
