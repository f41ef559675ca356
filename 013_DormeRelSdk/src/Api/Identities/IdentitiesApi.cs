/*
 * Calls five identity endpoints, each offered four ways: synchronous or asynchronous, returning
 * just the deserialized data or an ApiResponse that also carries status code and headers. Every
 * call checks its required argument, builds fresh local parameter collections, starts headers from
 * Configuration.DefaultHeader, adds the selected Accept value and, when an access token is set, a
 * Bearer Authorization header, then hands everything to Configuration.ApiClient. The response goes
 * to ExceptionFactory, which may turn it into a thrown exception; otherwise the body is
 * deserialized into the method's result type. Configuration and the exception factory are the only
 * state an instance keeps between calls.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using RestSharp;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Identities;

namespace DormeRel.Sdk.Api.Identities
{
    /// <summary>
    /// Apart from Configuration and the exception factory, every method keeps its request data in
    /// locals, so one call leaves nothing behind that the next call reads.
    /// </summary>
    public class IdentitiesApi : IIdentitiesApi, IApiAccessor
    {
        /// <summary>
        /// Backing field for ExceptionFactory; both constructors overwrite this initial lambda,
        /// which returns no exception for any response, with Configuration.DefaultExceptionFactory.
        /// </summary>
        private DormeRel.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Builds a new Configuration that sets only BasePath, so this client does not use
        /// Configuration.Default; every other setting keeps whatever a new Configuration starts
        /// with.
        /// </summary>
        public IdentitiesApi(String basePath)
        {
            this.Configuration = new DormeRel.Sdk.Client.Configuration { BasePath = basePath };
            ExceptionFactory = DormeRel.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// With no argument or null, falls back to the static Configuration.Default; otherwise
        /// keeps a reference to the given object, so later changes made to it reach this client
        /// too.
        /// </summary>
        public IdentitiesApi(DormeRel.Sdk.Client.Configuration configuration = null)
        {
            if (configuration == null) // use the default one in Configuration
                this.Configuration = DormeRel.Sdk.Client.Configuration.Default;
            else
                this.Configuration = configuration;
            // Set after Configuration is chosen, so both constructors end with the same default
            // factory no matter which configuration was picked.
            ExceptionFactory = DormeRel.Sdk.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Reads the URL held by the RestSharp client inside ApiClient, not Configuration.BasePath;
        /// a null ApiClient, RestClient or BaseUrl makes this throw NullReferenceException.
        /// </summary>
        public String GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Public and settable; every method reads this property afresh for headers, token and
        /// ApiClient, so replacing it after construction changes all calls made afterwards.
        /// </summary>
        public DormeRel.Sdk.Client.Configuration Configuration {get; set;}

        /// <summary>
        /// The setter accepts any delegate, including null; a null factory skips the error check
        /// entirely, so every response, whatever its status code, is deserialized and returned.
        /// </summary>
        public DormeRel.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // A combined delegate would yield only its last target's result, so reads reject
                // it; the check runs on every read and each API method reads twice, meaning a
                // multicast value fails at the next call rather than at assignment.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Returns only Data from IdentitiesCreateWithHttpInfo, dropping status code and headers;
        /// any exception from that method passes straight through.
        /// </summary>
        public string IdentitiesCreate (IdentityCreateRequest request)
        {
             ApiResponse<string> localVarResponse = IdentitiesCreateWithHttpInfo(request);
             return localVarResponse.Data;
        }

        /// <summary>
        /// POSTs the request to /identities and returns the body deserialized as a string; a null
        /// request throws ApiException with code 400 before any network call is made.
        /// </summary>
        public ApiResponse<string> IdentitiesCreateWithHttpInfo (IdentityCreateRequest request)
        {
            // verify the required parameter 'request' is set
            if (request == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'request' when calling IdentitiesApi->IdentitiesCreate");

            // Relative to the base path; of the collections below, this operation fills only the
            // headers and sets a body, leaving path, query, form and file parameters empty.
            var path = "/identities";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copied into a new dictionary so the Accept and Authorization entries added below do
            // not alter Configuration.DefaultHeader for later calls.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            // The JSON type chosen here is passed to CallApi together with the serialized body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            // Add throws ArgumentException if DefaultHeader already held a key spelled exactly
            // "Accept", because the copy keeps those entries; a null selection leaves Accept out.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The request object goes through ApiClient.Serialize and the result, not the object
            // itself, becomes postBody.
            if (request != null && request.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(request); // http body (model) parameter
            }
            else
            {
                postBody = request; // byte array
            }

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Indexer assignment rather than Add, so a Bearer token replaces any Authorization
                // entry copied from DefaultHeader; with a null or empty AccessToken the request
                // carries only what DefaultHeader supplied.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                    Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            // Casts the HttpStatusCode enum to its number, for example NotFound becomes 404; the
            // value is only used in the returned ApiResponse.
            int statusCode = (int)response.StatusCode;
            // The factory, not this method, decides which responses are errors; when it returns
            // null, the body is deserialized and returned even for a non-success status.
            if (ExceptionFactory != null)
            {
                // Receives the public operation name, so one shared factory can word its error for
                // each operation.
                var exception = ExceptionFactory("IdentitiesCreate", response);
                if (exception != null) throw exception;
            }

            // Header names become dictionary keys, so a response that repeats a header name makes
            // ToDictionary throw ArgumentException before any result is returned.
            return new ApiResponse<string>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                        (string) this.Configuration.ApiClient.Deserialize(response, typeof(string)));
        }

        /// <summary>
        /// Returns only the search result from IdentitiesFindWithHttpInfo, discarding status code
        /// and headers.
        /// </summary>
        public IdentitySearchResponse IdentitiesFind (List<string> uniqueIds)
        {
             ApiResponse<IdentitySearchResponse> localVarResponse = IdentitiesFindWithHttpInfo(uniqueIds);
             return localVarResponse.Data;
        }

        /// <summary>
        /// POSTs the list of unique ids to /identities/find; a null list throws ApiException with
        /// 400 before sending, while an empty list passes the guard.
        /// </summary>
        public ApiResponse<IdentitySearchResponse> IdentitiesFindWithHttpInfo (List<string> uniqueIds)
        {
            // verify the required parameter 'uniqueIds' is set
            if (uniqueIds == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'uniqueIds' when calling IdentitiesApi->IdentitiesFind");

            // Although this is a lookup, the ids travel in the request body rather than the URL,
            // unlike IdentitiesGetByIdWithHttpInfo.
            var path = "/identities/find";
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

            // The whole list is handed to Serialize as one body, which is why queryParams stays
            // empty for this operation.
            if (uniqueIds != null && uniqueIds.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(uniqueIds); // http body (model) parameter
            }
            else
            {
                postBody = uniqueIds; // byte array
            }

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                    Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                var exception = ExceptionFactory("IdentitiesFind", response);
                if (exception != null) throw exception;
            }

            // If Deserialize yields null, Data is null and no exception is raised here; a result
            // of another runtime type would make this cast throw InvalidCastException.
            return new ApiResponse<IdentitySearchResponse>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                        (IdentitySearchResponse) this.Configuration.ApiClient.Deserialize(response, typeof(IdentitySearchResponse)));
        }

        /// <summary>
        /// Returns only the identity from IdentitiesGetByIdWithHttpInfo.
        /// </summary>
        public IdentityResponse IdentitiesGetById (string id)
        {
             ApiResponse<IdentityResponse> localVarResponse = IdentitiesGetByIdWithHttpInfo(id);
             return localVarResponse.Data;
        }

        /// <summary>
        /// GETs a single identity; the id goes into the URL path and no body is sent, so only the
        /// header and path collections are filled.
        /// </summary>
        public ApiResponse<IdentityResponse> IdentitiesGetByIdWithHttpInfo (string id)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling IdentitiesApi->IdentitiesGetById");

            // The {id} placeholder is matched by the "id" key added to pathParams further down.
            var path = "/identities/{id}";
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
            // Content-Type is still selected and passed to CallApi even though postBody stays null
            // for this GET.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // ParameterToString turns the id into its path text; an empty string passes the null
            // guard at the top and is not rejected here.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter

            // authentication (OAuthClientSecret) required
            // oauth required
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
                var exception = ExceptionFactory("IdentitiesGetById", response);
                if (exception != null) throw exception;
            }

            // Deserialized into IdentityResponse, a different type from the IdentitySearchResponse
            // returned by Find, Result and Search.
            return new ApiResponse<IdentityResponse>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                        (IdentityResponse) this.Configuration.ApiClient.Deserialize(response, typeof(IdentityResponse)));
        }

        /// <summary>
        /// Returns only the search result from IdentitiesResultWithHttpInfo.
        /// </summary>
        public IdentitySearchResponse IdentitiesResult (string id)
        {
             ApiResponse<IdentitySearchResponse> localVarResponse = IdentitiesResultWithHttpInfo(id);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Apart from its path, result type and operation name, this follows
        /// IdentitiesGetByIdWithHttpInfo step for step: null id throws 400, the id fills a path
        /// placeholder, and the request is a bodiless GET.
        /// </summary>
        public ApiResponse<IdentitySearchResponse> IdentitiesResultWithHttpInfo (string id)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling IdentitiesApi->IdentitiesResult");

            // The id here fills the segment after "results", so the same id string leads to a
            // different resource than in IdentitiesGetById.
            var path = "/identities/results/{id}";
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

            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter

            // authentication (OAuthClientSecret) required
            // oauth required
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
                var exception = ExceptionFactory("IdentitiesResult", response);
                if (exception != null) throw exception;
            }

            // Yields IdentitySearchResponse, not IdentityResponse as in GetById, though both take
            // a single id in the path.
            return new ApiResponse<IdentitySearchResponse>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                        (IdentitySearchResponse) this.Configuration.ApiClient.Deserialize(response, typeof(IdentitySearchResponse)));
        }

        /// <summary>
        /// Returns only the search result from IdentitiesSearchWithHttpInfo.
        /// </summary>
        public IdentitySearchResponse IdentitiesSearch (List<IdentitySearchRequest> criteria)
        {
             ApiResponse<IdentitySearchResponse> localVarResponse = IdentitiesSearchWithHttpInfo(criteria);
             return localVarResponse.Data;
        }

        /// <summary>
        /// POSTs the list of search criteria to /identities/search; a null list throws ApiException
        /// with 400 before sending.
        /// </summary>
        public ApiResponse<IdentitySearchResponse> IdentitiesSearchWithHttpInfo (List<IdentitySearchRequest> criteria)
        {
            // verify the required parameter 'criteria' is set
            if (criteria == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'criteria' when calling IdentitiesApi->IdentitiesSearch");

            var path = "/identities/search";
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

            // The entire criteria list becomes one serialized body; an empty list is not rejected
            // here and is sent like any other.
            if (criteria != null && criteria.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(criteria); // http body (model) parameter
            }
            else
            {
                postBody = criteria; // byte array
            }

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path,
                    Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                // When the factory returns an exception it is thrown here, so nothing is
                // deserialized and the caller gets no ApiResponse.
                var exception = ExceptionFactory("IdentitiesSearch", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<IdentitySearchResponse>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                        (IdentitySearchResponse) this.Configuration.ApiClient.Deserialize(response, typeof(IdentitySearchResponse)));
        }

        /// <summary>
        /// Awaits IdentitiesCreateAsyncWithHttpInfo and returns only Data; exceptions from it
        /// rethrow at this await.
        /// </summary>
        public async System.Threading.Tasks.Task<string> IdentitiesCreateAsync (IdentityCreateRequest request)
        {
             ApiResponse<string> localVarResponse = await IdentitiesCreateAsyncWithHttpInfo(request);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Async twin of IdentitiesCreateWithHttpInfo; because the method is async, the 400
        /// ApiException for a null request is stored in the returned Task and surfaces when it is
        /// awaited, not at the call.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<string>> IdentitiesCreateAsyncWithHttpInfo (IdentityCreateRequest request)
        {
            // verify the required parameter 'request' is set
            if (request == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'request' when calling IdentitiesApi->IdentitiesCreate");

            var path = "/identities";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Built fresh for each call, so overlapping async calls on one instance never share a
            // header dictionary.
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

            if (request != null && request.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(request); // http body (model) parameter
            }
            else
            {
                postBody = request; // byte array
            }

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                    Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            // Reached only after the awaited CallApiAsync completes; the steps from here on match
            // the sync method.
            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                // Passes the same name as the sync method, so an exception factory cannot tell
                // whether a sync or async call produced the response.
                var exception = ExceptionFactory("IdentitiesCreate", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<string>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                        (string) this.Configuration.ApiClient.Deserialize(response, typeof(string)));
        }

        /// <summary>
        /// Awaits the find call and returns only its search result.
        /// </summary>
        public async System.Threading.Tasks.Task<IdentitySearchResponse> IdentitiesFindAsync (List<string> uniqueIds)
        {
             ApiResponse<IdentitySearchResponse> localVarResponse = await IdentitiesFindAsyncWithHttpInfo(uniqueIds);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Async twin of IdentitiesFindWithHttpInfo; a null list still fails with ApiException 400,
        /// but only once the returned Task is awaited.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<IdentitySearchResponse>> IdentitiesFindAsyncWithHttpInfo (List<string> uniqueIds)
        {
            // verify the required parameter 'uniqueIds' is set
            if (uniqueIds == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'uniqueIds' when calling IdentitiesApi->IdentitiesFind");

            var path = "/identities/find";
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

            if (uniqueIds != null && uniqueIds.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(uniqueIds); // http body (model) parameter
            }
            else
            {
                postBody = uniqueIds; // byte array
            }

            // authentication (OAuthClientSecret) required
            // oauth required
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
                var exception = ExceptionFactory("IdentitiesFind", response);
                if (exception != null) throw exception;
            }

            // Same deserialization and cast as the sync find, so a null result again leaves Data
            // null.
            return new ApiResponse<IdentitySearchResponse>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                        (IdentitySearchResponse) this.Configuration.ApiClient.Deserialize(response, typeof(IdentitySearchResponse)));
        }

        /// <summary>
        /// Awaits the get-by-id call and returns only the identity.
        /// </summary>
        public async System.Threading.Tasks.Task<IdentityResponse> IdentitiesGetByIdAsync (string id)
        {
             ApiResponse<IdentityResponse> localVarResponse = await IdentitiesGetByIdAsyncWithHttpInfo(id);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Async twin of IdentitiesGetByIdWithHttpInfo: a bodiless GET with the id in the path; a
        /// null id faults the returned Task with ApiException 400.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<IdentityResponse>> IdentitiesGetByIdAsyncWithHttpInfo (string id)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling IdentitiesApi->IdentitiesGetById");

            var path = "/identities/{id}";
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

            // Must run before CallApiAsync so the {id} placeholder in path has its value.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter

            // authentication (OAuthClientSecret) required
            // oauth required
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
                // Uses "IdentitiesGetById" without an Async suffix, matching the name the sync
                // method passes.
                var exception = ExceptionFactory("IdentitiesGetById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<IdentityResponse>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                        (IdentityResponse) this.Configuration.ApiClient.Deserialize(response, typeof(IdentityResponse)));
        }

        /// <summary>
        /// Awaits the result call and returns only its search result.
        /// </summary>
        public async System.Threading.Tasks.Task<IdentitySearchResponse> IdentitiesResultAsync (string id)
        {
             ApiResponse<IdentitySearchResponse> localVarResponse = await IdentitiesResultAsyncWithHttpInfo(id);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Async twin of IdentitiesResultWithHttpInfo, fetching /identities/results/{id}; a null id
        /// faults the returned Task with ApiException 400.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<IdentitySearchResponse>> IdentitiesResultAsyncWithHttpInfo (string id)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling IdentitiesApi->IdentitiesResult");

            var path = "/identities/results/{id}";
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

            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter

            // authentication (OAuthClientSecret) required
            // oauth required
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
                var exception = ExceptionFactory("IdentitiesResult", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<IdentitySearchResponse>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                        (IdentitySearchResponse) this.Configuration.ApiClient.Deserialize(response, typeof(IdentitySearchResponse)));
        }

        /// <summary>
        /// Awaits the search call and returns only its search result.
        /// </summary>
        public async System.Threading.Tasks.Task<IdentitySearchResponse> IdentitiesSearchAsync (List<IdentitySearchRequest> criteria)
        {
             ApiResponse<IdentitySearchResponse> localVarResponse = await IdentitiesSearchAsyncWithHttpInfo(criteria);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Async twin of IdentitiesSearchWithHttpInfo; the criteria list is POSTed as one body and
        /// a null list faults the returned Task with ApiException 400.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<IdentitySearchResponse>> IdentitiesSearchAsyncWithHttpInfo (List<IdentitySearchRequest> criteria)
        {
            // verify the required parameter 'criteria' is set
            if (criteria == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'criteria' when calling IdentitiesApi->IdentitiesSearch");

            var path = "/identities/search";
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

            // As in the sync search, the whole list is serialized at once, so no criterion appears
            // in the URL.
            if (criteria != null && criteria.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(criteria); // http body (model) parameter
            }
            else
            {
                postBody = criteria; // byte array
            }

            // authentication (OAuthClientSecret) required
            // oauth required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The token is read at this point, so a change to Configuration.AccessToken before
                // this line still reaches this request.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                    Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                    pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;
            if (ExceptionFactory != null)
            {
                // A non-null exception from the factory is thrown here and faults the Task the
                // caller awaits.
                var exception = ExceptionFactory("IdentitiesSearch", response);
                if (exception != null) throw exception;
            }

            // Headers are collected with ToDictionary, so a repeated header name faults the Task
            // with ArgumentException instead of returning a result.
            return new ApiResponse<IdentitySearchResponse>(statusCode,
                        response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                        (IdentitySearchResponse) this.Configuration.ApiClient.Deserialize(response, typeof(IdentitySearchResponse)));
        }
    }
}
