using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using RestSharp;

using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;

namespace RalvoBex.MN.Sdk.Apis.Resources
{
    public class CommunityProvidersApi : ICommunityProvidersApi, RalvoBex.MN.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// Placeholder factory that returns null, so no response turns into an exception. Both
        /// constructors replace it with Configuration.DefaultExceptionFactory, so it only stays in
        /// effect until construction finishes.
        /// </summary>
        private RalvoBex.MN.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Builds a private Configuration, so headers and the token set here are not shared with
        /// Configuration.Default.
        /// </summary>
        public CommunityProvidersApi(string basePath)
        {
            this.Configuration = new RalvoBex.MN.Sdk.Client.Configuration { BasePath = basePath };

            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Passing null shares the process-wide Configuration.Default instance, so changes made
        /// through this object's Configuration reach every other API object that uses the default.
        /// </summary>
        public CommunityProvidersApi(RalvoBex.MN.Sdk.Client.Configuration configuration = null)
        {
            if (configuration == null) // use the default one in Configuration
                this.Configuration = RalvoBex.MN.Sdk.Client.Configuration.Default;
            else
                this.Configuration = configuration;

            ExceptionFactory = RalvoBex.MN.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        public String GetBasePath()
        {
            // Reads the URL from the RestClient that ApiClient owns, so the result can differ from
            // Configuration.BasePath if the two are set apart.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        [Obsolete("SetBasePath is deprecated, please do 'Configuration.ApiClient = new ApiClient(\"http://new-path\")' instead.")]
        public void SetBasePath(String basePath)
        {
        }

        public RalvoBex.MN.Sdk.Client.Configuration Configuration { get; set; }

        public RalvoBex.MN.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // A multicast delegate would run every handler but hand back only the last
                // exception, hiding the others. The getter refuses it, and since every call reads
                // this property, a multicast value assigned through the setter fails at the next
                // request rather than at assignment.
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
            // Returns a read-only wrapper over the live dictionary, not a copy. Later
            // AddDefaultHeader calls show through it, but callers cannot change it through the
            // wrapper.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        [Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            // Changes the Configuration this object holds. When that is Configuration.Default,
            // every instance sharing it sends the header too.
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">The entity tag for a 'specific version of a resource' (optional)</param>
        public void DeleteCommunityProviderById(string id, string ifMatch = null)
        {
            // Discards the status and headers. Errors reach the caller only through the exception
            // factory.
            DeleteCommunityProviderByIdWithHttpInfo(id, ifMatch);
        }

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">The entity tag for a 'specific version of a resource' (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> DeleteCommunityProviderByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CommunityProvidersApi->DeleteCommunityProviderById");

            var path = "/ralvobex/communityProviders/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copying the default headers means the per-call Accept, If-Match and Authorization
            // entries never change the shared Configuration.DefaultHeader. Add throws on a
            // duplicate key, so a default header named Accept or If-Match would make this call
            // fail. The Authorization entry is set through the indexer and overrides any default.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            string[] httpContentTypes = new string[] {
                "application/json"
            };
            // Chosen even though a DELETE sends no body, so every operation passes a content type
            // to CallApi the same way.
            string httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // If no Accept value is chosen, the header is left out and the server picks the
            // format.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The id is placed into the {id} template by the ApiClient. The guard above has
            // already ruled out null, so this branch always runs.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-Match makes the delete conditional on the given entity tag. When it is left null,
            // the header is omitted and the delete does not depend on the version.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (bearer) required
            // bearer authentication required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Assigned with the indexer rather than Add, so a default Authorization header is
                // replaced instead of causing a duplicate-key failure. When AccessToken is null or
                // empty, no token is added and any default Authorization header goes out
                // unchanged.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The enum cast keeps numeric codes the HttpStatusCode enum does not name, such as
            // unusual 4xx values.
            int statusCode = (int)response.StatusCode;

            // A null factory skips error mapping completely, and the response is returned as if it
            // had succeeded. A factory that returns null for a response does the same for that
            // response.
            if (ExceptionFactory != null)
            {
                // The operation name lets one shared factory tell the calls apart. Keep this
                // string in step with the public method name, because the factory may match on it.
                Exception exception = ExceptionFactory("DeleteCommunityProviderById", response);
                if (exception != null) throw exception;
            }

            // ToDictionary throws if two response headers share a name, so repeated headers make
            // this call fail after the request has already been made. The data is always null
            // because a delete returns no body.
            return new ApiResponse<Object>(statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">The entity tag for a 'specific version of a resource' (optional)</param>
        /// <returns>Task</returns>
        public async System.Threading.Tasks.Task DeleteCommunityProviderByIdAsync(string id, string ifMatch = null)
        {
            // Awaits only to surface exceptions. The ApiResponse is dropped.
            await DeleteCommunityProviderByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">The entity tag for a 'specific version of a resource' (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteCommunityProviderByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CommunityProvidersApi->DeleteCommunityProviderById");

            var path = "/ralvobex/communityProviders/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            string[] httpContentTypes = new string[] {
                "application/json"
            };
            string httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Same conditional-delete rule as the synchronous path: no If-Match header means no
            // version check.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication (bearer) required
            // bearer authentication required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Overrides any default Authorization header only when a token is set, matching
                // the synchronous path.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // Read after the await, so it reflects the completed response.
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Uses the same operation name as the synchronous delete, so one factory rule
                // covers both.
                Exception exception = ExceptionFactory("DeleteCommunityProviderById", response);
                if (exception != null) throw exception;
            }

