/*
 * Wraps one REST resource path, '/ralvobex/electronicMailTypeDescriptors', with operations to list
 * records, read the deletes feed, fetch, create, replace and delete a record by id. Each operation
 * comes in four forms: a plain sync call, a sync WithHttpInfo call, and async versions of both.
 * The plain forms only forward to their WithHttpInfo partner and keep its Data. Every WithHttpInfo
 * body runs the same steps in the same order: check required arguments, copy the default headers,
 * add Accept, add optional conditional and snapshot headers and query filters, add the bearer
 * token, send through Configuration.ApiClient, pass the response to ExceptionFactory, then wrap
 * status, headers and any deserialized body.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Request methods keep no per-request fields: each call builds fresh parameter dictionaries.
    /// The only state shared across calls, and across threads using one instance, is the
    /// Configuration object and the exception factory. Both are read at call time, so a change to
    /// either affects the next request.
    /// </summary>
    public class ElectronicMailTypeDescriptorsApi : IElectronicMailTypeDescriptorsApi, IApiAccessor
    {
        /// <summary>
        /// The initial delegate returns null for every operation name and response, so it never
        /// produces an exception. Both constructors replace it straight away with the
        /// configuration's default factory.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;
        /// <summary>
        /// Builds a Configuration that has only BasePath set, instead of using
        /// Configuration.Default. Headers and access token added later through this instance
        /// therefore stay with this api object unless the same Configuration is handed to others.
        /// </summary>
        public ElectronicMailTypeDescriptorsApi(String basePath)
        {
            this.Configuration = new Configuration { BasePath = basePath };
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }
        /// <summary>
        /// With no argument, or with null, the instance uses Configuration.Default. Any headers or
        /// token put on that object then apply to this api object as well as to any other that fell
        /// back to it.
        /// </summary>
        public ElectronicMailTypeDescriptorsApi(Configuration configuration = null)
        {
            if (configuration == null)
                this.Configuration = Configuration.Default;
            else
                this.Configuration = configuration;
            // This replaces the null-returning field initializer, so errors are mapped by the
            // configuration's default factory unless the caller later assigns a different delegate
            // through the property.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }
        /// <summary>
        /// Reads the URL back from the RestClient inside ApiClient, not from a string kept by this
        /// class. The result is whatever base address the client that sends the requests holds at
        /// this moment.
        /// </summary>
        public String GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }
        [Obsolete("SetBasePath is deprecated, please do 'Configuration.ApiClient = new ApiClient(\"http://new-path\")' instead.")]
        public void SetBasePath(String basePath)
        {
        }
        /// <summary>
        /// Every request method dereferences this property without a null check. Setting it to null
        /// makes the next call fail before any request is sent, and assigning a different
        /// Configuration redirects all later calls on this instance.
        /// </summary>
        public Configuration Configuration { get; set; }
        /// <summary>
        /// Wraps the private delegate so that every read can reject a combined (multicast)
        /// delegate. Request methods read this property once per call, after the response arrives.
        /// </summary>
        public ExceptionFactory ExceptionFactory
        {
            get
            {
                // A delegate built with + or += has more than one entry in its invocation list,
                // while invoking it would yield only the last result. For example, after assigning
                // f1 + f2 the length is 2, so the first request that reads this property throws
                // InvalidOperationException. The assignment itself succeeds; the failure shows up
                // on read.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                return _exceptionFactory;
            }
            // Null is accepted here. Request methods check for null and then skip error mapping,
            // so each response, whatever its status, is returned as an ApiResponse.
            set { _exceptionFactory = value; }
        }
        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // ReadOnlyDictionary is a read-only view over the live Configuration.DefaultHeader,
            // not a snapshot. Later additions to the configuration show through it, but callers
            // cannot change headers through the returned object.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }
        [Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            // The header goes into the shared Configuration. It is therefore copied into every
            // later request from this instance, and from any other api object that holds the same
            // Configuration.
            this.Configuration.AddDefaultHeader(key, value);
        }
        /// <summary>
        /// Drops the ApiResponse, so status and headers are lost. A failed delete is visible to the
        /// caller only if ExceptionFactory turns the response into an exception.
        /// </summary>
        public void DeleteElectronicMailTypeDescriptorById(string id, string ifMatch = null)
        {
            DeleteElectronicMailTypeDescriptorByIdWithHttpInfo(id, ifMatch);
        }
        public ApiResponse<Object> DeleteElectronicMailTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // A null id is rejected locally with an ApiException carrying 400, before any header
            // work or network traffic. An empty string is not null and passes this check.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling ElectronicMailTypeDescriptorsApi->DeleteElectronicMailTypeDescriptorById");
            // The '{id}' placeholder is filled from the 'id' entry that pathParams gets further
            // down. The key name and the placeholder name must stay identical.
            var path_ = "/ralvobex/electronicMailTypeDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The default headers are copied into a new dictionary, so the per-call entries added
            // below never leak back into Configuration.DefaultHeader. The copy uses the default
            // string comparer, so header-name matching is case-sensitive.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
            // The DELETE request carries no body (postBody stays null), but a content type is
            // still chosen from this list and passed to CallApi.
            String[] httpContentTypes = new String[] {
                "application/json"
            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            // SelectHeaderAccept may return null, and then no Accept header is sent at all.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            // Dictionary.Add throws ArgumentException if the copied defaults already contain the
            // exact key 'Accept'. That header therefore must not be set through
            // Configuration.DefaultHeader when the accept list yields a value.
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id));
            // If-Match is sent only when a tag is given. Under HTTP conditional-request rules, the
            // server applies the delete only if the record's current entity tag matches. Add
            // throws if the defaults already hold 'If-Match'.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch));
            // The indexer is used instead of Add, so a non-empty token replaces any Authorization
            // default without throwing. For a token 'abc' the header becomes 'Bearer abc'. A null
            // or empty token leaves whatever the defaults held, if anything.
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            // Blocks until ApiClient returns. The result is cast to IRestResponse because its
            // status code and headers are read below.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path_, global::RestSharp.Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            var statusCode = response.StatusCode;
            // The operation name passed in lets one shared factory word its errors per call.
            // Whether a 4xx or 5xx status throws depends entirely on that factory; if it returns
            // null, the status is only reported in the returned ApiResponse.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteElectronicMailTypeDescriptorById", response);
                if (exception != null) throw exception;
            }
            // Data is null because a delete has no body to read. ToDictionary throws
            // ArgumentException if the response holds two headers with the same name, and each
            // value is reduced to its ToString form.
            return new ApiResponse<Object>((int)statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
        /// <summary>
        /// Awaits the WithHttpInfo call and discards its ApiResponse, mirroring the sync wrapper.
        /// </summary>
        public async System.Threading.Tasks.Task DeleteElectronicMailTypeDescriptorByIdAsync(string id, string ifMatch = null)
        {
            await DeleteElectronicMailTypeDescriptorByIdAsyncWithHttpInfo(id, ifMatch);
            }
        /// <summary>
        /// Runs the same steps, checks and header rules as the sync delete. Only the send is
        /// awaited, and the exception factory runs after that await completes.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteElectronicMailTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling ElectronicMailTypeDescriptorsApi->DeleteElectronicMailTypeDescriptorById");
            var path_ = "/ralvobex/electronicMailTypeDescriptors/{id}";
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
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id));
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch));
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            // Awaiting CallApiAsync frees the calling thread while the request is in flight.
            // Everything before this line runs synchronously on the caller's thread.
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, global::RestSharp.Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            var statusCode = response.StatusCode;
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteElectronicMailTypeDescriptorById", response);
                if (exception != null) throw exception;
            }
            return new ApiResponse<Object>((int)statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
        /// <summary>
        /// Returns only the deserialized list of deleted entries. Status code and headers are
        /// dropped.
        /// </summary>
        public List<DeletedResource> DeletesElectronicMailTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, String snapshotIdentifier = null)
        {
            ApiResponse<List<DeletedResource>> localVarResponse = DeletesElectronicMailTypeDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, snapshotIdentifier);
            return localVarResponse.Data;
        }
        /// <summary>
        /// Takes no required arguments, so it never throws locally for missing input. '/deletes' is
        /// a fixed segment with no placeholder, and pathParams stays empty.
        /// </summary>
        public ApiResponse<List<DeletedResource>> DeletesElectronicMailTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, String snapshotIdentifier = null)
        {
            var path_ = "/ralvobex/electronicMailTypeDescriptors/deletes";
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
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
            // Each filter is appended only when it is not null, in the order offset, limit,
            // minChangeVersion, maxChangeVersion. For example, offset 0 with limit 25 and the rest
            // null adds exactly the offset and limit pairs: 0 is a value, not null, so it is still
            // sent.
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The two change-version bounds are added independently. Either can be sent without
            // the other, and the code does not compare them.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // The snapshot identifier travels as a header, not a query pair. Add throws if the
            // copied defaults already contain 'Snapshot-Identifier'.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier));
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            // Sent as GET with postBody null, so queryParams and headers carry all of the
            // filtering.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path_, global::RestSharp.Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            var statusCode = response.StatusCode;
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesElectronicMailTypeDescriptors", response);
                if (exception != null) throw exception;
            }
            // The body is deserialized as List<DeletedResource> and cast to that type. Header
            // conversion throws on duplicate header names, as in the other methods.
            return new ApiResponse<List<DeletedResource>>((int)statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), (List<DeletedResource>)this.Configuration.ApiClient.Deserialize(response, typeof(List<DeletedResource>)));
        }
        /// <summary>
        /// Async counterpart of the plain deletes call. It awaits the WithHttpInfo form and keeps
        /// only Data.
        /// </summary>
        public async System.Threading.Tasks.Task<List<DeletedResource>> DeletesElectronicMailTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, String snapshotIdentifier = null)
        {
            ApiResponse<List<DeletedResource>> localVarResponse = await DeletesElectronicMailTypeDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, snapshotIdentifier);
            return localVarResponse.Data;

        }
        /// <summary>
        /// Mirrors the sync deletes request step for step. Only the send is awaited before the
        /// exception factory and deserialization run.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesElectronicMailTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, String snapshotIdentifier = null)
        {
            var path_ = "/ralvobex/electronicMailTypeDescriptors/deletes";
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
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier));
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, global::RestSharp.Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            var statusCode = response.StatusCode;
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesElectronicMailTypeDescriptors", response);
                if (exception != null) throw exception;
            }
            return new ApiResponse<List<DeletedResource>>((int)statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), (List<DeletedResource>)this.Configuration.ApiClient.Deserialize(response, typeof(List<DeletedResource>)));
        }
        /// <summary>
        /// Forwards all seven optional filters unchanged and returns only the deserialized list.
        /// </summary>
        public List<RalvoBexElectronicMailTypeDescriptor> GetElectronicMailTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? electronicMailTypeDescriptorId = null, String snapshotIdentifier = null)
        {
            ApiResponse<List<RalvoBexElectronicMailTypeDescriptor>> localVarResponse = GetElectronicMailTypeDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, electronicMailTypeDescriptorId, snapshotIdentifier);
            return localVarResponse.Data;
        }
        /// <summary>
        /// Builds the list request with the same paging and change-version filters as the deletes
        /// feed, plus totalCount and a numeric id filter. No argument is required, so an all-null
        /// call sends just the Accept and any token and default headers.
        /// </summary>
        public ApiResponse<List<RalvoBexElectronicMailTypeDescriptor>> GetElectronicMailTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? electronicMailTypeDescriptorId = null, String snapshotIdentifier = null)
        {
            var path_ = "/ralvobex/electronicMailTypeDescriptors";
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
            // Because the parameter is bool?, false still counts as a value and is sent. Only null
            // leaves totalCount out of the query.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // This numeric id goes into the query string, unlike the string id that the by-id
            // methods place in the path.
            if (electronicMailTypeDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "electronicMailTypeDescriptorId", electronicMailTypeDescriptorId)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier));
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            // GET with no body. Paging and filtering rest entirely on queryParams and the snapshot
            // header.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path_, global::RestSharp.Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            var statusCode = response.StatusCode;
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetElectronicMailTypeDescriptors", response);
                if (exception != null) throw exception;
            }
            // The response body is read as a list of RalvoBexElectronicMailTypeDescriptor. Any
            // paging or count information the server puts in headers stays available only through
            // this ApiResponse, not through the plain wrapper.
            return new ApiResponse<List<RalvoBexElectronicMailTypeDescriptor>>((int)statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), (List<RalvoBexElectronicMailTypeDescriptor>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexElectronicMailTypeDescriptor>)));
        }
        /// <summary>
        /// Awaits the async WithHttpInfo form and returns its Data, losing status and headers.
        /// </summary>
        public async System.Threading.Tasks.Task<List<RalvoBexElectronicMailTypeDescriptor>> GetElectronicMailTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? electronicMailTypeDescriptorId = null, String snapshotIdentifier = null)
        {
            ApiResponse<List<RalvoBexElectronicMailTypeDescriptor>> localVarResponse = await GetElectronicMailTypeDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, electronicMailTypeDescriptorId, snapshotIdentifier);
            return localVarResponse.Data;

        }
        /// <summary>
        /// Same request as the sync list call, with the send awaited. Argument order must match the
        /// sync version, since the wrappers forward positionally.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexElectronicMailTypeDescriptor>>> GetElectronicMailTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? electronicMailTypeDescriptorId = null, String snapshotIdentifier = null)
        {
            var path_ = "/ralvobex/electronicMailTypeDescriptors";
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
            if (electronicMailTypeDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "electronicMailTypeDescriptorId", electronicMailTypeDescriptorId)); // query parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier));
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, global::RestSharp.Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            var statusCode = response.StatusCode;
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetElectronicMailTypeDescriptors", response);
                if (exception != null) throw exception;
            }
            return new ApiResponse<List<RalvoBexElectronicMailTypeDescriptor>>((int)statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), (List<RalvoBexElectronicMailTypeDescriptor>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexElectronicMailTypeDescriptor>)));
        }
        /// <summary>
        /// Returns just the deserialized record for the given id.
        /// </summary>
        public RalvoBexElectronicMailTypeDescriptor GetElectronicMailTypeDescriptorsById(string id, string ifNoneMatch = null, String snapshotIdentifier = null)
        {
            ApiResponse<RalvoBexElectronicMailTypeDescriptor> localVarResponse = GetElectronicMailTypeDescriptorsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
            return localVarResponse.Data;
        }
        /// <summary>
        /// A null id throws ApiException with 400 before any request. Optional If-None-Match and
        /// snapshot headers are added only when non-null.
        /// </summary>
        public ApiResponse<RalvoBexElectronicMailTypeDescriptor> GetElectronicMailTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, String snapshotIdentifier = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling ElectronicMailTypeDescriptorsApi->GetElectronicMailTypeDescriptorsById");
            var path_ = "/ralvobex/electronicMailTypeDescriptors/{id}";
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
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id));
            // Per HTTP, If-None-Match with a tag that still matches lets the server answer 304
            // with no body. What Data becomes in that case depends on Deserialize and on the
            // exception factory.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch));
            // Add throws if the defaults already hold this header name, as in the list methods.
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier));
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path_, global::RestSharp.Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            var statusCode = response.StatusCode;
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetElectronicMailTypeDescriptorsById", response);
                if (exception != null) throw exception;
            }
            // The body is deserialized as a single RalvoBexElectronicMailTypeDescriptor and cast
            // to that type.
            return new ApiResponse<RalvoBexElectronicMailTypeDescriptor>((int)statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), (RalvoBexElectronicMailTypeDescriptor)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexElectronicMailTypeDescriptor)));
        }
        /// <summary>
        /// Async form of the by-id read. It awaits the WithHttpInfo call and keeps only Data.
        /// </summary>
        public async System.Threading.Tasks.Task<RalvoBexElectronicMailTypeDescriptor> GetElectronicMailTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, String snapshotIdentifier = null)
        {
            ApiResponse<RalvoBexElectronicMailTypeDescriptor> localVarResponse = await GetElectronicMailTypeDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
            return localVarResponse.Data;

        }
        /// <summary>
        /// Repeats the sync by-id checks and headers, awaiting only the send.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexElectronicMailTypeDescriptor>> GetElectronicMailTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, String snapshotIdentifier = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling ElectronicMailTypeDescriptorsApi->GetElectronicMailTypeDescriptorsById");
            var path_ = "/ralvobex/electronicMailTypeDescriptors/{id}";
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
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id));
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch));
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier));
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, global::RestSharp.Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            var statusCode = response.StatusCode;
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetElectronicMailTypeDescriptorsById", response);
                if (exception != null) throw exception;
            }
            return new ApiResponse<RalvoBexElectronicMailTypeDescriptor>((int)statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), (RalvoBexElectronicMailTypeDescriptor)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexElectronicMailTypeDescriptor)));
        }
        /// <summary>
        /// Discards the response. A successful create reports nothing to the caller, and only the
        /// exception factory can signal failure.
        /// </summary>
        public void PostElectronicMailTypeDescriptor(RalvoBexElectronicMailTypeDescriptor electronicMailTypeDescriptor)
        {
            PostElectronicMailTypeDescriptorWithHttpInfo(electronicMailTypeDescriptor);
        }
        /// <summary>
        /// The model is required: null throws ApiException with 400 locally. No path parameter is
        /// used, since the create goes to the collection path.
        /// </summary>
        public ApiResponse<Object> PostElectronicMailTypeDescriptorWithHttpInfo(RalvoBexElectronicMailTypeDescriptor electronicMailTypeDescriptor)
        {
            if (electronicMailTypeDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'electronicMailTypeDescriptor' when calling ElectronicMailTypeDescriptorsApi->PostElectronicMailTypeDescriptor");
            var path_ = "/ralvobex/electronicMailTypeDescriptors";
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
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
            // ApiClient.Serialize turns the model into the request body here, after the Accept
            // header is set and before the token is added. This is the only place the model is
            // read.
            if (electronicMailTypeDescriptor != null && electronicMailTypeDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(electronicMailTypeDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = electronicMailTypeDescriptor; // byte array
            }
            // The token step comes after the body is built, but order does not matter here because
            // body and headers are held separately until CallApi.
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            // POST to the collection path. Data in the result is null, so any location or tag the
            // server returns is reachable only through the headers of the ApiResponse.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path_, global::RestSharp.Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            var statusCode = response.StatusCode;
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostElectronicMailTypeDescriptor", response);
                if (exception != null) throw exception;
            }
            return new ApiResponse<Object>((int)statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
        /// <summary>
        /// Awaits the async create and ignores its ApiResponse.
        /// </summary>
        public async System.Threading.Tasks.Task PostElectronicMailTypeDescriptorAsync(RalvoBexElectronicMailTypeDescriptor electronicMailTypeDescriptor)
        {
            await PostElectronicMailTypeDescriptorAsyncWithHttpInfo(electronicMailTypeDescriptor);
            }
        /// <summary>
        /// Same checks, serialization and headers as the sync create. Only the send is awaited.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostElectronicMailTypeDescriptorAsyncWithHttpInfo(RalvoBexElectronicMailTypeDescriptor electronicMailTypeDescriptor)
        {
            if (electronicMailTypeDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'electronicMailTypeDescriptor' when calling ElectronicMailTypeDescriptorsApi->PostElectronicMailTypeDescriptor");
            var path_ = "/ralvobex/electronicMailTypeDescriptors";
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
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
            if (electronicMailTypeDescriptor != null && electronicMailTypeDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(electronicMailTypeDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = electronicMailTypeDescriptor; // byte array
            }
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, global::RestSharp.Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            var statusCode = response.StatusCode;
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostElectronicMailTypeDescriptor", response);
                if (exception != null) throw exception;
            }
            return new ApiResponse<Object>((int)statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
        /// <summary>
        /// Forwards id, model and optional If-Match. The ApiResponse is discarded.
        /// </summary>
        public void PutElectronicMailTypeDescriptor(string id, RalvoBexElectronicMailTypeDescriptor electronicMailTypeDescriptor, string ifMatch = null)
        {
            PutElectronicMailTypeDescriptorWithHttpInfo(id, electronicMailTypeDescriptor, ifMatch);
        }
        /// <summary>
        /// Both id and model are required. id is checked first, so when both are null the
        /// ApiException names 'id'.
        /// </summary>
        public ApiResponse<Object> PutElectronicMailTypeDescriptorWithHttpInfo(string id, RalvoBexElectronicMailTypeDescriptor electronicMailTypeDescriptor, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling ElectronicMailTypeDescriptorsApi->PutElectronicMailTypeDescriptor");
            if (electronicMailTypeDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'electronicMailTypeDescriptor' when calling ElectronicMailTypeDescriptorsApi->PutElectronicMailTypeDescriptor");
            var path_ = "/ralvobex/electronicMailTypeDescriptors/{id}";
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
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
            // The id fills the '{id}' placeholder and If-Match is optional. With If-Match, under
            // HTTP conditional-request rules, the replace applies only if the stored record still
            // has that tag.
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id));
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch));
            // The model is serialized into the request body after the path and conditional headers
            // are prepared, exactly as in the create call.
            if (electronicMailTypeDescriptor != null && electronicMailTypeDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(electronicMailTypeDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = electronicMailTypeDescriptor; // byte array
            }
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            // PUT to the item path with the serialized body. Data in the result is null, as for
            // the other write operations.
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path_, global::RestSharp.Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            var statusCode = response.StatusCode;
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutElectronicMailTypeDescriptor", response);
                if (exception != null) throw exception;
            }
            return new ApiResponse<Object>((int)statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
        /// <summary>
        /// Async wrapper for the replace. It awaits the WithHttpInfo form and returns no value.
        /// </summary>
        public async System.Threading.Tasks.Task PutElectronicMailTypeDescriptorAsync(string id, RalvoBexElectronicMailTypeDescriptor electronicMailTypeDescriptor, string ifMatch = null)
        {
            await PutElectronicMailTypeDescriptorAsyncWithHttpInfo(id, electronicMailTypeDescriptor, ifMatch);
            }
        /// <summary>
        /// Mirrors the sync replace, including the order of its null checks. Only CallApiAsync is
        /// awaited before the exception factory runs.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutElectronicMailTypeDescriptorAsyncWithHttpInfo(string id, RalvoBexElectronicMailTypeDescriptor electronicMailTypeDescriptor, string ifMatch = null)
        {
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling ElectronicMailTypeDescriptorsApi->PutElectronicMailTypeDescriptor");
            if (electronicMailTypeDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'electronicMailTypeDescriptor' when calling ElectronicMailTypeDescriptorsApi->PutElectronicMailTypeDescriptor");
            var path_ = "/ralvobex/electronicMailTypeDescriptors/{id}";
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
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);
            if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id));
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch));
            if (electronicMailTypeDescriptor != null && electronicMailTypeDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(electronicMailTypeDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = electronicMailTypeDescriptor; // byte array
            }
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, global::RestSharp.Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, httpContentType);
            var statusCode = response.StatusCode;
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutElectronicMailTypeDescriptor", response);
                if (exception != null) throw exception;
            }
            return new ApiResponse<Object>((int)statusCode, response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
        }
    }
}
