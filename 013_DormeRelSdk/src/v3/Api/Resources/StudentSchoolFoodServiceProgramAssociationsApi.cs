using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using RestSharp;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Resources;

namespace DormeRel.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class StudentSchoolFoodServiceProgramAssociationsApi : IStudentSchoolFoodServiceProgramAssociationsApi, IApiAccessor
    {
        /// <summary>
        /// Gets or sets the Configuration.
        /// </summary>
        public Configuration Configuration { get; set; }

        /// <summary>
        /// The fallback factory returns null, meaning "no error" for every response. Both
        /// constructors replace it with Configuration.DefaultExceptionFactory.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Gets an ExceptionFactory that is invoked after any response is received from the API.
        /// </summary>
        public ExceptionFactory ExceptionFactory
        {
            get
            {
                // This getter runs on every API call, so a multicast factory makes every call
                // throw InvalidOperationException before the response is inspected. It could only
                // get here by assigning a combined delegate through the setter.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    // One exception per response is the rule. A multicast delegate would return
                    // only its last target's result, and the other results would be lost.
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;

            }
            // The setter accepts null. Every method checks for null and then skips error mapping
            // entirely, returning the raw status code to the caller.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StudentSchoolFoodServiceProgramAssociationsApi"/> class
        /// using the given base path.
        /// </summary>
        /// <returns></returns>
        public StudentSchoolFoodServiceProgramAssociationsApi(String basePath)
        {
            // Only BasePath is given. The token, default headers and ApiClient come from the rest
            // of Configuration's own initialisation.
            this.Configuration = new Configuration { BasePath = basePath };

            // This must run after Configuration is assigned so that the default factory pairs with
            // the configuration this instance uses.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StudentSchoolFoodServiceProgramAssociationsApi"/> class using Configuration.
        /// </summary>
        /// <returns></returns>
        public StudentSchoolFoodServiceProgramAssociationsApi(Configuration configuration = null)
        {
            // A null configuration means the shared Configuration.Default. Headers, token and
            // client changed there then apply to every API object built this way.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = Configuration.Default;
            else
                this.Configuration = configuration;

            // This is set after the configuration choice so both constructors start with the same
            // error mapping.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // The value comes from the RestSharp client's BaseUrl, not from the string given to
            // the constructor. Replacing Configuration.ApiClient therefore changes what this
            // returns.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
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
        /// Gets or sets the default header.
        /// </summary>
        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // ReadOnlyDictionary wraps the live dictionary rather than copying it. Later changes
            // made through Configuration.AddDefaultHeader show up through this view.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        /// <summary>
        /// Add default header.
        /// </summary>
        /// <param name="key"> Header field name.</param>
        /// <param name="value"> Header field value.</param>
        /// <returns></returns>
        [Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            // This changes the shared Configuration, so the header is sent by every API object
            // using it, not just this one.
            this.Configuration.AddDefaultHeader(key, value);
        }

        /// <summary>
        /// A strategy for optimistic concurrency that will enable API clients to build
        /// transactions/units of work around GETs and UPDATE.The API service will return
        /// an ETag value in the response header when returnginga resource. Caching is
        /// important to reduce the load on the servicethrough the use of client-side
        /// caches, proxies and gateways. In this case, the cachingcan be done on reads of
        /// resources using the current header concept of If-None-Match using the returned
        /// ETag value. Any updates to the resourcechanges the ETag value. When performing
        /// updates on a resource, it is recommended by the HTTP/1.1 Specification to
        /// supportthe If-Match header by using the ETag value returned in the resource GET.
        /// If the resource has been updated and the ETag values do not match, the API
        /// will return a 412 Precondition Failed.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the
        /// resource changed. (optional)</param>
        /// <returns></returns>
        public void DeleteStudentSchoolFoodServiceProgramAssociationById(string id, string ifMatch = null)
        {
            // The response is discarded. A failure reaches the caller only as an exception from
            // ExceptionFactory, and with a null factory a rejected delete returns silently.
            DeleteStudentSchoolFoodServiceProgramAssociationByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// A strategy for optimistic concurrency that will enable API clients to build
        /// transactions/units of work around GETs and UPDATE.The API service will return
        /// an ETag value in the response header when returnginga resource. Caching is
        /// important to reduce the load on the servicethrough the use of client-side
        /// caches, proxies and gateways. In this case, the cachingcan be done on reads of
        /// resources using the current header concept of If-None-Match using the returned
        /// ETag value. Any updates to the resourcechanges the ETag value. When performing
        /// updates on a resource, it is recommended by the HTTP/1.1 Specification to
        /// supportthe If-Match header by using the ETag value returned in the resource GET.
        /// If the resource has been updated and the ETag values do not match, the API
        /// will return a 412 Precondition Failed.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the
        /// resource changed. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<object> DeleteStudentSchoolFoodServiceProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSchoolFoodServiceProgramAssociationsApi->DeleteStudentSchoolFoodServiceProgramAssociationById");

            // The {id} token must match the "id" key added to pathParams, or the placeholder is
            // not replaced.
            var path_ = "/ralvobex/studentSchoolFoodServiceProgramAssociations/{id}";

            // path parameters
            var pathParams = new Dictionary<String, String>();

            // query parameters
            var queryParams = new List<KeyValuePair<String, String>>();

            // header parameters
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);

            // form parameters
            var formParams = new Dictionary<String, String>();

            // file parameters
            var fileParams = new Dictionary<String, FileParameter>();

            // body parameter
            object postBody = null;

            var localVarHttpContentTypes = new string[] {
                "application/json"
            };
            // Every request declares a JSON content type, including bodiless DELETE and GET calls.
            var httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);

            var localVarHttpHeaderAccepts = new string[] {
                "application/json"
            };
            var httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            // Dictionary.Add throws ArgumentException when the default headers already hold
            // "Accept". Default headers must therefore leave Accept, If-Match, If-None-Match and
            // Snapshot-Identifier to these per-call parameters.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // id is non-null after the check above. Its string form fills the {id} placeholder in
            // the path.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id));
            // path parameter
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The indexer overwrites any Authorization default header instead of throwing. A null
            // or empty token sends no bearer header, and any default Authorization value goes out
            // unchanged.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;


            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path_,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The status is read before the factory runs, so a response the factory accepts still
            // reports its real code, for example 412 when If-Match no longer matches.
            int statusCode = (int)response.StatusCode;

            // Reading ExceptionFactory can itself throw if a multicast delegate was assigned. When
            // it is null, any status, including 4xx and 5xx, is returned as a normal response.
            if (ExceptionFactory != null)
            {
                // The name passed is the base operation name, which is shared by the sync, async
                // and WithHttpInfo forms. Factories keyed on it treat all four alike.
                Exception exception = ExceptionFactory("DeleteStudentSchoolFoodServiceProgramAssociationById", response);
                if (exception != null) throw exception;
            }

            // ToDictionary needs unique header names; a name repeated in the response raises
            // ArgumentException here. Each value is flattened with ToString. Delete has no body,
            // so Data is always null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// A strategy for optimistic concurrency that will enable API clients to build
        /// transactions/units of work around GETs and UPDATE.The API service will return
        /// an ETag value in the response header when returnginga resource. Caching is
        /// important to reduce the load on the servicethrough the use of client-side
        /// caches, proxies and gateways. In this case, the cachingcan be done on reads of
        /// resources using the current header concept of If-None-Match using the returned
        /// ETag value. Any updates to the resourcechanges the ETag value. When performing
        /// updates on a resource, it is recommended by the HTTP/1.1 Specification to
        /// supportthe If-Match header by using the ETag value returned in the resource GET.
        /// If the resource has been updated and the ETag values do not match, the API
        /// will return a 412 Precondition Failed.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the
        /// resource changed. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteStudentSchoolFoodServiceProgramAssociationByIdAsync(string id, string ifMatch = null)
        {
            // This awaits the full request. Exceptions from the factory surface through the
            // returned Task.
            await DeleteStudentSchoolFoodServiceProgramAssociationByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// A strategy for optimistic concurrency that will enable API clients to build
        /// transactions/units of work around GETs and UPDATE.The API service will return
        /// an ETag value in the response header when returnginga resource. Caching is
        /// important to reduce the load on the servicethrough the use of client-side
        /// caches, proxies and gateways. In this case, the cachingcan be done on reads of
        /// resources using the current header concept of If-None-Match using the returned
        /// ETag value. Any updates to the resourcechanges the ETag value. When performing
        /// updates on a resource, it is recommended by the HTTP/1.1 Specification to
        /// supportthe If-Match header by using the ETag value returned in the resource GET.
        /// If the resource has been updated and the ETag values do not match, the API
        /// will return a 412 Precondition Failed.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the
        /// resource changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentSchoolFoodServiceProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSchoolFoodServiceProgramAssociationsApi->DeleteStudentSchoolFoodServiceProgramAssociationById");

            var path_ = "/ralvobex/studentSchoolFoodServiceProgramAssociations/{id}";

            // path parameters
            var pathParams = new Dictionary<String, String>();

            // query parameters
            var queryParams = new List<KeyValuePair<String, String>>();

            // header parameters
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);

            // form parameters
            var formParams = new Dictionary<String, String>();

            // file parameters
            var fileParams = new Dictionary<String, FileParameter>();

            // body parameter
            object postBody = null;

            var localVarHttpContentTypes = new string[] {
                "application/json"
            };
            var httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);

            var localVarHttpHeaderAccepts = new string[] {
                "application/json"
            };
            var httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // This mirrors the sync delete: id is known non-null here and fills {id}.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id));
            // path parameter
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The same bearer rule as the sync form applies: the token is read at call time, so a
            // refreshed token is used on the next call.
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;


            // make the HTTP request
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The same operation name as the sync delete, so one factory rule covers both.
                Exception exception = ExceptionFactory("DeleteStudentSchoolFoodServiceProgramAssociationById", response);
                if (exception != null) throw exception;
            }

            // Headers are copied the same way as the sync form, and duplicate names throw.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.The DeletedResource
        /// resource can be used to discover deletes of resources.This process supports
        /// legacy style of polling for delta changes and it is recommended to  use the
        /// Change Query feature over this strategy.The parameter descriptions below are
        /// specifically for the DeletedResource resource.Note: properties are camel-
        /// casedused an HTTP query parameters.See the Caching API Documentation for
        /// instructions on how to rebase the DeletedResource resource.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning
        /// results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be
        /// returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum
        /// bounds (exclusive) (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum
        /// bounds (inclusive) (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot identifier returned from
        /// the last change query synchronization. (optional)</param>
        /// <returns>List&lt;DeletedResource&gt;</returns>
        public List<DeletedResource> DeletesStudentSchoolFoodServiceProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {
            // Only Data is kept. Response headers are dropped, so callers who need them must use
            // the WithHttpInfo form.
            ApiResponse<List<DeletedResource>> localVarResponse = DeletesStudentSchoolFoodServiceProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, snapshotIdentifier);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.The DeletedResource
        /// resource can be used to discover deletes of resources.This process supports
        /// legacy style of polling for delta changes and it is recommended to  use the
        /// Change Query feature over this strategy.The parameter descriptions below are
        /// specifically for the DeletedResource resource.Note: properties are camel-
        /// casedused an HTTP query parameters.See the Caching API Documentation for
        /// instructions on how to rebase the DeletedResource resource.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning
        /// results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be
        /// returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum
        /// bounds (exclusive) (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum
        /// bounds (inclusive) (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot identifier returned from
        /// the last change query synchronization. (optional)</param>
        /// <returns>ApiResponse of List&lt;DeletedResource&gt;</returns>
        public ApiResponse< List<DeletedResource> > DeletesStudentSchoolFoodServiceProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {

            var path_ = "/ralvobex/studentSchoolFoodServiceProgramAssociations/deletes";

            // path parameters
            var pathParams = new Dictionary<String, String>();

            // query parameters
            var queryParams = new List<KeyValuePair<String, String>>();

            // header parameters
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);

            // form parameters
            var formParams = new Dictionary<String, String>();

            // file parameters
            var fileParams = new Dictionary<String, FileParameter>();

            // body parameter
            object postBody = null;

            var localVarHttpContentTypes = new string[] {
                "application/json"
            };
            var httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);

            var localVarHttpHeaderAccepts = new string[] {
                "application/json"
            };
            var httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // A null parameter is left out of the query so the server applies its own default. A
            // value of 0 is not null and is sent, so offset=0 is explicit.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // minChangeVersion is exclusive and maxChangeVersion is inclusive. Polling with min =
            // the last max seen, for example min=100 then max=250, picks up 101 through 250
            // without repeating 100.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // The snapshot identifier travels as a header, not a query parameter, so it is subject
            // to the duplicate-key rule for default headers.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;


            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesStudentSchoolFoodServiceProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized into a list. The cast assumes the ApiClient returns that
            // exact type for the requested Type.
            return new ApiResponse<List<DeletedResource> >(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<DeletedResource> ) this.Configuration.ApiClient.Deserialize(response, typeof(List<DeletedResource> )));
            
        }

        /// <summary>
        /// Retrieves deleted resources based on change version.The DeletedResource
        /// resource can be used to discover deletes of resources.This process supports
        /// legacy style of polling for delta changes and it is recommended to  use the
        /// Change Query feature over this strategy.The parameter descriptions below are
        /// specifically for the DeletedResource resource.Note: properties are camel-
        /// casedused an HTTP query parameters.See the Caching API Documentation for
        /// instructions on how to rebase the DeletedResource resource.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning
        /// results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be
        /// returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum
        /// bounds (exclusive) (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum
        /// bounds (inclusive) (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot identifier returned from
        /// the last change query synchronization. (optional)</param>
        /// <returns>Task of List&lt;DeletedResource&gt;</returns>
        public async System.Threading.Tasks.Task<List<DeletedResource>> DeletesStudentSchoolFoodServiceProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {
            // The async list call drops headers in the same way as the sync one.
            ApiResponse<List<DeletedResource>> localVarResponse = await DeletesStudentSchoolFoodServiceProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, snapshotIdentifier);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieves deleted resources based on change version.The DeletedResource
        /// resource can be used to discover deletes of resources.This process supports
        /// legacy style of polling for delta changes and it is recommended to  use the
        /// Change Query feature over this strategy.The parameter descriptions below are
        /// specifically for the DeletedResource resource.Note: properties are camel-
        /// casedused an HTTP query parameters.See the Caching API Documentation for
        /// instructions on how to rebase the DeletedResource resource.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning
        /// results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be
        /// returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum
        /// bounds (exclusive) (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum
        /// bounds (inclusive) (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot identifier returned from
        /// the last change query synchronization. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;DeletedResource&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesStudentSchoolFoodServiceProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {

            var path_ = "/ralvobex/studentSchoolFoodServiceProgramAssociations/deletes";

            // path parameters
            var pathParams = new Dictionary<String, String>();

            // query parameters
            var queryParams = new List<KeyValuePair<String, String>>();

            // header parameters
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);

            // form parameters
            var formParams = new Dictionary<String, String>();

            // file parameters
            var fileParams = new Dictionary<String, FileParameter>();

            // body parameter
            object postBody = null;

            var localVarHttpContentTypes = new string[] {
                "application/json"
            };
            var httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);

            var localVarHttpHeaderAccepts = new string[] {
                "application/json"
            };
            var httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // This matches the sync deletes call: only non-null paging and version values reach
            // the query string.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs(""
                , "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs(""
                , "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs(
                "", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs(
                "", "maxChangeVersion", maxChangeVersion)); // query parameter
            // This is a header parameter, as in the sync form.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier",
                this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;


            // make the HTTP request
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesStudentSchoolFoodServiceProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // The deserialization and cast follow the same rule as the sync deletes call.
            return new ApiResponse<List<DeletedResource>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<DeletedResource>) this.Configuration.ApiClient.Deserialize(response,
                typeof(List<DeletedResource>)));
            
        }

        /// <summary>
        /// Indicates the domain model of the relationship between a student and a school
        /// food service program.To support monitoring and tracking of students
        /// receiving benefits of food services programs in a school,the following
        /// information will be needed about each student in support of the program. The
        /// collection of data items is represented in the StudentSchoolFoodServiceProgram
        /// Association resource.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning
        /// results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be
        /// returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum
        /// bounds (exclusive) (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum
        /// bounds (inclusive) (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should
        /// be returned in the 'Total-Count' header of the response.  If set to false,
        /// 'Total-Count' header will not be provided. (optional)</param>
        /// <param name="beginDate">Indicates the point in time when the relationship
        /// between the student and the school food service program begins.</param>
        /// <param name="educationOrganizationId">Unique id of the specific education  school
        /// or district facility where the student and program are associated.* this will
        /// match 1 of 3 different ids depending on if the program was a school food
        /// service, district wide food service program or if the program was state
        /// administered.</param>
        /// <param name="programEducationOrganizationId">Indicates the education
        /// organization responsible for administering the program.For example, an LEA may
        /// administer a given program.This will match 1 of 3 different ids depending on if
        /// the program was a school food service, district wide food service program or if
        /// theprogram was state administered.</param>
        /// <param name="programName">The name of program that the LEA administers.</param>
        /// <param name="programTypeDescriptor">The type of food service program the LEA
        /// administers.</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a
        /// student.</param>
        /// <param name="directCertification">A student that is directly certified (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot identifier returned from
        /// the last change query synchronization. (optional)</param>
        /// <returns>List&lt;RalvoBexStudentSchoolFoodServiceProgramAssociation&gt;</returns>
        public List<RalvoBexStudentSchoolFoodServiceProgramAssociation> GetStudentSchoolFoodServiceProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, bool? directCertification = null, string snapshotIdentifier = null)
        {
            // The list is returned without headers. Asking for totalCount here has no visible
            // effect, because the count arrives only in the Total-Count header.
            ApiResponse<List<RalvoBexStudentSchoolFoodServiceProgramAssociation>> localVarResponse = GetStudentSchoolFoodServiceProgramAssociationsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, beginDate, educationOrganizationId, programEducationOrganizationId, programName, programTypeDescriptor, studentUniqueId, directCertification, snapshotIdentifier);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Indicates the domain model of the relationship between a student and a school
        /// food service program.To support monitoring and tracking of students
        /// receiving benefits of food services programs in a school,the following
        /// information will be needed about each student in support of the program. The
        /// collection of data items is represented in the StudentSchoolFoodServiceProgram
        /// Association resource.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning
        /// results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be
        /// returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum
        /// bounds (exclusive) (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum
        /// bounds (inclusive) (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should
        /// be returned in the 'Total-Count' header of the response.  If set to false,
        /// 'Total-Count' header will not be provided. (optional)</param>
        /// <param name="beginDate">Indicates the point in time when the relationship
        /// between the student and the school food service program begins.</param>
        /// <param name="educationOrganizationId">Unique id of the specific education  school
        /// or district facility where the student and program are associated.* this will
        /// match 1 of 3 different ids depending on if the program was a school food
        /// service, district wide food service program or if the program was state
        /// administered.</param>
        /// <param name="programEducationOrganizationId">Indicates the education
        /// organization responsible for administering the program.For example, an LEA may
        /// administer a given program.This will match 1 of 3 different ids depending on if
        /// the program was a school food service, district wide food service program or if
        /// theprogram was state administered.</param>
        /// <param name="programName">The name of program that the LEA administers.</param>
        /// <param name="programTypeDescriptor">The type of food service program the LEA
        /// administers.</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a
        /// student.</param>
        /// <param name="directCertification">A student that is directly certified (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot identifier returned from
        /// the last change query synchronization. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexStudentSchoolFoodServiceProgramAssociation&gt;</returns>
        public ApiResponse< List<RalvoBexStudentSchoolFoodServiceProgramAssociation> > GetStudentSchoolFoodServiceProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, bool? directCertification = null, string snapshotIdentifier = null)
        {

            var path_ = "/ralvobex/studentSchoolFoodServiceProgramAssociations";

            // path parameters
            var pathParams = new Dictionary<String, String>();

            // query parameters
            var queryParams = new List<KeyValuePair<String, String>>();

            // header parameters
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);

            // form parameters
            var formParams = new Dictionary<String, String>();

            // file parameters
            var fileParams = new Dictionary<String, FileParameter>();

            // body parameter
            object postBody = null;

            var localVarHttpContentTypes = new string[] {
                "application/json"
            };
            var httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);

            var localVarHttpHeaderAccepts = new string[] {
                "application/json"
            };
            var httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // The total count comes back in the Total-Count response header, not in the body. Read
            // it from ApiResponse.Headers.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // DateTime formatting is left to ParameterToKeyValuePairs, so the date text format
            // depends on the ApiClient.
            if (beginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "beginDate", beginDate)); // query parameter
            // The organisation id filters accept int values only. Null leaves the filter off; 0
            // would be sent as a real filter value.
            if (educationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "educationOrganizationId", educationOrganizationId)); // query parameter
            if (programEducationOrganizationId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programEducationOrganizationId", programEducationOrganizationId)); // query parameter
            if (programName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programName", programName)); // query parameter
            if (programTypeDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "programTypeDescriptor", programTypeDescriptor)); // query parameter
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (directCertification != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "directCertification", directCertification)); // query parameter
            // The snapshot header is added last among the caller values. A default header with the
            // same name makes Add throw.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;


            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentSchoolFoodServiceProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // Headers, including Total-Count when requested, are kept alongside the deserialized
            // list.
            return new ApiResponse<List<RalvoBexStudentSchoolFoodServiceProgramAssociation> >(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentSchoolFoodServiceProgramAssociation> ) this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentSchoolFoodServiceProgramAssociation> )));
            
        }

        /// <summary>
        /// Indicates the domain model of the relationship between a student and a school
        /// food service program.To support monitoring and tracking of students
        /// receiving benefits of food services programs in a school,the following
        /// information will be needed about each student in support of the program. The
        /// collection of data items is represented in the StudentSchoolFoodServiceProgram
        /// Association resource.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning
        /// results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be
        /// returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum
        /// bounds (exclusive) (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum
        /// bounds (inclusive) (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should
        /// be returned in the 'Total-Count' header of the response.  If set to false,
        /// 'Total-Count' header will not be provided. (optional)</param>
        /// <param name="beginDate">Indicates the point in time when the relationship
        /// between the student and the school food service program begins.</param>
        /// <param name="educationOrganizationId">Unique id of the specific education  school
        /// or district facility where the student and program are associated.* this will
        /// match 1 of 3 different ids depending on if the program was a school food
        /// service, district wide food service program or if the program was state
        /// administered.</param>
        /// <param name="programEducationOrganizationId">Indicates the education
        /// organization responsible for administering the program.For example, an LEA may
        /// administer a given program.This will match 1 of 3 different ids depending on if
        /// the program was a school food service, district wide food service program or if
        /// theprogram was state administered.</param>
        /// <param name="programName">The name of program that the LEA administers.</param>
        /// <param name="programTypeDescriptor">The type of food service program the LEA
        /// administers.</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a
        /// student.</param>
        /// <param name="directCertification">A student that is directly certified (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot identifier returned from
        /// the last change query synchronization. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexStudentSchoolFoodServiceProgramAssociation&gt;</returns>
        public async System.Threading.Tasks.Task<List<RalvoBexStudentSchoolFoodServiceProgramAssociation>> GetStudentSchoolFoodServiceProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, bool? directCertification = null, string snapshotIdentifier = null)
        {
            // The async list call drops headers; use the AsyncWithHttpInfo form to read
            // Total-Count.
            ApiResponse<List<RalvoBexStudentSchoolFoodServiceProgramAssociation>> localVarResponse = await GetStudentSchoolFoodServiceProgramAssociationsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, beginDate, educationOrganizationId, programEducationOrganizationId, programName, programTypeDescriptor, studentUniqueId, directCertification, snapshotIdentifier);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Indicates the domain model of the relationship between a student and a school
        /// food service program.To support monitoring and tracking of students
        /// receiving benefits of food services programs in a school,the following
        /// information will be needed about each student in support of the program. The
        /// collection of data items is represented in the StudentSchoolFoodServiceProgram
        /// Association resource.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning
        /// results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be
        /// returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum
        /// bounds (exclusive) (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum
        /// bounds (inclusive) (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should
        /// be returned in the 'Total-Count' header of the response.  If set to false,
        /// 'Total-Count' header will not be provided. (optional)</param>
        /// <param name="beginDate">Indicates the point in time when the relationship
        /// between the student and the school food service program begins.</param>
        /// <param name="educationOrganizationId">Unique id of the specific education  school
        /// or district facility where the student and program are associated.* this will
        /// match 1 of 3 different ids depending on if the program was a school food
        /// service, district wide food service program or if the program was state
        /// administered.</param>
        /// <param name="programEducationOrganizationId">Indicates the education
        /// organization responsible for administering the program.For example, an LEA may
        /// administer a given program.This will match 1 of 3 different ids depending on if
        /// the program was a school food service, district wide food service program or if
        /// theprogram was state administered.</param>
        /// <param name="programName">The name of program that the LEA administers.</param>
        /// <param name="programTypeDescriptor">The type of food service program the LEA
        /// administers.</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a
        /// student.</param>
        /// <param name="directCertification">A student that is directly certified (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot identifier returned from
        /// the last change query synchronization. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexStudentSchoolFoodServiceProgramAssociation&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentSchoolFoodServiceProgramAssociation>>> GetStudentSchoolFoodServiceProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, bool? directCertification = null, string snapshotIdentifier = null)
        {

            var path_ = "/ralvobex/studentSchoolFoodServiceProgramAssociations";

            // path parameters
            var pathParams = new Dictionary<String, String>();

            // query parameters
            var queryParams = new List<KeyValuePair<String, String>>();

            // header parameters
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);

            // form parameters
            var formParams = new Dictionary<String, String>();

            // file parameters
            var fileParams = new Dictionary<String, FileParameter>();

            // body parameter
            object postBody = null;

            var localVarHttpContentTypes = new string[] {
                "application/json"
            };
            var httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);

            var localVarHttpHeaderAccepts = new string[] {
                "application/json"
            };
            var httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs(""
                , "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs(""
                , "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs(
                "", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs(
                "", "maxChangeVersion", maxChangeVersion)); // query parameter
            // The total count is reported in the Total-Count header, as in the sync list call.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("",
                "totalCount", totalCount)); // query parameter
            if (beginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("",
                "beginDate", beginDate)); // query parameter
            if (educationOrganizationId != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("",
                "educationOrganizationId", educationOrganizationId)); // query parameter
            if (programEducationOrganizationId != null)
                queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("",
                "programEducationOrganizationId", programEducationOrganizationId)); // query parameter
            if (programName != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs(""
                , "programName", programName)); // query parameter
            if (programTypeDescriptor != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs(
                "", "programTypeDescriptor", programTypeDescriptor)); // query parameter
            if (studentUniqueId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("",
                "studentUniqueId", studentUniqueId)); // query parameter
            if (directCertification != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs(
                "", "directCertification", directCertification)); // query parameter
            // The snapshot identifier is sent as a header, as in the sync form.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier",
                this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;


            // make the HTTP request
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentSchoolFoodServiceProgramAssociations", response);
                if (exception != null) throw exception;
            }

            // The cast assumes the ApiClient yields a List of the model type.
            return new ApiResponse<List<RalvoBexStudentSchoolFoodServiceProgramAssociation>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentSchoolFoodServiceProgramAssociation>)
                this.Configuration.ApiClient.Deserialize(response,
                typeof(List<RalvoBexStudentSchoolFoodServiceProgramAssociation>)));
            
        }

        /// <summary>
        /// Indicates the domain model of the relationship between a student and a school
        /// food service program.To support monitoring and tracking of students
        /// receiving benefits of food services programs in a school,the following
        /// information will be needed about each student in support of the program. The
        /// collection of data items is represented in the StudentSchoolFoodServiceProgram
        /// Association resource. A strategy for optimistic concurrency that will enable
        /// API clients to build transactions/units of work around GETs and UPDATE.The API
        /// service will return an ETag value in the response header when returnginga
        /// resource. Caching is important to reduce the load on the servicethrough the use
        /// of client-side caches, proxies and gateways. In this case, the cachingcan be
        /// done on reads of resources using the current header concept of If-None-Match
        /// using the returned ETag value. Any updates to the resourcechanges the ETag
        /// value. When performing updates on a resource, it is recommended by the
        /// HTTP/1.1 Specification to supportthe If-Match header by using the ETag value
        /// returned in the resource GET.If the resource has been updated and the ETag
        /// values do not match, the API willreturn a 412 Precondition Failed.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">Indicates that the GET operation of the specific
        /// resource should only occur if the representation on the server has changed.
        /// (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot identifier returned from
        /// the last change query synchronization. (optional)</param>
        /// <returns>RalvoBexStudentSchoolFoodServiceProgramAssociation</returns>
        public RalvoBexStudentSchoolFoodServiceProgramAssociation GetStudentSchoolFoodServiceProgramAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // Only the model is returned. The ETag needed later for If-Match on PUT or DELETE is
            // in the headers and is kept only by the WithHttpInfo form.
            ApiResponse<RalvoBexStudentSchoolFoodServiceProgramAssociation> localVarResponse = GetStudentSchoolFoodServiceProgramAssociationsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Indicates the domain model of the relationship between a student and a school
        /// food service program.To support monitoring and tracking of students
        /// receiving benefits of food services programs in a school,the following
        /// information will be needed about each student in support of the program. The
        /// collection of data items is represented in the StudentSchoolFoodServiceProgram
        /// Association resource. A strategy for optimistic concurrency that will enable
        /// API clients to build transactions/units of work around GETs and UPDATE.The API
        /// service will return an ETag value in the response header when returnginga
        /// resource. Caching is important to reduce the load on the servicethrough the use
        /// of client-side caches, proxies and gateways. In this case, the cachingcan be
        /// done on reads of resources using the current header concept of If-None-Match
        /// using the returned ETag value. Any updates to the resourcechanges the ETag
        /// value. When performing updates on a resource, it is recommended by the
        /// HTTP/1.1 Specification to supportthe If-Match header by using the ETag value
        /// returned in the resource GET.If the resource has been updated and the ETag
        /// values do not match, the API willreturn a 412 Precondition Failed.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">Indicates that the GET operation of the specific
        /// resource should only occur if the representation on the server has changed.
        /// (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot identifier returned from
        /// the last change query synchronization. (optional)</param>
        /// <returns>ApiResponse of RalvoBexStudentSchoolFoodServiceProgramAssociation</returns>
        public ApiResponse< RalvoBexStudentSchoolFoodServiceProgramAssociation > GetStudentSchoolFoodServiceProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSchoolFoodServiceProgramAssociationsApi->GetStudentSchoolFoodServiceProgramAssociationsById");

            var path_ = "/ralvobex/studentSchoolFoodServiceProgramAssociations/{id}";

            // path parameters
            var pathParams = new Dictionary<String, String>();

            // query parameters
            var queryParams = new List<KeyValuePair<String, String>>();

            // header parameters
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);

            // form parameters
            var formParams = new Dictionary<String, String>();

            // file parameters
            var fileParams = new Dictionary<String, FileParameter>();

            // body parameter
            object postBody = null;

            var localVarHttpContentTypes = new string[] {
                "application/json"
            };
            var httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);

            var localVarHttpHeaderAccepts = new string[] {
                "application/json"
            };
            var httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // id is non-null after the guard and fills the {id} placeholder.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id));
            // path parameter
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // If-None-Match and Snapshot-Identifier are both per-call headers. Default headers
            // must not already define either, or Add throws.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;


            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentSchoolFoodServiceProgramAssociationsById", response);
                if (exception != null) throw exception;
            }

            // The response headers carry the ETag to pass back as ifMatch on a later update or
            // delete of this resource.
            return new ApiResponse<RalvoBexStudentSchoolFoodServiceProgramAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentSchoolFoodServiceProgramAssociation) this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentSchoolFoodServiceProgramAssociation)));
            
        }

        /// <summary>
        /// Indicates the domain model of the relationship between a student and a school
        /// food service program.To support monitoring and tracking of students
        /// receiving benefits of food services programs in a school,the following
        /// information will be needed about each student in support of the program. The
        /// collection of data items is represented in the StudentSchoolFoodServiceProgram
        /// Association resource. A strategy for optimistic concurrency that will enable
        /// API clients to build transactions/units of work around GETs and UPDATE.The API
        /// service will return an ETag value in the response header when returnginga
        /// resource. Caching is important to reduce the load on the servicethrough the use
        /// of client-side caches, proxies and gateways. In this case, the cachingcan be
        /// done on reads of resources using the current header concept of If-None-Match
        /// using the returned ETag value. Any updates to the resourcechanges the ETag
        /// value. When performing updates on a resource, it is recommended by the
        /// HTTP/1.1 Specification to supportthe If-Match header by using the ETag value
        /// returned in the resource GET.If the resource has been updated and the ETag
        /// values do not match, the API willreturn a 412 Precondition Failed.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">Indicates that the GET operation of the specific
        /// resource should only occur if the representation on the server has changed.
        /// (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot identifier returned from
        /// the last change query synchronization. (optional)</param>
        /// <returns>Task of RalvoBexStudentSchoolFoodServiceProgramAssociation</returns>
        public async System.Threading.Tasks.Task<RalvoBexStudentSchoolFoodServiceProgramAssociation> GetStudentSchoolFoodServiceProgramAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // Headers, and with them the ETag, are dropped; use the AsyncWithHttpInfo form to keep
            // them.
            ApiResponse<RalvoBexStudentSchoolFoodServiceProgramAssociation> localVarResponse = await GetStudentSchoolFoodServiceProgramAssociationsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Indicates the domain model of the relationship between a student and a school
        /// food service program.To support monitoring and tracking of students
        /// receiving benefits of food services programs in a school,the following
        /// information will be needed about each student in support of the program. The
        /// collection of data items is represented in the StudentSchoolFoodServiceProgram
        /// Association resource. A strategy for optimistic concurrency that will enable
        /// API clients to build transactions/units of work around GETs and UPDATE.The API
        /// service will return an ETag value in the response header when returnginga
        /// resource. Caching is important to reduce the load on the servicethrough the use
        /// of client-side caches, proxies and gateways. In this case, the cachingcan be
        /// done on reads of resources using the current header concept of If-None-Match
        /// using the returned ETag value. Any updates to the resourcechanges the ETag
        /// value. When performing updates on a resource, it is recommended by the
        /// HTTP/1.1 Specification to supportthe If-Match header by using the ETag value
        /// returned in the resource GET.If the resource has been updated and the ETag
        /// values do not match, the API willreturn a 412 Precondition Failed.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">Indicates that the GET operation of the specific
        /// resource should only occur if the representation on the server has changed.
        /// (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the snapshot identifier returned from
        /// the last change query synchronization. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexStudentSchoolFoodServiceProgramAssociation)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentSchoolFoodServiceProgramAssociation>> GetStudentSchoolFoodServiceProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSchoolFoodServiceProgramAssociationsApi->GetStudentSchoolFoodServiceProgramAssociationsById");

            var path_ = "/ralvobex/studentSchoolFoodServiceProgramAssociations/{id}";

            // path parameters
            var pathParams = new Dictionary<String, String>();

            // query parameters
            var queryParams = new List<KeyValuePair<String, String>>();

            // header parameters
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);

            // form parameters
            var formParams = new Dictionary<String, String>();

            // file parameters
            var fileParams = new Dictionary<String, FileParameter>();

            // body parameter
            object postBody = null;

            var localVarHttpContentTypes = new string[] {
                "application/json"
            };
            var httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);

            var localVarHttpHeaderAccepts = new string[] {
                "application/json"
            };
            var httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // This mirrors the sync get-by-id path substitution.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id));
            // path parameter
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // The snapshot identifier is sent as a header, as in the sync form.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;


            // make the HTTP request
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetStudentSchoolFoodServiceProgramAssociationsById", response);
                if (exception != null) throw exception;
            }

            // The ETag in these headers is what a later PUT or DELETE sends back as If-Match.
            return new ApiResponse<RalvoBexStudentSchoolFoodServiceProgramAssociation>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentSchoolFoodServiceProgramAssociation)this.Configuration.ApiClient.Deserialize(response,
                typeof(RalvoBexStudentSchoolFoodServiceProgramAssociation)));
            
        }

        /// <summary>
        /// Indicates the domain model of the relationship between a student and a school
        /// food service program.To support monitoring and tracking of students
        /// receiving benefits of food services programs in a school,the following
        /// information will be needed about each student in support of the program. The
        /// collection of data items is represented in the StudentSchoolFoodServiceProgram
        /// Association resource.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentSchoolFoodServiceProgramAssociation"></param>
        /// <returns></returns>
        public void PostStudentSchoolFoodServiceProgramAssociation(RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation)
        {
            // The response is discarded, including any headers the server returns for the created
            // resource.
            PostStudentSchoolFoodServiceProgramAssociationWithHttpInfo(studentSchoolFoodServiceProgramAssociation);
        }

        /// <summary>
        /// Indicates the domain model of the relationship between a student and a school
        /// food service program.To support monitoring and tracking of students
        /// receiving benefits of food services programs in a school,the following
        /// information will be needed about each student in support of the program. The
        /// collection of data items is represented in the StudentSchoolFoodServiceProgram
        /// Association resource.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentSchoolFoodServiceProgramAssociation"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<object> PostStudentSchoolFoodServiceProgramAssociationWithHttpInfo(RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation)
        {
            // verify the required parameter 'studentSchoolFoodServiceProgramAssociation' is set
            if (studentSchoolFoodServiceProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentSchoolFoodServiceProgramAssociation' when calling StudentSchoolFoodServiceProgramAssociationsApi->PostStudentSchoolFoodServiceProgramAssociation");

            var path_ = "/ralvobex/studentSchoolFoodServiceProgramAssociations";

            // path parameters
            var pathParams = new Dictionary<String, String>();

            // query parameters
            var queryParams = new List<KeyValuePair<String, String>>();

            // header parameters
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);

            // form parameters
            var formParams = new Dictionary<String, String>();

            // file parameters
            var fileParams = new Dictionary<String, FileParameter>();

            // body parameter
            object postBody = null;

            var localVarHttpContentTypes = new string[] {
                "application/json"
            };
            var httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);

            var localVarHttpHeaderAccepts = new string[] {
                "application/json"
            };
            var httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The null guard above makes the first branch the one taken for a model. The model is
            // serialized to a string and sent as the body with the JSON content type chosen above.
            if (studentSchoolFoodServiceProgramAssociation != null && studentSchoolFoodServiceProgramAssociation.GetType() != typeof(byte[]))
            {
                // Serialization uses the ApiClient's settings, so JSON naming and date handling
                // follow its configuration.
                postBody = this.Configuration.ApiClient.Serialize(studentSchoolFoodServiceProgramAssociation); // http body (model) parameter
            }
            else
            {
                postBody = studentSchoolFoodServiceProgramAssociation; // byte array
            }

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;


            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path_,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory decides whether a non-success status, such as a validation
                // rejection, becomes an exception.
                Exception exception = ExceptionFactory("PostStudentSchoolFoodServiceProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // POST returns no data. Only the status and headers reach the caller.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Indicates the domain model of the relationship between a student and a school
        /// food service program.To support monitoring and tracking of students
        /// receiving benefits of food services programs in a school,the following
        /// information will be needed about each student in support of the program. The
        /// collection of data items is represented in the StudentSchoolFoodServiceProgram
        /// Association resource.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentSchoolFoodServiceProgramAssociation"></param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PostStudentSchoolFoodServiceProgramAssociationAsync(RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation)
        {
            // Awaiting surfaces factory exceptions through the Task.
            await PostStudentSchoolFoodServiceProgramAssociationAsyncWithHttpInfo(studentSchoolFoodServiceProgramAssociation);

        }

        /// <summary>
        /// Indicates the domain model of the relationship between a student and a school
        /// food service program.To support monitoring and tracking of students
        /// receiving benefits of food services programs in a school,the following
        /// information will be needed about each student in support of the program. The
        /// collection of data items is represented in the StudentSchoolFoodServiceProgram
        /// Association resource.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentSchoolFoodServiceProgramAssociation"></param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentSchoolFoodServiceProgramAssociationAsyncWithHttpInfo(RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation)
        {
            // verify the required parameter 'studentSchoolFoodServiceProgramAssociation' is set
            if (studentSchoolFoodServiceProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentSchoolFoodServiceProgramAssociation' when calling StudentSchoolFoodServiceProgramAssociationsApi->PostStudentSchoolFoodServiceProgramAssociation");

            var path_ = "/ralvobex/studentSchoolFoodServiceProgramAssociations";

            // path parameters
            var pathParams = new Dictionary<String, String>();

            // query parameters
            var queryParams = new List<KeyValuePair<String, String>>();

            // header parameters
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);

            // form parameters
            var formParams = new Dictionary<String, String>();

            // file parameters
            var fileParams = new Dictionary<String, FileParameter>();

            // body parameter
            object postBody = null;

            var localVarHttpContentTypes = new string[] {
                "application/json"
            };
            var httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);

            var localVarHttpHeaderAccepts = new string[] {
                "application/json"
            };
            var httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // As in the sync post, the model is serialized into the JSON body.
            if (studentSchoolFoodServiceProgramAssociation != null && studentSchoolFoodServiceProgramAssociation.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(studentSchoolFoodServiceProgramAssociation); // http body (model) parameter
            }
            else
            {
                postBody = studentSchoolFoodServiceProgramAssociation; // byte array
            }

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;


            // make the HTTP request
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostStudentSchoolFoodServiceProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // Only the status and headers are returned; Data is null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Indicates the domain model of the relationship between a student and a school
        /// food service program.To support monitoring and tracking of students
        /// receiving benefits of food services programs in a school,the following
        /// information will be needed about each student in support of the program. The
        /// collection of data items is represented in the StudentSchoolFoodServiceProgram
        /// Association resource. A strategy for optimistic concurrency that will enable
        /// API clients to build transactions/units of work around GETs and UPDATE.The API
        /// service will return an ETag value in the response header when returnginga
        /// resource. Caching is important to reduce the load on the servicethrough the use
        /// of client-side caches, proxies and gateways. In this case, the cachingcan be
        /// done on reads of resources using the current header concept of If-None-Match
        /// using the returned ETag value. Any updates to the resourcechanges the ETag
        /// value. When performing updates on a resource, it is recommended by the
        /// HTTP/1.1 Specification to supportthe If-Match header by using the ETag value
        /// returned in the resource GET.If the resource has been updated and the ETag
        /// values do not match, the API willreturn a 412 Precondition Failed.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="studentSchoolFoodServiceProgramAssociation"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the
        /// resource changed. (optional)</param>
        /// <returns></returns>
        public void PutStudentSchoolFoodServiceProgramAssociation(string id, RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation, string ifMatch = null)
        {
            // The response is discarded. A 412 from a stale ifMatch reaches the caller only if
            // ExceptionFactory throws for it.
            PutStudentSchoolFoodServiceProgramAssociationWithHttpInfo(id, studentSchoolFoodServiceProgramAssociation, ifMatch);
        }

        /// <summary>
        /// Indicates the domain model of the relationship between a student and a school
        /// food service program.To support monitoring and tracking of students
        /// receiving benefits of food services programs in a school,the following
        /// information will be needed about each student in support of the program. The
        /// collection of data items is represented in the StudentSchoolFoodServiceProgram
        /// Association resource. A strategy for optimistic concurrency that will enable
        /// API clients to build transactions/units of work around GETs and UPDATE.The API
        /// service will return an ETag value in the response header when returnginga
        /// resource. Caching is important to reduce the load on the servicethrough the use
        /// of client-side caches, proxies and gateways. In this case, the cachingcan be
        /// done on reads of resources using the current header concept of If-None-Match
        /// using the returned ETag value. Any updates to the resourcechanges the ETag
        /// value. When performing updates on a resource, it is recommended by the
        /// HTTP/1.1 Specification to supportthe If-Match header by using the ETag value
        /// returned in the resource GET.If the resource has been updated and the ETag
        /// values do not match, the API willreturn a 412 Precondition Failed.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="studentSchoolFoodServiceProgramAssociation"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the
        /// resource changed. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public ApiResponse<object> PutStudentSchoolFoodServiceProgramAssociationWithHttpInfo(string id, RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSchoolFoodServiceProgramAssociationsApi->PutStudentSchoolFoodServiceProgramAssociation");
            // verify the required parameter 'studentSchoolFoodServiceProgramAssociation' is set
            if (studentSchoolFoodServiceProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentSchoolFoodServiceProgramAssociation' when calling StudentSchoolFoodServiceProgramAssociationsApi->PutStudentSchoolFoodServiceProgramAssociation");

            var path_ = "/ralvobex/studentSchoolFoodServiceProgramAssociations/{id}";

            // path parameters
            var pathParams = new Dictionary<String, String>();

            // query parameters
            var queryParams = new List<KeyValuePair<String, String>>();

            // header parameters
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);

            // form parameters
            var formParams = new Dictionary<String, String>();

            // file parameters
            var fileParams = new Dictionary<String, FileParameter>();

            // body parameter
            object postBody = null;

            var localVarHttpContentTypes = new string[] {
                "application/json"
            };
            var httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);

            var localVarHttpHeaderAccepts = new string[] {
                "application/json"
            };
            var httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The path id names the resource to replace, and the body holds its full new state.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id));
            // path parameter
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The body is serialized only after the If-Match header is set. Neither step depends
            // on the other, but both must happen before CallApi.
            if (studentSchoolFoodServiceProgramAssociation != null && studentSchoolFoodServiceProgramAssociation.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(studentSchoolFoodServiceProgramAssociation); // http body (model) parameter
            }
            else
            {
                postBody = studentSchoolFoodServiceProgramAssociation; // byte array
            }

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;


            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path_,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // A failed precondition (412) reaches this factory as a normal response, and the
                // factory decides whether it throws.
                Exception exception = ExceptionFactory("PutStudentSchoolFoodServiceProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // PUT returns no data. Any new ETag is in these headers.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }

        /// <summary>
        /// Indicates the domain model of the relationship between a student and a school
        /// food service program.To support monitoring and tracking of students
        /// receiving benefits of food services programs in a school,the following
        /// information will be needed about each student in support of the program. The
        /// collection of data items is represented in the StudentSchoolFoodServiceProgram
        /// Association resource. A strategy for optimistic concurrency that will enable
        /// API clients to build transactions/units of work around GETs and UPDATE.The API
        /// service will return an ETag value in the response header when returnginga
        /// resource. Caching is important to reduce the load on the servicethrough the use
        /// of client-side caches, proxies and gateways. In this case, the cachingcan be
        /// done on reads of resources using the current header concept of If-None-Match
        /// using the returned ETag value. Any updates to the resourcechanges the ETag
        /// value. When performing updates on a resource, it is recommended by the
        /// HTTP/1.1 Specification to supportthe If-Match header by using the ETag value
        /// returned in the resource GET.If the resource has been updated and the ETag
        /// values do not match, the API willreturn a 412 Precondition Failed.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="studentSchoolFoodServiceProgramAssociation"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the
        /// resource changed. (optional)</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task PutStudentSchoolFoodServiceProgramAssociationAsync(string id, RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation, string ifMatch = null)
        {
            // Awaiting surfaces factory exceptions, including those for 412, through the Task.
            await PutStudentSchoolFoodServiceProgramAssociationAsyncWithHttpInfo(id, studentSchoolFoodServiceProgramAssociation, ifMatch);

        }

        /// <summary>
        /// Indicates the domain model of the relationship between a student and a school
        /// food service program.To support monitoring and tracking of students
        /// receiving benefits of food services programs in a school,the following
        /// information will be needed about each student in support of the program. The
        /// collection of data items is represented in the StudentSchoolFoodServiceProgram
        /// Association resource. A strategy for optimistic concurrency that will enable
        /// API clients to build transactions/units of work around GETs and UPDATE.The API
        /// service will return an ETag value in the response header when returnginga
        /// resource. Caching is important to reduce the load on the servicethrough the use
        /// of client-side caches, proxies and gateways. In this case, the cachingcan be
        /// done on reads of resources using the current header concept of If-None-Match
        /// using the returned ETag value. Any updates to the resourcechanges the ETag
        /// value. When performing updates on a resource, it is recommended by the
        /// HTTP/1.1 Specification to supportthe If-Match header by using the ETag value
        /// returned in the resource GET.If the resource has been updated and the ETag
        /// values do not match, the API willreturn a 412 Precondition Failed.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="studentSchoolFoodServiceProgramAssociation"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the
        /// resource changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentSchoolFoodServiceProgramAssociationAsyncWithHttpInfo(string id, RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling StudentSchoolFoodServiceProgramAssociationsApi->PutStudentSchoolFoodServiceProgramAssociation");
            // verify the required parameter 'studentSchoolFoodServiceProgramAssociation' is set
            if (studentSchoolFoodServiceProgramAssociation == null)
                throw new ApiException(400, "Missing required parameter 'studentSchoolFoodServiceProgramAssociation' when calling StudentSchoolFoodServiceProgramAssociationsApi->PutStudentSchoolFoodServiceProgramAssociation");

            var path_ = "/ralvobex/studentSchoolFoodServiceProgramAssociations/{id}";

            // path parameters
            var pathParams = new Dictionary<String, String>();

            // query parameters
            var queryParams = new List<KeyValuePair<String, String>>();

            // header parameters
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);

            // form parameters
            var formParams = new Dictionary<String, String>();

            // file parameters
            var fileParams = new Dictionary<String, FileParameter>();

            // body parameter
            object postBody = null;

            var localVarHttpContentTypes = new string[] {
                "application/json"
            };
            var httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);

            var localVarHttpHeaderAccepts = new string[] {
                "application/json"
            };
            var httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // id is non-null here and fills {id}, as in the sync put.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id));
            // path parameter
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // As in the sync put, the model is serialized into the JSON body.
            if (studentSchoolFoodServiceProgramAssociation != null && studentSchoolFoodServiceProgramAssociation.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(studentSchoolFoodServiceProgramAssociation); // http body (model) parameter
            }
            else
            {
                postBody = studentSchoolFoodServiceProgramAssociation; // byte array
            }

            // authentication (oauth2) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;


            // make the HTTP request
            IRestResponse response = (IRestResponse)await this.Configuration.ApiClient.CallApiAsync(path_,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutStudentSchoolFoodServiceProgramAssociation", response);
                if (exception != null) throw exception;
            }

            // Any new ETag for follow-up updates is in these headers.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
    }
}