            // Same duplicate-header rule as the synchronous delete. The data is always null.
            return new ApiResponse<Object>(statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="totalCount">Indicates whether to return the total count of results. (default to false)</param>
        /// <param name="snapshotIdentifier">Retrieves a point-in-time snapshot identified by the snapshot identifier (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexCommunityProviderDelete&gt;</returns>
        public List<TrackedChangesRalvoBexCommunityProviderDelete> DeletesCommunityProviders(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // Returns only the deserialized list. Status and headers are dropped.
            return DeletesCommunityProvidersWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="totalCount">Indicates whether to return the total count of results. (default to false)</param>
        /// <param name="snapshotIdentifier">Retrieves a point-in-time snapshot identified by the snapshot identifier (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexCommunityProviderDelete&gt;</returns>
        public ApiResponse<List<TrackedChangesRalvoBexCommunityProviderDelete>> DeletesCommunityProvidersWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // Lists deleted records through the change-tracking endpoint rather than the resource
            // collection.
            var path = "/ralvobex/communityProviders/deletes";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            string[] httpContentTypes = new string[] {
                "application/json"
            };
            string httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Each optional filter is sent only when it has a value. A null leaves the parameter
            // out entirely, so the server's own default applies instead of an explicit value.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // Paging works with offset: for example, offset 50 with limit 25 asks for the third
            // page of 25. The limits on these values are set by the server.
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // minChangeVersion and maxChangeVersion bound the change window. Leaving either null
            // leaves that side open.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount is sent as a query flag. Any count the server returns comes back in the
            // response headers, which are kept in ApiResponse.Headers.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // The snapshot goes out as a header, not a query parameter, so all pages read with the
            // same identifier see the same point in time.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (bearer) required
            // bearer authentication required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name passed to the factory is used for both the synchronous and
                // asynchronous variants.
                Exception exception = ExceptionFactory("DeletesCommunityProviders", response);
                if (exception != null) throw exception;
            }

            // Deserialization happens only after the factory has had its chance to throw, so error
            // bodies are not parsed as the list type.
            return new ApiResponse<List<TrackedChangesRalvoBexCommunityProviderDelete>>(statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), (List<TrackedChangesRalvoBexCommunityProviderDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexCommunityProviderDelete>)));
        }

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="totalCount">Indicates whether to return the total count of results. (default to false)</param>
        /// <param name="snapshotIdentifier">Retrieves a point-in-time snapshot identified by the snapshot identifier (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexCommunityProviderDelete&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCommunityProviderDelete>> DeletesCommunityProvidersAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // Awaits the full response and unwraps Data. Headers such as a total count are lost
            // here.
            ApiResponse<List<TrackedChangesRalvoBexCommunityProviderDelete>> localVarResponse = await DeletesCommunityProvidersAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
            return localVarResponse.Data;

        }

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="totalCount">Indicates whether to return the total count of results. (default to false)</param>
        /// <param name="snapshotIdentifier">Retrieves a point-in-time snapshot identified by the snapshot identifier (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexCommunityProviderDelete&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCommunityProviderDelete>>> DeletesCommunityProvidersAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/communityProviders/deletes";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            string[] httpContentTypes = new string[] {
                "application/json"
            };
            string httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The same null-means-omit rule as the synchronous listing applies to every filter
            // below.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Snapshot-Identifier is added with Add, so a default header of that name would make
            // this call throw.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (bearer) required
            // bearer authentication required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory runs before deserialization, matching the synchronous path.
                Exception exception = ExceptionFactory("DeletesCommunityProviders", response);
                if (exception != null) throw exception;
            }

            // The cast assumes Deserialize returns the requested list type, or null.
            return new ApiResponse<List<TrackedChangesRalvoBexCommunityProviderDelete>>(statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), (List<TrackedChangesRalvoBexCommunityProviderDelete>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexCommunityProviderDelete>)));
        }

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="totalCount">Indicates whether to return the total count of results. (default to false)</param>
        /// <param name="snapshotIdentifier">Retrieves a point-in-time snapshot identified by the snapshot identifier (optional)</param>
        /// <returns>List&lt;RalvoBexCommunityProvider&gt;</returns>
        public List<RalvoBexCommunityProvider> GetCommunityProviders(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? communityProviderId = null, int? communityOrganizationId = null, string providerCategoryDescriptor = null, string providerProfitabilityDescriptor = null, string providerStatusDescriptor = null, bool? licenseExemptIndicator = null, bool? schoolIndicator = null, string snapshotIdentifier = null)
        {
            // Thin wrapper; only Data reaches the caller.
            return GetCommunityProvidersWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, communityProviderId, communityOrganizationId, providerCategoryDescriptor, providerProfitabilityDescriptor, providerStatusDescriptor, licenseExemptIndicator, schoolIndicator, snapshotIdentifier).Data;
        }

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="totalCount">Indicates whether to return the total count of results. (default to false)</param>
        /// <param name="snapshotIdentifier">Retrieves a point-in-time snapshot identified by the snapshot identifier (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexCommunityProvider&gt;</returns>
        public ApiResponse<List<RalvoBexCommunityProvider>> GetCommunityProvidersWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? communityProviderId = null, int? communityOrganizationId = null, string providerCategoryDescriptor = null, string providerProfitabilityDescriptor = null, string providerStatusDescriptor = null, bool? licenseExemptIndicator = null, bool? schoolIndicator = null, string snapshotIdentifier = null)
        {

            // The collection path without an id lists records. The same path is used by POST to
            // create one.
            var path = "/ralvobex/communityProviders";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            string[] httpContentTypes = new string[] {
                "application/json"
            };
            string httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Query parameters are added in this order. Each filter is left out when null, so
            // passing none lists the collection with only the server's paging defaults.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Each filter is added to the query only when set, so setting several narrows the
            // results by all of them together. How they combine is decided by the server.
            if (communityProviderId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "communityProviderId", communityProviderId)); // query parameter
            if (communityOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "communityOrganizationId", communityOrganizationId)); // query parameter
            // Descriptor filters are passed as strings unchanged through ParameterToKeyValuePairs.
            if (providerCategoryDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "providerCategoryDescriptor", providerCategoryDescriptor)); // query parameter
            if (providerProfitabilityDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "providerProfitabilityDescriptor", providerProfitabilityDescriptor)); // query parameter
            if (providerStatusDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "providerStatusDescriptor", providerStatusDescriptor)); // query parameter
            // Nullable bools are used so that "no filter" (null) stays distinct from filtering on
            // false.
            if (licenseExemptIndicator != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "licenseExemptIndicator", licenseExemptIndicator)); // query parameter
            if (schoolIndicator != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolIndicator", schoolIndicator)); // query parameter
            // A snapshot header pins the listing to one point in time across pages.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (bearer) required
            // bearer authentication required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The name passed to the factory matches the public method.
                Exception exception = ExceptionFactory("GetCommunityProviders", response);
                if (exception != null) throw exception;
            }

            // List responses deserialize into a new list on every call.
            return new ApiResponse<List<RalvoBexCommunityProvider>>(statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), (List<RalvoBexCommunityProvider>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexCommunityProvider>)));
        }

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="totalCount">Indicates whether to return the total count of results. (default to false)</param>
        /// <param name="snapshotIdentifier">Retrieves a point-in-time snapshot identified by the snapshot identifier (optional)</param>
        /// <returns>Task of List&lt;RalvoBexCommunityProvider&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexCommunityProvider>> GetCommunityProvidersAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? communityProviderId = null, int? communityOrganizationId = null, string providerCategoryDescriptor = null, string providerProfitabilityDescriptor = null, string providerStatusDescriptor = null, bool? licenseExemptIndicator = null, bool? schoolIndicator = null, string snapshotIdentifier = null)
        {
            // Only Data is returned; status and headers are discarded.
            ApiResponse<List<RalvoBexCommunityProvider>> localVarResponse = await GetCommunityProvidersAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, communityProviderId, communityOrganizationId, providerCategoryDescriptor, providerProfitabilityDescriptor, providerStatusDescriptor, licenseExemptIndicator, schoolIndicator, snapshotIdentifier);
            return localVarResponse.Data;

        }

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="totalCount">Indicates whether to return the total count of results. (default to false)</param>
        /// <param name="snapshotIdentifier">Retrieves a point-in-time snapshot identified by the snapshot identifier (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexCommunityProvider&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexCommunityProvider>>> GetCommunityProvidersAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? communityProviderId = null, int? communityOrganizationId = null, string providerCategoryDescriptor = null, string providerProfitabilityDescriptor = null, string providerStatusDescriptor = null, bool? licenseExemptIndicator = null, bool? schoolIndicator = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/communityProviders";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            string[] httpContentTypes = new string[] {
                "application/json"
            };
            string httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Same filter-by-presence rule as the synchronous listing.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (communityProviderId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "communityProviderId", communityProviderId)); // query parameter
            if (communityOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "communityOrganizationId", communityOrganizationId)); // query parameter
            if (providerCategoryDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "providerCategoryDescriptor", providerCategoryDescriptor)); // query parameter
            if (providerProfitabilityDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "providerProfitabilityDescriptor", providerProfitabilityDescriptor)); // query parameter
            if (providerStatusDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "providerStatusDescriptor", providerStatusDescriptor)); // query parameter
            if (licenseExemptIndicator != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "licenseExemptIndicator", licenseExemptIndicator)); // query parameter
            if (schoolIndicator != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolIndicator", schoolIndicator)); // query parameter
            // Snapshot is sent as a header, consistent with the other reads.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (bearer) required
            // bearer authentication required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Shares the operation name with the synchronous call.
                Exception exception = ExceptionFactory("GetCommunityProviders", response);
                if (exception != null) throw exception;
            }

            // Deserialized only after the factory check.
            return new ApiResponse<List<RalvoBexCommunityProvider>>(statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), (List<RalvoBexCommunityProvider>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexCommunityProvider>)));
        }

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Retrieves a point-in-time snapshot identified by the snapshot identifier (optional)</param>
        /// <returns>RalvoBexCommunityProvider</returns>
        public RalvoBexCommunityProvider GetCommunityProvidersById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // Only the model is returned. A caller that needs the status cannot see it here.
            return GetCommunityProvidersByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier).Data;
        }

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Retrieves a point-in-time snapshot identified by the snapshot identifier (optional)</param>
        /// <returns>ApiResponse of RalvoBexCommunityProvider</returns>
        public ApiResponse<RalvoBexCommunityProvider> GetCommunityProvidersByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CommunityProvidersApi->GetCommunityProvidersById");

            // The id is placed into the path.
            var path = "/ralvobex/communityProviders/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            string[] httpContentTypes = new string[] {
                "application/json"
            };
            string httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The guard above rules out null, so the id always reaches the path.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // If-None-Match asks the server to skip the body when the stored ETag still matches.
            // The status then shows in ApiResponse.StatusCode and the model may be empty, so a
            // caller using this header should call the WithHttpInfo variant.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Snapshot-Identifier is added with Add, so it must not also be set as a default
            // header.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (bearer) required
            // bearer authentication required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory decides whether the not-modified case raises an exception.
                Exception exception = ExceptionFactory("GetCommunityProvidersById", response);
                if (exception != null) throw exception;
            }

            // Deserialization runs on whatever body was returned, including an empty one.
            return new ApiResponse<RalvoBexCommunityProvider>(statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), (RalvoBexCommunityProvider)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexCommunityProvider)));
        }

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Retrieves a point-in-time snapshot identified by the snapshot identifier (optional)</param>
        /// <returns>Task of RalvoBexCommunityProvider</returns>
        public async System.Threading.Tasks.Task<RalvoBexCommunityProvider> GetCommunityProvidersByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // Unwraps Data. Use the WithHttpInfo variant to see the status.
            ApiResponse<RalvoBexCommunityProvider> localVarResponse = await GetCommunityProvidersByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
            return localVarResponse.Data;

        }

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Retrieves a point-in-time snapshot identified by the snapshot identifier (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexCommunityProvider)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexCommunityProvider>> GetCommunityProvidersByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CommunityProvidersApi->GetCommunityProvidersById");

            var path = "/ralvobex/communityProviders/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            string[] httpContentTypes = new string[] {
                "application/json"
            };
            string httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Same conditional-fetch rule as the synchronous call.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (bearer) required
            // bearer authentication required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Shares the operation name with the synchronous lookup.
                Exception exception = ExceptionFactory("GetCommunityProvidersById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<RalvoBexCommunityProvider>(statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), (RalvoBexCommunityProvider)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexCommunityProvider)));
        }

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="totalCount">Indicates whether to return the total count of results. (default to false)</param>
        /// <param name="snapshotIdentifier">Retrieves a point-in-time snapshot identified by the snapshot identifier (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexCommunityProviderKeyChange&gt;</returns>
        public List<TrackedChangesRalvoBexCommunityProviderKeyChange> KeyChangesCommunityProviders(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // Returns only the key-change list.
            return KeyChangesCommunityProvidersWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier).Data;
        }

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="totalCount">Indicates whether to return the total count of results. (default to false)</param>
        /// <param name="snapshotIdentifier">Retrieves a point-in-time snapshot identified by the snapshot identifier (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexCommunityProviderKeyChange&gt;</returns>
        public ApiResponse<List<TrackedChangesRalvoBexCommunityProviderKeyChange>> KeyChangesCommunityProvidersWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            // Lists records whose key values changed, through the change-tracking endpoint.
            var path = "/ralvobex/communityProviders/keyChanges";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            string[] httpContentTypes = new string[] {
                "application/json"
            };
            string httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The paging and change-version window work as in the deletes listing. Null values are
            // left out.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Sent as a header so the snapshot stays the same across pages.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (bearer) required
            // bearer authentication required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name is shared with the asynchronous variant.
                Exception exception = ExceptionFactory("KeyChangesCommunityProviders", response);
                if (exception != null) throw exception;
            }

            // Deserialized after the factory check, the same as the other listings.
            return new ApiResponse<List<TrackedChangesRalvoBexCommunityProviderKeyChange>>(statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), (List<TrackedChangesRalvoBexCommunityProviderKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexCommunityProviderKeyChange>)));
        }

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="totalCount">Indicates whether to return the total count of results. (default to false)</param>
        /// <param name="snapshotIdentifier">Retrieves a point-in-time snapshot identified by the snapshot identifier (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexCommunityProviderKeyChange&gt;</returns>
        public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCommunityProviderKeyChange>> KeyChangesCommunityProvidersAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {
            // Awaits and unwraps Data.
            ApiResponse<List<TrackedChangesRalvoBexCommunityProviderKeyChange>> localVarResponse = await KeyChangesCommunityProvidersAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
            return localVarResponse.Data;

        }

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="totalCount">Indicates whether to return the total count of results. (default to false)</param>
        /// <param name="snapshotIdentifier">Retrieves a point-in-time snapshot identified by the snapshot identifier (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexCommunityProviderKeyChange&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCommunityProviderKeyChange>>> KeyChangesCommunityProvidersAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
        {

            var path = "/ralvobex/communityProviders/keyChanges";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            string[] httpContentTypes = new string[] {
                "application/json"
            };
            string httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Null parameters are omitted, matching the synchronous call.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication (bearer) required
            // bearer authentication required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The same factory name as the synchronous call.
                Exception exception = ExceptionFactory("KeyChangesCommunityProviders", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexCommunityProviderKeyChange>>(statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), (List<TrackedChangesRalvoBexCommunityProviderKeyChange>)this.Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexCommunityProviderKeyChange>)));
        }

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        public void PostCommunityProvider(RalvoBexCommunityProvider communityProvider)
        {
            // Discards status and headers. Any server-assigned location or ETag header is lost
            // here.
            PostCommunityProviderWithHttpInfo(communityProvider);
        }

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PostCommunityProviderWithHttpInfo(RalvoBexCommunityProvider communityProvider)
        {
            // verify the required parameter 'communityProvider' is set
            if (communityProvider == null)
                throw new ApiException(400, "Missing required parameter 'communityProvider' when calling CommunityProvidersApi->PostCommunityProvider");

            // Creates a record on the collection path.
            var path = "/ralvobex/communityProviders";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            string[] httpContentTypes = new string[] {
                "application/json"
            };
            string httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The model is serialized to JSON text unless it is already a byte array. That check
            // depends on the runtime type, and for this parameter type it never matches a byte
            // array.
            if (communityProvider != null && communityProvider.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(communityProvider); // http body (model) parameter
            }
            else
            {
                postBody = communityProvider; // byte array
            }

            // authentication (bearer) required
            // bearer authentication required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status distinguishes create from update outcomes when the server reports them.
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Error mapping happens before the response is returned. There is no body to
                // deserialize.
                Exception exception = ExceptionFactory("PostCommunityProvider", response);
                if (exception != null) throw exception;
            }

            // The data is null; only the status and headers, such as ETag, carry the result.
            return new ApiResponse<Object>(statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task</returns>
        public async System.Threading.Tasks.Task PostCommunityProviderAsync(RalvoBexCommunityProvider communityProvider)
        {
            // Awaits only to surface errors.
            await PostCommunityProviderAsyncWithHttpInfo(communityProvider);

        }

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostCommunityProviderAsyncWithHttpInfo(RalvoBexCommunityProvider communityProvider)
        {
            // verify the required parameter 'communityProvider' is set
            if (communityProvider == null)
                throw new ApiException(400, "Missing required parameter 'communityProvider' when calling CommunityProvidersApi->PostCommunityProvider");

            var path = "/ralvobex/communityProviders";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            string[] httpContentTypes = new string[] {
                "application/json"
            };
            string httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (communityProvider != null && communityProvider.GetType() != typeof(byte[]))
            {
                // Serialized the same way as the synchronous POST.
                postBody = this.Configuration.ApiClient.Serialize(communityProvider); // http body (model) parameter
            }
            else
            {
                postBody = communityProvider; // byte array
            }

            // authentication (bearer) required
            // bearer authentication required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Shares the factory name with the synchronous POST.
                Exception exception = ExceptionFactory("PostCommunityProvider", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">The entity tag for a 'specific version of a resource' (optional)</param>
        public void PutCommunityProvider(string id, RalvoBexCommunityProvider communityProvider, string ifMatch = null)
        {
            // Discards the response. Errors surface through the factory.
            PutCommunityProviderWithHttpInfo(id, communityProvider, ifMatch);
        }

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">The entity tag for a 'specific version of a resource' (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<Object> PutCommunityProviderWithHttpInfo(string id, RalvoBexCommunityProvider communityProvider, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CommunityProvidersApi->PutCommunityProvider");
            // verify the required parameter 'communityProvider' is set
            if (communityProvider == null)
                throw new ApiException(400, "Missing required parameter 'communityProvider' when calling CommunityProvidersApi->PutCommunityProvider");

            // Updates the record addressed by the id.
            var path = "/ralvobex/communityProviders/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            string[] httpContentTypes = new string[] {
                "application/json"
            };
            string httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // Id goes into the path, and the body is sent alongside it.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // With If-Match, the update applies only if the server's version still matches, which
            // guards against overwriting a concurrent change. Without it, the update does not
            // depend on the version.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // Same serialization rule as POST: the model becomes JSON text.
            if (communityProvider != null && communityProvider.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(communityProvider); // http body (model) parameter
            }
            else
            {
                postBody = communityProvider; // byte array
            }

            // authentication (bearer) required
            // bearer authentication required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory decides whether a version mismatch raises an exception.
                Exception exception = ExceptionFactory("PutCommunityProvider", response);
                if (exception != null) throw exception;
            }

            // No body is parsed; the data stays null.
            return new ApiResponse<Object>(statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">The entity tag for a 'specific version of a resource' (optional)</param>
        /// <returns>Task</returns>
        public async System.Threading.Tasks.Task PutCommunityProviderAsync(string id, RalvoBexCommunityProvider communityProvider, string ifMatch = null)
        {
            // Awaits to surface errors and drops the response.
            await PutCommunityProviderAsyncWithHttpInfo(id, communityProvider, ifMatch);

        }

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">The entity tag for a 'specific version of a resource' (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutCommunityProviderAsyncWithHttpInfo(string id, RalvoBexCommunityProvider communityProvider, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CommunityProvidersApi->PutCommunityProvider");
            // verify the required parameter 'communityProvider' is set
            if (communityProvider == null)
                throw new ApiException(400, "Missing required parameter 'communityProvider' when calling CommunityProvidersApi->PutCommunityProvider");

            var path = "/ralvobex/communityProviders/{id}";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            string[] httpContentTypes = new string[] {
                "application/json"
            };
            string httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Same optimistic-concurrency header as the synchronous PUT.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            if (communityProvider != null && communityProvider.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(communityProvider); // http body (model) parameter
            }
            else
            {
                postBody = communityProvider; // byte array
            }

            // authentication (bearer) required
            // bearer authentication required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same factory name as the synchronous PUT.
                Exception exception = ExceptionFactory("PutCommunityProvider", response);
                if (exception != null) throw exception;
            }

            // Data is null; read the status and headers for the outcome.
            return new ApiResponse<Object>(statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
    }
}
