using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Descriptors;

namespace MelbeLix.Sdk.Api.Descriptors
{
    public partial class CurriculumUsedDescriptorsApi : ICurriculumUsedDescriptorsApi, IApiAccessor
    {
        public MelbeLix.Sdk.Client.Configuration Configuration { get; set; }
        /// <summary>
        /// Starts as a factory that never produces an exception, but both constructors replace it
        /// with the configuration's default, so this value only matters if a caller later sets the
        /// property back to this shape.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        public CurriculumUsedDescriptorsApi(String basePath)
        {
            // This constructor builds a fresh Configuration from only the base path, so nothing is
            // shared with Configuration.Default.
            this.Configuration = new Configuration { BasePath = basePath };
            ExceptionFactory = Client.Configuration.DefaultExceptionFactory;
        }

        public CurriculumUsedDescriptorsApi(Client.Configuration configuration = null)
        {
            // A null argument falls back to the shared Configuration.Default, so changes to that
            // instance's token or headers affect every API object built this way.
            if (configuration == null)
                this.Configuration = Client.Configuration.Default;
            else
                this.Configuration = configuration;

            ExceptionFactory = Client.Configuration.DefaultExceptionFactory;
        }

        public String GetBasePath()
        {
            // Reads the base URL from the RestSharp client rather than from
            // Configuration.BasePath, so it reflects what requests actually use.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        public ExceptionFactory ExceptionFactory
        {
            get
            {
                // The getter rejects a multicast delegate because each call site invokes the
                // factory once and uses the single returned exception; with several handlers
                // chained, only the last one's result would be seen. A null factory is returned as
                // is, and callers then skip error mapping entirely.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }

        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // Wraps the live dictionary rather than copying it, so later changes to
            // Configuration.DefaultHeader show through this view.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        public ApiResponse<Object> DeleteCurriculumUsedDescriptorByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CurriculumUsedDescriptorsApi->DeleteCurriculumUsedDescriptorById");

            var path_ = "/ralvobex/curriculumUsedDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Headers start as a copy of the configuration's defaults so the per-call Accept,
            // If-Match and Authorization entries never change the shared dictionary.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            var httpContentTypes = new string[] {
                    "application/json"
            };
            var httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            var httpHeaderAccepts = new string[] {
                    "application/json"
                };
            var httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            // Add, not the indexer, is used here, so a default header already named Accept makes
            // this throw an ArgumentException before any request is sent.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // path parameter
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match is sent only when given; without it the delete is unconditional. Add throws
            // if the default headers already hold If-Match.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status code is read before the factory runs so it can be returned even when the
            // factory chooses not to throw; a non-success status reaches the caller only through
            // ApiResponse when no exception is produced.
            int statusCode = (int) response.StatusCode;

            // Error mapping is entirely delegated: if ExceptionFactory is null or returns null for
            // this response, the call returns normally whatever the status, so callers relying on
            // exceptions need a factory set.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteCurriculumUsedDescriptorById", response);

                if (exception != null)
                {
                    throw exception;
                }
            }

            // Delete returns no body, so Data is always null; only the status and headers carry
            // information. Header names are used as dictionary keys, so a response repeating a
            // header name makes ToDictionary throw.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        public async System.Threading.Tasks.Task DeleteCurriculumUsedDescriptorByIdAsync (string id, string ifMatch = null)
        {
            // Discards the ApiResponse; failures still surface because the awaited call throws
            // through ExceptionFactory.
            await DeleteCurriculumUsedDescriptorByIdAsyncWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Mirrors the synchronous delete step for step; keep the two in step when changing either.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteCurriculumUsedDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CurriculumUsedDescriptorsApi->DeleteCurriculumUsedDescriptorById");

            var path_ = "/ralvobex/curriculumUsedDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            var httpContentTypes = new string[] {
                    "application/json"
            };
            var httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            var httpHeaderAccepts = new string[] {
                    "application/json"
                };
            var httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // path parameter
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteCurriculumUsedDescriptorById", response);

                if (exception != null)
                {
                    throw exception;
                }
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        public List<TrackedChangesRalvoBexCurriculumUsedDescriptorDelete> DeletesCurriculumUsedDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            // Returns only Data, dropping the status code and headers such as Total-Count; use the
            // WithHttpInfo form to read them.
            ApiResponse< List<TrackedChangesRalvoBexCurriculumUsedDescriptorDelete> > localVarResponse = DeletesCurriculumUsedDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
                return localVarResponse.Data;
        }
        public ApiResponse< List<TrackedChangesRalvoBexCurriculumUsedDescriptorDelete> > DeletesCurriculumUsedDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            var path_ = "/ralvobex/curriculumUsedDescriptors/deletes";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            var httpContentTypes = new string[] {
                    "application/json"
            };
            var httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            var httpHeaderAccepts = new string[] {
                    "application/json"
                };
            var httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // query params
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Use-Snapshot travels as a header, not a query parameter like the other options.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesCurriculumUsedDescriptors", response);

                if (exception != null)
                {
                    throw exception;
                }
            }

            // Deserialize turns the body into a list of deleted entries; the cast assumes it
            // returns that exact type or null.
            return new ApiResponse<List<TrackedChangesRalvoBexCurriculumUsedDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexCurriculumUsedDescriptorDelete>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexCurriculumUsedDescriptorDelete>)));
        }

        /// <summary>
        /// Retrieves deleted resources based on change version stepping. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items (between 0 and 500) that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound of change versions to be returned in the results. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound of change versions to be returned in the results. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39;header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates if an existing snapshot should be used to service the request. Setting the parameter to true is formally call snapshot on snapshot. This is currently not implemented; however, using this query and sending true will result in a 400 \&quot;useSnapshot Parameter is Currently not Implemented\&quot; error response. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexCurriculumUsedDescriptorDelete&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCurriculumUsedDescriptorDelete>> DeletesCurriculumUsedDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            ApiResponse< List<TrackedChangesRalvoBexCurriculumUsedDescriptorDelete> > localVarResponse = await DeletesCurriculumUsedDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves deleted resources based on change version stepping. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items (between 0 and 500) that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound of change versions to be returned in the results. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound of change versions to be returned in the results. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39;header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates if an existing snapshot should be used to service the request. Setting the parameter to true is formally call snapshot on snapshot. This is currently not implemented; however, using this query and sending true will result in a 400 \&quot;useSnapshot Parameter is Currently not Implemented\&quot; error response. (optional)</param>
        /// <returns>ApiResponse of List<TrackedChangesRalvoBexCurriculumUsedDescriptorDelete></returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCurriculumUsedDescriptorDelete>>> DeletesCurriculumUsedDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            var path_ = "/ralvobex/curriculumUsedDescriptors/deletes";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            var httpContentTypes = new string[] {
                    "application/json"
            };
            var httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            var httpHeaderAccepts = new string[] {
                    "application/json"
                };
            var httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // query params
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesCurriculumUsedDescriptors", response);

                if (exception != null)
                {
                    throw exception;
                }
            }

            return new ApiResponse<List<TrackedChangesRalvoBexCurriculumUsedDescriptorDelete>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexCurriculumUsedDescriptorDelete>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexCurriculumUsedDescriptorDelete>)));
        }

        public List<RalvoBexCurriculumUsedDescriptor> GetCurriculumUsedDescriptors (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = default(DateTime?), DateTime? effectiveEndDate = default(DateTime?), string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
            ApiResponse< List<RalvoBexCurriculumUsedDescriptor> > localVarResponse = GetCurriculumUsedDescriptorsWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
                return localVarResponse.Data;
        }
        /// <summary>
        /// Every filter here is optional and independent; passing both offset/limit and
        /// pageToken/pageSize sends both pairs and leaves the choice to the server.
        /// </summary>
        public ApiResponse< List<RalvoBexCurriculumUsedDescriptor> > GetCurriculumUsedDescriptorsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = default(DateTime?), DateTime? effectiveEndDate = default(DateTime?), string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
            var path_ = "/ralvobex/curriculumUsedDescriptors";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            var httpContentTypes = new string[] {
                    "application/json"
            };
            var httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            var httpHeaderAccepts = new string[] {
                    "application/json"
                };
            var httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // query params
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (pageToken != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
            if (pageSize != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (codeValue != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter
            if (description != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter
            // Dates are formatted by ParameterToKeyValuePairs, so the wire format depends on the
            // client's date format setting.
            if (effectiveBeginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter
            if (effectiveEndDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter
            if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            // The C# parameter is _namespace because namespace is a keyword; the query name stays
            // namespace.
            if (_namespace != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (shortDescription != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetCurriculumUsedDescriptors", response);

                if (exception != null)
                {
                    throw exception;
                }
            }

            return new ApiResponse<List<RalvoBexCurriculumUsedDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexCurriculumUsedDescriptor>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexCurriculumUsedDescriptor>)));
        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern). 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items (between 0 and 500) that should be returned in the results. (optional)</param>
        /// <param name="pageToken">Encoded value used to retrieve the next page from a previous api query (optional)</param>
        /// <param name="pageSize">Indicates how many items should be returned in a page. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound of change versions to be returned in the results. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound of change versions to be returned in the results. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39;header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="codeValue">The authoritative name assigned to the descriptor value. (optional)</param>
        /// <param name="description">The description assigned to the descriptor value. (optional)</param>
        /// <param name="effectiveBeginDate">A date representing the date that the descriptor value is first made available for use. (optional)</param>
        /// <param name="effectiveEndDate">A date representing the last date that the descriptor value is available for use. (optional)</param>
        /// <param name="id">Resource identifier used to retrieve a specific item by Id. (optional)</param>
        /// <param name="_namespace">Namespace filter. (optional)</param>
        /// <param name="shortDescription">A short name (or code) that can be used when referencing the descriptor value in data. (optional)</param>
        /// <param name="useSnapshot">Indicates if an existing snapshot should be used to service the request. Setting the parameter to true is formally call snapshot on snapshot. This is currently not implemented; however, using this query and sending true will result in a 400 \&quot;useSnapshot Parameter is Currently not Implemented\&quot; error response. (optional)</param>
        /// <returns>List&lt;RalvoBexCurriculumUsedDescriptor&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexCurriculumUsedDescriptor>> GetCurriculumUsedDescriptorsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = default(DateTime?), DateTime? effectiveEndDate = default(DateTime?), string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
            ApiResponse< List<RalvoBexCurriculumUsedDescriptor> > localVarResponse = await GetCurriculumUsedDescriptorsAsyncWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern). 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items (between 0 and 500) that should be returned in the results. (optional)</param>
        /// <param name="pageToken">Encoded value used to retrieve the next page from a previous api query (optional)</param>
        /// <param name="pageSize">Indicates how many items should be returned in a page. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound of change versions to be returned in the results. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound of change versions to be returned in the results. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39;header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="codeValue">The authoritative name assigned to the descriptor value. (optional)</param>
        /// <param name="description">The description assigned to the descriptor value. (optional)</param>
        /// <param name="effectiveBeginDate">A date representing the date that the descriptor value is first made available for use. (optional)</param>
        /// <param name="effectiveEndDate">A date representing the last date that the descriptor value is available for use. (optional)</param>
        /// <param name="id">Resource identifier used to retrieve a specific item by Id. (optional)</param>
        /// <param name="_namespace">Namespace filter. (optional)</param>
        /// <param name="shortDescription">A short name (or code) that can be used when referencing the descriptor value in data. (optional)</param>
        /// <param name="useSnapshot">Indicates if an existing snapshot should be used to service the request. Setting the parameter to true is formally call snapshot on snapshot. This is currently not implemented; however, using this query and sending true will result in a 400 \&quot;useSnapshot Parameter is Currently not Implemented\&quot; error response. (optional)</param>
        /// <returns>ApiResponse of List<RalvoBexCurriculumUsedDescriptor></returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexCurriculumUsedDescriptor>>> GetCurriculumUsedDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = default(DateTime?), DateTime? effectiveEndDate = default(DateTime?), string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
            var path_ = "/ralvobex/curriculumUsedDescriptors";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            var httpContentTypes = new string[] {
                    "application/json"
            };
            var httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            var httpHeaderAccepts = new string[] {
                    "application/json"
                };
            var httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // query params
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
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetCurriculumUsedDescriptors", response);

                if (exception != null)
                {
                    throw exception;
                }
            }

            return new ApiResponse<List<RalvoBexCurriculumUsedDescriptor>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexCurriculumUsedDescriptor>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexCurriculumUsedDescriptor>)));
        }

        /// <summary>
        /// Returns only the entry; a not-modified reply to If-None-Match gives no body, so the
        /// result may be null unless the factory throws.
        /// </summary>
        public RalvoBexCurriculumUsedDescriptor GetCurriculumUsedDescriptorsById (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            ApiResponse< RalvoBexCurriculumUsedDescriptor > localVarResponse = GetCurriculumUsedDescriptorsByIdWithHttpInfo(id, ifNoneMatch, useSnapshot);
                return localVarResponse.Data;
        }

        public ApiResponse< RalvoBexCurriculumUsedDescriptor > GetCurriculumUsedDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CurriculumUsedDescriptorsApi->GetCurriculumUsedDescriptorsById");

            var path_ = "/ralvobex/curriculumUsedDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            var httpContentTypes = new string[] {
                    "application/json"
            };
            var httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            var httpHeaderAccepts = new string[] {
                    "application/json"
                };
            var httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // path parameter
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match is sent only when given, letting the server skip the body when the
            // stored version is unchanged.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetCurriculumUsedDescriptorsById", response);

                if (exception != null)
                {
                    throw exception;
                }
            }

            return new ApiResponse<RalvoBexCurriculumUsedDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexCurriculumUsedDescriptor) Configuration.ApiClient.Deserialize(response, typeof(RalvoBexCurriculumUsedDescriptor)));
        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Resource identifier used to retrieve a specific item by Id.</param>
        /// <param name="ifNoneMatch">Used to conditionally return data if etag does not match.&lt;br&gt;The / network condition \&quot;If-None-Match\&quot; optionally is used with the &#39;getById&#39; operation. (optional)</param>
        /// <param name="useSnapshot">Indicates if an existing snapshot should be used to service the request. Setting the parameter to true is formally call snapshot on snapshot. This is currently not implemented; however, using this query and sending true will result in a 400 \&quot;useSnapshot Parameter is Currently not Implemented\&quot; error response. (optional)</param>
        /// <returns>RalvoBexCurriculumUsedDescriptor</returns>
        public async System.Threading.Tasks.Task<RalvoBexCurriculumUsedDescriptor> GetCurriculumUsedDescriptorsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            ApiResponse< RalvoBexCurriculumUsedDescriptor > localVarResponse = await GetCurriculumUsedDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, useSnapshot);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Resource identifier used to retrieve a specific item by Id.</param>
        /// <param name="ifNoneMatch">Used to conditionally return data if etag does not match.&lt;br&gt;The / network condition \&quot;If-None-Match\&quot; optionally is used with the &#39;getById&#39; operation. (optional)</param>
        /// <param name="useSnapshot">Indicates if an existing snapshot should be used to service the request. Setting the parameter to true is formally call snapshot on snapshot. This is currently not implemented; however, using this query and sending true will result in a 400 \&quot;useSnapshot Parameter is Currently not Implemented\&quot; error response. (optional)</param>
        /// <returns>ApiResponse of RalvoBexCurriculumUsedDescriptor</returns>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexCurriculumUsedDescriptor>> GetCurriculumUsedDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CurriculumUsedDescriptorsApi->GetCurriculumUsedDescriptorsById");

            var path_ = "/ralvobex/curriculumUsedDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            var httpContentTypes = new string[] {
                    "application/json"
            };
            var httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            var httpHeaderAccepts = new string[] {
                    "application/json"
                };
            var httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // path parameter
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetCurriculumUsedDescriptorsById", response);

                if (exception != null)
                {
                    throw exception;
                }
            }

            return new ApiResponse<RalvoBexCurriculumUsedDescriptor>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexCurriculumUsedDescriptor) Configuration.ApiClient.Deserialize(response, typeof(RalvoBexCurriculumUsedDescriptor)));
        }

        /// <summary>
        /// Partitions accept the same filters as the list call minus paging, so the partitions
        /// match what a filtered listing would return.
        /// </summary>
        public InlineResponse200 GetCurriculumUsedDescriptorsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = default(DateTime?), DateTime? effectiveEndDate = default(DateTime?), string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
            ApiResponse< InlineResponse200 > localVarResponse = GetCurriculumUsedDescriptorsPartitionsWithHttpInfo(number, minChangeVersion, maxChangeVersion, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
                return localVarResponse.Data;
        }

        public ApiResponse< InlineResponse200 > GetCurriculumUsedDescriptorsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = default(DateTime?), DateTime? effectiveEndDate = default(DateTime?), string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
            var path_ = "/ralvobex/curriculumUsedDescriptors/partitions";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            var httpContentTypes = new string[] {
                    "application/json"
            };
            var httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            var httpHeaderAccepts = new string[] {
                    "application/json"
                };
            var httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // query params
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
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetCurriculumUsedDescriptorsPartitions", response);

                if (exception != null)
                {
                    throw exception;
                }
            }

            return new ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
        }

        /// <summary>
        /// Retrieves the partition definitions for snapshot-based resource paging. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Sets the maximum number of partitions that should be defined.  If the value is 0, the server may decide the number of partitions returned. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound of change versions to be returned in the results. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound of change versions to be returned in the results. (optional)</param>
        /// <param name="codeValue">The authoritative name assigned to the descriptor value. (optional)</param>
        /// <param name="description">The description assigned to the descriptor value. (optional)</param>
        /// <param name="effectiveBeginDate">A date representing the date that the descriptor value is first made available for use. (optional)</param>
        /// <param name="effectiveEndDate">A date representing the last date that the descriptor value is available for use. (optional)</param>
        /// <param name="id">Resource identifier used to retrieve a specific item by Id. (optional)</param>
        /// <param name="_namespace">Namespace filter. (optional)</param>
        /// <param name="shortDescription">A short name (or code) that can be used when referencing the descriptor value in data. (optional)</param>
        /// <param name="useSnapshot">Indicates if an existing snapshot should be used to service the request. Setting the parameter to true is formally call snapshot on snapshot. This is currently not implemented; however, using this query and sending true will result in a 400 \&quot;useSnapshot Parameter is Currently not Implemented\&quot; error response. (optional)</param>
        /// <returns>InlineResponse200</returns>
        public async System.Threading.Tasks.Task<InlineResponse200> GetCurriculumUsedDescriptorsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = default(DateTime?), DateTime? effectiveEndDate = default(DateTime?), string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
            ApiResponse< InlineResponse200 > localVarResponse = await GetCurriculumUsedDescriptorsPartitionsAsyncWithHttpInfo(number, minChangeVersion, maxChangeVersion, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves the partition definitions for snapshot-based resource paging. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Sets the maximum number of partitions that should be defined.  If the value is 0, the server may decide the number of partitions returned. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound of change versions to be returned in the results. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound of change versions to be returned in the results. (optional)</param>
        /// <param name="codeValue">The authoritative name assigned to the descriptor value. (optional)</param>
        /// <param name="description">The description assigned to the descriptor value. (optional)</param>
        /// <param name="effectiveBeginDate">A date representing the date that the descriptor value is first made available for use. (optional)</param>
        /// <param name="effectiveEndDate">A date representing the last date that the descriptor value is available for use. (optional)</param>
        /// <param name="id">Resource identifier used to retrieve a specific item by Id. (optional)</param>
        /// <param name="_namespace">Namespace filter. (optional)</param>
        /// <param name="shortDescription">A short name (or code) that can be used when referencing the descriptor value in data. (optional)</param>
        /// <param name="useSnapshot">Indicates if an existing snapshot should be used to service the request. Setting the parameter to true is formally call snapshot on snapshot. This is currently not implemented; however, using this query and sending true will result in a 400 \&quot;useSnapshot Parameter is Currently not Implemented\&quot; error response. (optional)</param>
        /// <returns>ApiResponse of InlineResponse200</returns>
        public async System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetCurriculumUsedDescriptorsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = default(DateTime?), DateTime? effectiveEndDate = default(DateTime?), string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
            var path_ = "/ralvobex/curriculumUsedDescriptors/partitions";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            var httpContentTypes = new string[] {
                    "application/json"
            };
            var httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            var httpHeaderAccepts = new string[] {
                    "application/json"
                };
            var httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // query params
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
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetCurriculumUsedDescriptorsPartitions", response);

                if (exception != null)
                {
                    throw exception;
                }
            }

            return new ApiResponse<InlineResponse200>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (InlineResponse200) Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
        }

        /// <summary>
        /// Same paging and change-version window as the deletes call, on the keyChanges path.
        /// </summary>
        public List<TrackedChangesRalvoBexCurriculumUsedDescriptorKeyChange> KeyChangesCurriculumUsedDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            ApiResponse< List<TrackedChangesRalvoBexCurriculumUsedDescriptorKeyChange> > localVarResponse = KeyChangesCurriculumUsedDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
                return localVarResponse.Data;
        }

        public ApiResponse< List<TrackedChangesRalvoBexCurriculumUsedDescriptorKeyChange> > KeyChangesCurriculumUsedDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            var path_ = "/ralvobex/curriculumUsedDescriptors/keyChanges";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            var httpContentTypes = new string[] {
                    "application/json"
            };
            var httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            var httpHeaderAccepts = new string[] {
                    "application/json"
                };
            var httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // query params
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesCurriculumUsedDescriptors", response);

                if (exception != null)
                {
                    throw exception;
                }
            }

            return new ApiResponse<List<TrackedChangesRalvoBexCurriculumUsedDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexCurriculumUsedDescriptorKeyChange>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexCurriculumUsedDescriptorKeyChange>)));
        }

        /// <summary>
        /// Retrieves deleted resources based on change version stepping which can occur due to model key changes. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items (between 0 and 500) that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound of change versions to be returned in the results. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound of change versions to be returned in the results. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39;header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates if an existing snapshot should be used to service the request. Setting the parameter to true is formally call snapshot on snapshot. This is currently not implemented; however, using this query and sending true will result in a 400 \&quot;useSnapshot Parameter is Currently not Implemented\&quot; error response. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexCurriculumUsedDescriptorKeyChange&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCurriculumUsedDescriptorKeyChange>> KeyChangesCurriculumUsedDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            ApiResponse< List<TrackedChangesRalvoBexCurriculumUsedDescriptorKeyChange> > localVarResponse = await KeyChangesCurriculumUsedDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves deleted resources based on change version stepping which can occur due to model key changes. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items (between 0 and 500) that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound of change versions to be returned in the results. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound of change versions to be returned in the results. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39;header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates if an existing snapshot should be used to service the request. Setting the parameter to true is formally call snapshot on snapshot. This is currently not implemented; however, using this query and sending true will result in a 400 \&quot;useSnapshot Parameter is Currently not Implemented\&quot; error response. (optional)</param>
        /// <returns>ApiResponse of List<TrackedChangesRalvoBexCurriculumUsedDescriptorKeyChange></returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCurriculumUsedDescriptorKeyChange>>> KeyChangesCurriculumUsedDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
            var path_ = "/ralvobex/curriculumUsedDescriptors/keyChanges";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            var httpContentTypes = new string[] {
                    "application/json"
            };
            var httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            var httpHeaderAccepts = new string[] {
                    "application/json"
                };
            var httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // query params
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesCurriculumUsedDescriptors", response);

                if (exception != null)
                {
                    throw exception;
                }
            }

            return new ApiResponse<List<TrackedChangesRalvoBexCurriculumUsedDescriptorKeyChange>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<TrackedChangesRalvoBexCurriculumUsedDescriptorKeyChange>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexCurriculumUsedDescriptorKeyChange>)));
        }

        /// <summary>
        /// There is no plain synchronous Post wrapper here; this form returns the status and
        /// headers with Data always null.
        /// </summary>
        public ApiResponse<Object> PostCurriculumUsedDescriptorWithHttpInfo (RalvoBexCurriculumUsedDescriptor curriculumUsedDescriptor)
        {
            // verify the required parameter 'curriculumUsedDescriptor' is set
            if (curriculumUsedDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'curriculumUsedDescriptor' when calling CurriculumUsedDescriptorsApi->PostCurriculumUsedDescriptor");

            var path_ = "/ralvobex/curriculumUsedDescriptors";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            var httpContentTypes = new string[] {
                    "application/json"
            };
            var httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            var httpHeaderAccepts = new string[] {
                    "application/json"
                };
            var httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // body params
            if (curriculumUsedDescriptor != null && curriculumUsedDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(curriculumUsedDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = curriculumUsedDescriptor; // byte array
            }

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostCurriculumUsedDescriptor", response);

                if (exception != null)
                {
                    throw exception;
                }
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Discards the ApiResponse; errors still come through the factory.
        /// </summary>
        public async System.Threading.Tasks.Task PostCurriculumUsedDescriptorAsync (RalvoBexCurriculumUsedDescriptor curriculumUsedDescriptor)
        {
            await PostCurriculumUsedDescriptorAsyncWithHttpInfo(curriculumUsedDescriptor);
        }

        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostCurriculumUsedDescriptorAsyncWithHttpInfo (RalvoBexCurriculumUsedDescriptor curriculumUsedDescriptor)
        {
            // verify the required parameter 'curriculumUsedDescriptor' is set
            if (curriculumUsedDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'curriculumUsedDescriptor' when calling CurriculumUsedDescriptorsApi->PostCurriculumUsedDescriptor");

            var path_ = "/ralvobex/curriculumUsedDescriptors";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            var httpContentTypes = new string[] {
                    "application/json"
            };
            var httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            var httpHeaderAccepts = new string[] {
                    "application/json"
                };
            var httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // body params
            if (curriculumUsedDescriptor != null && curriculumUsedDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(curriculumUsedDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = curriculumUsedDescriptor; // byte array
            }

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostCurriculumUsedDescriptor", response);

                if (exception != null)
                {
                    throw exception;
                }
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Both id and body are required; id fills the path while the body goes as JSON, and the
        /// server decides how they must agree.
        /// </summary>
        public ApiResponse<Object> PutCurriculumUsedDescriptorWithHttpInfo (string id, RalvoBexCurriculumUsedDescriptor curriculumUsedDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CurriculumUsedDescriptorsApi->PutCurriculumUsedDescriptor");
            // verify the required parameter 'curriculumUsedDescriptor' is set
            if (curriculumUsedDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'curriculumUsedDescriptor' when calling CurriculumUsedDescriptorsApi->PutCurriculumUsedDescriptor");

            var path_ = "/ralvobex/curriculumUsedDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            var httpContentTypes = new string[] {
                    "application/json"
            };
            var httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            var httpHeaderAccepts = new string[] {
                    "application/json"
                };
            var httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // path parameter
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // body params
            if (curriculumUsedDescriptor != null && curriculumUsedDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(curriculumUsedDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = curriculumUsedDescriptor; // byte array
            }

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path_,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutCurriculumUsedDescriptor", response);

                if (exception != null)
                {
                    throw exception;
                }
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Awaits the full call so exceptions from the factory propagate to the caller.
        /// </summary>
        public async System.Threading.Tasks.Task PutCurriculumUsedDescriptorAsync (string id, RalvoBexCurriculumUsedDescriptor curriculumUsedDescriptor, string ifMatch = null)
        {
            await PutCurriculumUsedDescriptorAsyncWithHttpInfo(id, curriculumUsedDescriptor, ifMatch);
        }

        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutCurriculumUsedDescriptorAsyncWithHttpInfo (string id, RalvoBexCurriculumUsedDescriptor curriculumUsedDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CurriculumUsedDescriptorsApi->PutCurriculumUsedDescriptor");
            // verify the required parameter 'curriculumUsedDescriptor' is set
            if (curriculumUsedDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'curriculumUsedDescriptor' when calling CurriculumUsedDescriptorsApi->PutCurriculumUsedDescriptor");

            var path_ = "/ralvobex/curriculumUsedDescriptors/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            var httpContentTypes = new string[] {
                    "application/json"
            };
            var httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            var httpHeaderAccepts = new string[] {
                    "application/json"
                };
            var httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // path parameter
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // body params
            if (curriculumUsedDescriptor != null && curriculumUsedDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(curriculumUsedDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = curriculumUsedDescriptor; // byte array
            }

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int) response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutCurriculumUsedDescriptor", response);

                if (exception != null)
                {
                    throw exception;
                }
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

    }
}
