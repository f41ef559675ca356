/*
 * Wraps the HTTP endpoints under /ralvobex/telephoneNumberTypeDescriptors for listing, reading by
 * id, listing deletions, creating, replacing and deleting, each as a blocking call and as an
 * awaitable Task. Each thin method calls its WithHttpInfo counterpart and keeps only the body, or
 * nothing. The WithHttpInfo methods check required arguments and build fresh path, query and
 * header collections seeded from Configuration.DefaultHeader. They add Accept, optional
 * conditional and snapshot headers and a bearer token, then send through Configuration.ApiClient.
 * ExceptionFactory may turn the response into a thrown exception; otherwise status, headers and
 * deserialized body are wrapped in an ApiResponse.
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
    /// The only instance state is Configuration and the exception factory. Every request method
    /// rebuilds its own collections and reads Configuration again on each call, so replacing
    /// Configuration takes effect from the next request.
    /// </summary>
    public class TelephoneNumberTypeDescriptorsApi : ITelephoneNumberTypeDescriptorsApi, IApiAccessor
    {
        /// <summary>
        /// Backing field for ExceptionFactory. The initializer lambda returns null for any
        /// response, which would let every response through. Both constructors overwrite it with
        /// Configuration.DefaultExceptionFactory before the instance is handed out.
        /// </summary>
        private DormeRel.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;
        /// <summary>
        /// Builds a new Configuration with only BasePath assigned, rather than using
        /// Configuration.Default.
        /// </summary>
        public TelephoneNumberTypeDescriptorsApi(String basePath)
        {
            this.Configuration = new Configuration { BasePath = basePath };

            // Replaces the null-returning initializer with the shared default factory, so
            // responses from this instance are checked by that factory.
            ExceptionFactory = Client.Configuration.DefaultExceptionFactory;
        }
        /// <summary>
        /// Passing null, or no argument, falls back to the static Configuration.Default, so
        /// instances built this way read whatever that static member returns. Pass an explicit
        /// instance to keep settings such as the access token and default headers separate per
        /// object.
        /// </summary>
        public TelephoneNumberTypeDescriptorsApi(Client.Configuration configuration = null)
        {
            if (configuration == null)
                this.Configuration = Client.Configuration.Default;
            else
                this.Configuration = configuration;

            // Both constructors finish with the same default factory, so how responses are checked
            // does not depend on which constructor was used.
            ExceptionFactory = Client.Configuration.DefaultExceptionFactory;
        }
        /// <summary>
        /// Reads the base URL from the RestSharp client inside Configuration.ApiClient at the
        /// moment of the call, so it reflects any later replacement of Configuration or its
        /// ApiClient.
        /// </summary>
        public String GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }
        [Obsolete("SetBasePath is deprecated, please do 'Configuration.ApiClient = new ApiClient(\"http://new-path\")' instead.")]
        public void SetBasePath(String basePath)
        {
            return;
        }
        /// <summary>
        /// Every request method dereferences this for ApiClient, DefaultHeader and AccessToken
        /// without a null check, so it must hold a Configuration whenever a request method runs.
        /// </summary>
        public Configuration Configuration { get; set; }
        /// <summary>
        /// Each request method reads this getter twice per call, once for the null test and once to
        /// invoke it, so the multicast check runs on every request. Assigning null skips the check
        /// entirely, and requests then return an ApiResponse whatever the status code.
        /// </summary>
        public DormeRel.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // Invoking a delegate combined with + returns only the last target's result.
                // Rejecting any invocation list longer than one keeps earlier factories from being
                // silently ignored.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            // The setter does no checking. A multicast delegate is accepted here and only fails
            // when the getter is next read, which happens inside a request method after the HTTP
            // call has been made.
            set { _exceptionFactory = value; }
        }
        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // ReadOnlyDictionary wraps rather than copies, so later changes to
            // Configuration.DefaultHeader show through the returned object.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }
        [Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            // The header is added on the Configuration object, so every API object holding that
            // same Configuration picks it up on its next request, not only this one.
            this.Configuration.AddDefaultHeader(key, value);
        }
        /// <summary>
        /// Blocking delete that discards the ApiResponse. Failures surface only as exceptions, from
        /// the id check or from ExceptionFactory.
        /// </summary>
        public void DeleteTelephoneNumberTypeDescriptorById(string id, string ifMatch = null)
        {
             DeleteTelephoneNumberTypeDescriptorByIdWithHttpInfo(id, ifMatch);
        }
        /// <summary>
        /// Issues DELETE /ralvobex/telephoneNumberTypeDescriptors/{id}. ifMatch, when given,
        /// travels as an If-Match header, the standard HTTP precondition on the resource's current
        /// version. The returned ApiResponse carries status and headers with null Data, since no
        /// body is deserialized.
        /// </summary>
        public ApiResponse<Object> DeleteTelephoneNumberTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null)
        {
            // Throws before any network traffic; the 400 in this ApiException is set locally, not
            // received from a server. An empty string is not rejected and goes on as the path
            // value.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling TelephoneNumberTypeDescriptorsApi->DeleteTelephoneNumberTypeDescriptorById");

            // The {id} placeholder corresponds to the pathParams entry keyed "id" added below, so
            // the two spellings must stay the same.
            var path_ = "/ralvobex/telephoneNumberTypeDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copying DefaultHeader into a new dictionary lets this request add Accept, If-Match
            // and Authorization without altering the shared defaults. Accept and If-Match use Add,
            // which throws ArgumentException if the defaults already hold that exact key.
            // Authorization uses the indexer and so overwrites a default Authorization header.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // DELETE sends no body, so postBody stays null when handed to CallApi.
            Object postBody = null;

            var apiRequestContentType = new string[] {
                "application/json"
            };
            // The chosen Content-Type goes straight to CallApi as its last argument. Unlike
            // Accept, it is never placed in headerParams.
            var apiRequestContentTypeResult = this.Configuration.ApiClient.SelectHeaderContentType(apiRequestContentType);

            var apiRequestAccept = new string[] {
                "application/json"
            };
            var apiRequestAcceptResult = this.Configuration.ApiClient.SelectHeaderAccept(apiRequestAccept);
            // Accept is added only when SelectHeaderAccept returns a value; a null result sends
            // the request without an Accept header.
            if (apiRequestAcceptResult != null)
                headerParams.Add("Accept", apiRequestAcceptResult);

            // path (path) parameter
            if(id != null)
                pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id));
            // header (header) parameter
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch));

            // Authentication setting, if any
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path_, Method.DELETE,
                queryParams, postBody, headerParams, formParams, fileParams, pathParams, apiRequestContentTypeResult);

            // The request has already been sent here. StatusCode is RestSharp's HttpStatusCode,
            // later cast to int, so NoContent becomes 204.
            var statusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The name passed is the public operation name, which the async variant passes
                // too, so a factory cannot tell the two apart by name.
                Exception exception = ExceptionFactory("DeleteTelephoneNumberTypeDescriptorById", response);
                // A null from the factory means the response is accepted and falls through to the
                // return. A non-null exception is thrown as is, so the caller sees whatever type
                // the factory built.
                if (exception != null) throw exception;
            }

            // Headers are flattened with ToDictionary keyed by name, each value turned into a
            // string. ToDictionary throws ArgumentException if the response repeats a header name.
            // Data is null because no body is read for a delete.
            return new ApiResponse<Object>((int)statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Awaits the async variant and drops its ApiResponse. Exceptions from the id check or from
        /// ExceptionFactory surface when the returned Task is awaited.
        /// </summary>
        public async System.Threading.Tasks.Task DeleteTelephoneNumberTypeDescriptorByIdAsync(string id, string ifMatch = null)
        {
             await DeleteTelephoneNumberTypeDescriptorByIdAsyncWithHttpInfo(id, ifMatch);
        }
        /// <summary>
        /// Builds the same request as the blocking delete, but awaits the exchange through
        /// CallApiAsync. Argument checks and header building run synchronously before the first
        /// await.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteTelephoneNumberTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null)
        {
            // Because the method is async, this exception is stored in the returned Task instead
            // of escaping the call itself.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling TelephoneNumberTypeDescriptorsApi->DeleteTelephoneNumberTypeDescriptorById");

            var path_ = "/ralvobex/telephoneNumberTypeDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // A fresh copy per call means concurrent tasks never write to one shared header
            // dictionary.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            var apiRequestContentType = new string[] {
                "application/json"
            };
            var apiRequestContentTypeResult = this.Configuration.ApiClient.SelectHeaderContentType(apiRequestContentType);

            var apiRequestAccept = new string[] {
                "application/json"
            };
            // Same single application/json candidate as the other operations; a null result again
            // leaves Accept out.
            var apiRequestAcceptResult = this.Configuration.ApiClient.SelectHeaderAccept(apiRequestAccept);
            if (apiRequestAcceptResult != null)
                headerParams.Add("Accept", apiRequestAcceptResult);

            // path (path) parameter
            if(id != null)
                pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id));
            // header (header) parameter
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch));

            // Authentication setting, if any
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams, apiRequestContentTypeResult);

            // The awaited result is cast to IRestResponse; any other object type would raise
            // InvalidCastException here.
            var statusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same operation name as the blocking delete.
                Exception exception = ExceptionFactory("DeleteTelephoneNumberTypeDescriptorById", response);
                if (exception != null) throw exception;
            }

            // Headers are flattened the same way as in the blocking form, with Data left null.
            return new ApiResponse<Object>((int)statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Returns only the deserialized list of deletion records; status and headers are dropped.
        /// </summary>
        public List<DeletedResource> DeletesTelephoneNumberTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {
            return DeletesTelephoneNumberTypeDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, snapshotIdentifier).Data;
        }
        /// <summary>
        /// Issues GET /ralvobex/telephoneNumberTypeDescriptors/deletes. No argument is required;
        /// each one left null is omitted from the request entirely rather than sent empty.
        /// </summary>
        public ApiResponse<List<DeletedResource>> DeletesTelephoneNumberTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {

            // Fixed path with no placeholder, so pathParams stays empty for this operation.
            var path_ = "/ralvobex/telephoneNumberTypeDescriptors/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // GET carries no body; postBody stays null.
            Object postBody = null;

            var apiRequestContentType = new string[] {
                "application/json"
            };
            // A Content-Type is still selected and passed to CallApi even though this GET sends no
            // body.
            var apiRequestContentTypeResult = this.Configuration.ApiClient.SelectHeaderContentType(apiRequestContentType);

            var apiRequestAccept = new string[] {
                "application/json"
            };
            var apiRequestAcceptResult = this.Configuration.ApiClient.SelectHeaderAccept(apiRequestAccept);
            if (apiRequestAcceptResult != null)
                headerParams.Add("Accept", apiRequestAcceptResult);

            // query parameter
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // Pairs are appended in argument order. With offset 100, limit 25 and both change
            // versions null, queryParams holds the offset pairs and then the limit pairs, with
            // nothing for minChangeVersion or maxChangeVersion.
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // minChangeVersion and maxChangeVersion are forwarded independently. Giving only one
            // sends a one-sided bound, and no check is made here that min is at most max.
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // header (header) parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier));

            // Authentication setting, if any
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path_, Method.GET,
                queryParams, postBody, headerParams, formParams, fileParams, pathParams, apiRequestContentTypeResult);

            var statusCode = response.StatusCode;

            // The getter runs here, after the GET has completed, so a rejected multicast factory
            // throws only once the request has been made.
            if (ExceptionFactory != null)
            {
                // Operation name shared with the async deletes variant.
                Exception exception = ExceptionFactory("DeletesTelephoneNumberTypeDescriptors", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized by ApiClient.Deserialize for List<DeletedResource> and then
            // cast. The cast throws InvalidCastException if another type comes back, while a null
            // result passes through as null Data.
            return new ApiResponse<List<DeletedResource>>((int)statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<DeletedResource>)this.Configuration.ApiClient.Deserialize(response, typeof(List<DeletedResource>)));
        }

        /// <summary>
        /// Unwraps Data after the await; a null list from deserialization is returned as null, not
        /// as an empty list.
        /// </summary>
        public async System.Threading.Tasks.Task<List<DeletedResource>> DeletesTelephoneNumberTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {
             var response = await DeletesTelephoneNumberTypeDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, snapshotIdentifier);
             return response.Data;

        }

        /// <summary>
        /// Async deletes query. Query and header construction match the blocking form, so a new
        /// filter has to be added to both to keep them in step.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesTelephoneNumberTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {

            // Same fixed deletes path as the blocking form.
            var path_ = "/ralvobex/telephoneNumberTypeDescriptors/deletes";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Fresh header copy per call, seeded from the shared defaults.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            var apiRequestContentType = new string[] {
                "application/json"
            };
            var apiRequestContentTypeResult = this.Configuration.ApiClient.SelectHeaderContentType(apiRequestContentType);

            var apiRequestAccept = new string[] {
                "application/json"
            };
            var apiRequestAcceptResult = this.Configuration.ApiClient.SelectHeaderAccept(apiRequestAccept);
            if (apiRequestAcceptResult != null)
                headerParams.Add("Accept", apiRequestAcceptResult);

            // query parameter
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // Only null is skipped, so a limit of 0 is a value and is sent, while null leaves the
            // parameter out.
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            // As in the blocking form, the two version bounds are not compared against each other.
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // header (header) parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier));

            // Authentication setting, if any
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, apiRequestContentTypeResult);

            var statusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Operation name identical to the blocking deletes call.
                Exception exception = ExceptionFactory("DeletesTelephoneNumberTypeDescriptors", response);
                if (exception != null) throw exception;
            }

            // Deserialized and cast exactly as in the blocking deletes call.
            return new ApiResponse<List<DeletedResource>>((int)statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<DeletedResource>)this.Configuration.ApiClient.Deserialize(response, typeof(List<DeletedResource>)));
        }

        /// <summary>
        /// Returns only Data, so response headers and status are not reachable from this form.
        /// </summary>
        public List<RalvoBexTelephoneNumberTypeDescriptor> GetTelephoneNumberTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? telephoneNumberTypeDescriptorId = null, string snapshotIdentifier = null)
        {
            return GetTelephoneNumberTypeDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, telephoneNumberTypeDescriptorId, snapshotIdentifier).Data;
        }
        /// <summary>
        /// Issues GET /ralvobex/telephoneNumberTypeDescriptors. Besides the paging and
        /// change-version window shared with the deletes query, it can send totalCount and
        /// telephoneNumberTypeDescriptorId as query filters. Each argument left null is left out.
        /// </summary>
        public ApiResponse<List<RalvoBexTelephoneNumberTypeDescriptor>> GetTelephoneNumberTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? telephoneNumberTypeDescriptorId = null, string snapshotIdentifier = null)
        {

            // Same collection path that the create call posts to; the HTTP method alone separates
            // listing from creating.
            var path_ = "/ralvobex/telephoneNumberTypeDescriptors";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // No body for the listing GET.
            Object postBody = null;

            var apiRequestContentType = new string[] {
                "application/json"
            };
            var apiRequestContentTypeResult = this.Configuration.ApiClient.SelectHeaderContentType(apiRequestContentType);

            var apiRequestAccept = new string[] {
                "application/json"
            };
            var apiRequestAcceptResult = this.Configuration.ApiClient.SelectHeaderAccept(apiRequestAccept);
            // Accept is added with Add, so a default header named exactly Accept would make this
            // throw ArgumentException.
            if (apiRequestAcceptResult != null)
                headerParams.Add("Accept", apiRequestAcceptResult);

            // query parameter
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            // With offset 0, limit 25 and totalCount true, queryParams receives pairs for offset,
            // limit and totalCount in that order. An offset of 0 is still sent, because only null
            // is skipped.
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // totalCount is a nullable bool. false is sent as a value while null omits the
            // parameter, so the two produce different requests.
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // This numeric id travels as a query filter on the collection, unlike the string id
            // that GetTelephoneNumberTypeDescriptorsById places in the path.
            if (telephoneNumberTypeDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "telephoneNumberTypeDescriptorId", telephoneNumberTypeDescriptorId)); // query parameter
            // header (header) parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier));

            // Authentication setting, if any
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path_, Method.GET,
                queryParams, postBody, headerParams, formParams, fileParams, pathParams, apiRequestContentTypeResult);

            var statusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Operation name shared by the blocking and async listing calls.
                Exception exception = ExceptionFactory("GetTelephoneNumberTypeDescriptors", response);
                if (exception != null) throw exception;
            }

            // Deserialized as List<RalvoBexTelephoneNumberTypeDescriptor> and cast; a null
            // deserialization result becomes null Data.
            return new ApiResponse<List<RalvoBexTelephoneNumberTypeDescriptor>>((int)statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexTelephoneNumberTypeDescriptor>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexTelephoneNumberTypeDescriptor>)));
        }

        /// <summary>
        /// Awaits the listing and returns Data alone.
        /// </summary>
        public async System.Threading.Tasks.Task<List<RalvoBexTelephoneNumberTypeDescriptor>> GetTelephoneNumberTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? telephoneNumberTypeDescriptorId = null, string snapshotIdentifier = null)
        {
             var response = await GetTelephoneNumberTypeDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, telephoneNumberTypeDescriptorId, snapshotIdentifier);
             return response.Data;

        }

        /// <summary>
        /// Async listing; its parameter handling mirrors the blocking form argument for argument.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexTelephoneNumberTypeDescriptor>>> GetTelephoneNumberTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? telephoneNumberTypeDescriptorId = null, string snapshotIdentifier = null)
        {

            var path_ = "/ralvobex/telephoneNumberTypeDescriptors";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call header copy, so the Snapshot-Identifier added below never reaches
            // Configuration.DefaultHeader.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            var apiRequestContentType = new string[] {
                "application/json"
            };
            var apiRequestContentTypeResult = this.Configuration.ApiClient.SelectHeaderContentType(apiRequestContentType);

            var apiRequestAccept = new string[] {
                "application/json"
            };
            var apiRequestAcceptResult = this.Configuration.ApiClient.SelectHeaderAccept(apiRequestAccept);
            if (apiRequestAcceptResult != null)
                headerParams.Add("Accept", apiRequestAcceptResult);

            // query parameter
            if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // Added last, after totalCount, matching the order of the blocking form.
            if (telephoneNumberTypeDescriptorId != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "telephoneNumberTypeDescriptorId", telephoneNumberTypeDescriptorId)); // query parameter
            // header (header) parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier));

            // Authentication setting, if any
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, apiRequestContentTypeResult);

            var statusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same operation name as the blocking listing.
                Exception exception = ExceptionFactory("GetTelephoneNumberTypeDescriptors", response);
                if (exception != null) throw exception;
            }

            // Same deserialization and cast as the blocking listing.
            return new ApiResponse<List<RalvoBexTelephoneNumberTypeDescriptor>>((int)statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexTelephoneNumberTypeDescriptor>)this.Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexTelephoneNumberTypeDescriptor>)));
        }

        /// <summary>
        /// Returns Data alone; the status code is only visible through the WithHttpInfo form.
        /// </summary>
        public RalvoBexTelephoneNumberTypeDescriptor GetTelephoneNumberTypeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            return GetTelephoneNumberTypeDescriptorsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier).Data;
        }
        /// <summary>
        /// Issues GET /ralvobex/telephoneNumberTypeDescriptors/{id}. ifNoneMatch is sent as
        /// If-None-Match, the standard conditional-read header, and snapshotIdentifier as
        /// Snapshot-Identifier; each is omitted when null.
        /// </summary>
        public ApiResponse<RalvoBexTelephoneNumberTypeDescriptor> GetTelephoneNumberTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // A null id throws locally with status 400 before any request; an empty string is
            // accepted.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling TelephoneNumberTypeDescriptorsApi->GetTelephoneNumberTypeDescriptorsById");

            // The {id} placeholder corresponds to the pathParams key "id" set below.
            var path_ = "/ralvobex/telephoneNumberTypeDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Accept, If-None-Match and Snapshot-Identifier are all added with Add, so none of
            // these exact names may already be in the default headers.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            var apiRequestContentType = new string[] {
                "application/json"
            };
            var apiRequestContentTypeResult = this.Configuration.ApiClient.SelectHeaderContentType(apiRequestContentType);

            var apiRequestAccept = new string[] {
                "application/json"
            };
            // Accept negotiation mirrors the other operations.
            var apiRequestAcceptResult = this.Configuration.ApiClient.SelectHeaderAccept(apiRequestAccept);
            if (apiRequestAcceptResult != null)
                headerParams.Add("Accept", apiRequestAcceptResult);

            // path (path) parameter
            if(id != null)
                pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id));
            // header (header) parameter
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch));
            // header (header) parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier));

            // Authentication setting, if any
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path_, Method.GET,
                queryParams, postBody, headerParams, formParams, fileParams, pathParams, apiRequestContentTypeResult);

            var statusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Operation name shared with the async read by id.
                Exception exception = ExceptionFactory("GetTelephoneNumberTypeDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // Deserializes a single RalvoBexTelephoneNumberTypeDescriptor rather than a list.
            return new ApiResponse<RalvoBexTelephoneNumberTypeDescriptor>((int)statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexTelephoneNumberTypeDescriptor)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexTelephoneNumberTypeDescriptor)));
        }

        /// <summary>
        /// Awaits the read by id and returns the descriptor from Data.
        /// </summary>
        public async System.Threading.Tasks.Task<RalvoBexTelephoneNumberTypeDescriptor> GetTelephoneNumberTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             var response = await GetTelephoneNumberTypeDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return response.Data;

        }

        /// <summary>
        /// Async read by id; the id check and header building match the blocking form.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<RalvoBexTelephoneNumberTypeDescriptor>> GetTelephoneNumberTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // Stored in the returned Task, since this method is async.
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling TelephoneNumberTypeDescriptorsApi->GetTelephoneNumberTypeDescriptorsById");

            var path_ = "/ralvobex/telephoneNumberTypeDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Fresh header copy per call, as in every other operation.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            var apiRequestContentType = new string[] {
                "application/json"
            };
            var apiRequestContentTypeResult = this.Configuration.ApiClient.SelectHeaderContentType(apiRequestContentType);

            var apiRequestAccept = new string[] {
                "application/json"
            };
            var apiRequestAcceptResult = this.Configuration.ApiClient.SelectHeaderAccept(apiRequestAccept);
            // Accept is added before the conditional and snapshot headers, the same order as the
            // blocking form.
            if (apiRequestAcceptResult != null)
                headerParams.Add("Accept", apiRequestAcceptResult);

            // path (path) parameter
            if(id != null)
                pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id));
            // header (header) parameter
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch));
            // header (header) parameter
            if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier));

            // Authentication setting, if any
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams, apiRequestContentTypeResult);

            var statusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same operation name as the blocking read by id.
                Exception exception = ExceptionFactory("GetTelephoneNumberTypeDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // Single-object deserialization and cast, as in the blocking form.
            return new ApiResponse<RalvoBexTelephoneNumberTypeDescriptor>((int)statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexTelephoneNumberTypeDescriptor)this.Configuration.ApiClient.Deserialize(response, typeof(RalvoBexTelephoneNumberTypeDescriptor)));
        }

        /// <summary>
        /// Blocking create. It discards the ApiResponse, so success shows only as the absence of an
        /// exception.
        /// </summary>
        public void PostTelephoneNumberTypeDescriptor(RalvoBexTelephoneNumberTypeDescriptor telephoneNumberTypeDescriptor)
        {
             PostTelephoneNumberTypeDescriptorWithHttpInfo(telephoneNumberTypeDescriptor);
        }
        /// <summary>
        /// Issues POST to the collection path with the serialized descriptor as body. No id,
        /// conditional or snapshot header is involved, and Data in the returned ApiResponse is
        /// always null.
        /// </summary>
        public ApiResponse<Object> PostTelephoneNumberTypeDescriptorWithHttpInfo(RalvoBexTelephoneNumberTypeDescriptor telephoneNumberTypeDescriptor)
        {
            // verify the required parameter 'telephoneNumberTypeDescriptor' is set
            if (telephoneNumberTypeDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'telephoneNumberTypeDescriptor' when calling TelephoneNumberTypeDescriptorsApi->PostTelephoneNumberTypeDescriptor");

            // Same path as the listing GET; only the method differs.
            var path_ = "/ralvobex/telephoneNumberTypeDescriptors";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // Starts as null and is replaced by the serialized descriptor below.
            Object postBody = null;

            var apiRequestContentType = new string[] {
                "application/json"
            };
            // Content-Type matters here, unlike the GETs, because a body is sent.
            var apiRequestContentTypeResult = this.Configuration.ApiClient.SelectHeaderContentType(apiRequestContentType);

            var apiRequestAccept = new string[] {
                "application/json"
            };
            var apiRequestAcceptResult = this.Configuration.ApiClient.SelectHeaderAccept(apiRequestAccept);
            if (apiRequestAcceptResult != null)
                headerParams.Add("Accept", apiRequestAcceptResult);

            // The descriptor goes through ApiClient.Serialize, and the serialized result, not the
            // model object, becomes postBody.
            if (telephoneNumberTypeDescriptor != null && telephoneNumberTypeDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(telephoneNumberTypeDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = telephoneNumberTypeDescriptor;
            }

            // Authentication setting, if any
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path_, Method.POST,
                queryParams, postBody, headerParams, formParams, fileParams, pathParams, apiRequestContentTypeResult);

            // Status comes from the already completed POST.
            var statusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Operation name shared with the async create.
                Exception exception = ExceptionFactory("PostTelephoneNumberTypeDescriptor", response);
                if (exception != null) throw exception;
            }

            // No body is read back from a create; Data is null.
            return new ApiResponse<Object>((int)statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Awaits the async create and drops the ApiResponse.
        /// </summary>
        public async System.Threading.Tasks.Task PostTelephoneNumberTypeDescriptorAsync(RalvoBexTelephoneNumberTypeDescriptor telephoneNumberTypeDescriptor)
        {
             await PostTelephoneNumberTypeDescriptorAsyncWithHttpInfo(telephoneNumberTypeDescriptor);
        }
        /// <summary>
        /// Async create. The descriptor null check throws into the returned Task rather than out of
        /// the call.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PostTelephoneNumberTypeDescriptorAsyncWithHttpInfo(RalvoBexTelephoneNumberTypeDescriptor telephoneNumberTypeDescriptor)
        {
            // verify the required parameter 'telephoneNumberTypeDescriptor' is set
            if (telephoneNumberTypeDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'telephoneNumberTypeDescriptor' when calling TelephoneNumberTypeDescriptorsApi->PostTelephoneNumberTypeDescriptor");

            var path_ = "/ralvobex/telephoneNumberTypeDescriptors";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Per-call header copy from the shared defaults.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            var apiRequestContentType = new string[] {
                "application/json"
            };
            // Content-Type is selected for the JSON body, as in the blocking create.
            var apiRequestContentTypeResult = this.Configuration.ApiClient.SelectHeaderContentType(apiRequestContentType);

            var apiRequestAccept = new string[] {
                "application/json"
            };
            var apiRequestAcceptResult = this.Configuration.ApiClient.SelectHeaderAccept(apiRequestAccept);
            if (apiRequestAcceptResult != null)
                headerParams.Add("Accept", apiRequestAcceptResult);

            // Serialized through ApiClient.Serialize before sending, as in the blocking form.
            if (telephoneNumberTypeDescriptor != null && telephoneNumberTypeDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(telephoneNumberTypeDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = telephoneNumberTypeDescriptor;
            }

            // Authentication setting, if any
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams, apiRequestContentTypeResult);

            var statusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same operation name as the blocking create.
                Exception exception = ExceptionFactory("PostTelephoneNumberTypeDescriptor", response);
                if (exception != null) throw exception;
            }

            // Data is null; only status and flattened headers come back.
            return new ApiResponse<Object>((int)statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Blocking replace that discards the ApiResponse.
        /// </summary>
        public void PutTelephoneNumberTypeDescriptor(string id, RalvoBexTelephoneNumberTypeDescriptor telephoneNumberTypeDescriptor, string ifMatch = null)
        {
             PutTelephoneNumberTypeDescriptorWithHttpInfo(id, telephoneNumberTypeDescriptor, ifMatch);
        }
        /// <summary>
        /// Issues PUT /ralvobex/telephoneNumberTypeDescriptors/{id} with the serialized descriptor
        /// as body. id is checked before the descriptor, so when both are null the message names
        /// id. ifMatch is optional and sent as If-Match.
        /// </summary>
        public ApiResponse<Object> PutTelephoneNumberTypeDescriptorWithHttpInfo(string id, RalvoBexTelephoneNumberTypeDescriptor telephoneNumberTypeDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling TelephoneNumberTypeDescriptorsApi->PutTelephoneNumberTypeDescriptor");
            // verify the required parameter 'telephoneNumberTypeDescriptor' is set
            if (telephoneNumberTypeDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'telephoneNumberTypeDescriptor' when calling TelephoneNumberTypeDescriptorsApi->PutTelephoneNumberTypeDescriptor");

            // The {id} placeholder corresponds to the pathParams entry keyed "id" added below.
            var path_ = "/ralvobex/telephoneNumberTypeDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Accept and If-Match are added with Add, Authorization with the indexer, as in the
            // delete.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            var apiRequestContentType = new string[] {
                "application/json"
            };
            // Content-Type is selected for the JSON body.
            var apiRequestContentTypeResult = this.Configuration.ApiClient.SelectHeaderContentType(apiRequestContentType);

            var apiRequestAccept = new string[] {
                "application/json"
            };
            var apiRequestAcceptResult = this.Configuration.ApiClient.SelectHeaderAccept(apiRequestAccept);
            if (apiRequestAcceptResult != null)
                headerParams.Add("Accept", apiRequestAcceptResult);

            // path (path) parameter
            if(id != null)
                pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id));
            // header (header) parameter
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch));

            // The model is serialized only after the path and If-Match entries are in place; the
            // body does not depend on them.
            if (telephoneNumberTypeDescriptor != null && telephoneNumberTypeDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(telephoneNumberTypeDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = telephoneNumberTypeDescriptor;
            }

            // Authentication setting, if any
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse)this.Configuration.ApiClient.CallApi(path_, Method.PUT,
                queryParams, postBody, headerParams, formParams, fileParams, pathParams, apiRequestContentTypeResult);

            var statusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Operation name shared with the async replace.
                Exception exception = ExceptionFactory("PutTelephoneNumberTypeDescriptor", response);
                if (exception != null) throw exception;
            }

            // Data is null; a replace returns only status and headers here.
            return new ApiResponse<Object>((int)statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Awaits the async replace and drops the ApiResponse.
        /// </summary>
        public async System.Threading.Tasks.Task PutTelephoneNumberTypeDescriptorAsync(string id, RalvoBexTelephoneNumberTypeDescriptor telephoneNumberTypeDescriptor, string ifMatch = null)
        {
             await PutTelephoneNumberTypeDescriptorAsyncWithHttpInfo(id, telephoneNumberTypeDescriptor, ifMatch);
        }
        /// <summary>
        /// Async replace; both required-argument checks run before the first await and throw into
        /// the returned Task.
        /// </summary>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> PutTelephoneNumberTypeDescriptorAsyncWithHttpInfo(string id, RalvoBexTelephoneNumberTypeDescriptor telephoneNumberTypeDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling TelephoneNumberTypeDescriptorsApi->PutTelephoneNumberTypeDescriptor");
            // verify the required parameter 'telephoneNumberTypeDescriptor' is set
            if (telephoneNumberTypeDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'telephoneNumberTypeDescriptor' when calling TelephoneNumberTypeDescriptorsApi->PutTelephoneNumberTypeDescriptor");

            // Same item path as the blocking replace.
            var path_ = "/ralvobex/telephoneNumberTypeDescriptors/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Fresh header copy, so the If-Match added below stays local to this request.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            var apiRequestContentType = new string[] {
                "application/json"
            };
            // Content-Type is selected for the JSON body.
            var apiRequestContentTypeResult = this.Configuration.ApiClient.SelectHeaderContentType(apiRequestContentType);

            var apiRequestAccept = new string[] {
                "application/json"
            };
            var apiRequestAcceptResult = this.Configuration.ApiClient.SelectHeaderAccept(apiRequestAccept);
            // Accept is added only for a non-null selection result.
            if (apiRequestAcceptResult != null)
                headerParams.Add("Accept", apiRequestAcceptResult);

            // path (path) parameter
            if(id != null)
                pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id));
            // header (header) parameter
            if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch));

            // Serialized through ApiClient.Serialize, as in the blocking replace.
            if (telephoneNumberTypeDescriptor != null && telephoneNumberTypeDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(telephoneNumberTypeDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = telephoneNumberTypeDescriptor;
            }

            // Authentication setting, if any
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path_, 
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams, apiRequestContentTypeResult);

            var statusCode = response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same operation name as the blocking replace.
                Exception exception = ExceptionFactory("PutTelephoneNumberTypeDescriptor", response);
                if (exception != null) throw exception;
            }

            // Status and flattened headers only; Data is null.
            return new ApiResponse<Object>((int)statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                null);
        }
    }
}
