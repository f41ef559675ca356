/*
 * Turns the entry type descriptor resource under /ralvobex/entryTypeDescriptors into typed C#
 * calls: delete by id, list, fetch by id, list partitions, list deletes, list key changes, create
 * and replace. Each operation has a synchronous and an asynchronous WithHttpInfo method that
 * checks required arguments, builds fresh path, query, header and body collections, adds a bearer
 * token when Configuration.AccessToken is non-empty, and sends the request through
 * Configuration.ApiClient. After the response arrives, the ExceptionFactory decides whether to
 * throw. Otherwise the status code, the headers and, for reading operations, the deserialized body
 * are packed into an ApiResponse. Thin wrappers without the suffix hand back just the Data, or
 * nothing. Every call reads the Configuration and ExceptionFactory held by the instance, so
 * changing either one affects all later calls.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Descriptors;
using RestSharp;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.Api.Descriptors
{
    
    public partial class EntryTypeDescriptorsApi : IEntryTypeDescriptorsApi, IApiAccessor
    {
        /// <summary>
        /// Read afresh inside every operation rather than captured at construction, so assigning a
        /// new Configuration, or changing its AccessToken or DefaultHeader, changes what the next
        /// request uses. If it is set to null, the next call throws NullReferenceException when it
        /// first dereferences it.
        /// </summary>
        public MelbeLix.Sdk.Client.Configuration Configuration { get; set; }
        /// <summary>
        /// The initial lambda returns null for any operation and response, so nothing is thrown
        /// while it is in place. Both constructors shown here replace it through the
        /// ExceptionFactory setter before the instance can be used.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Builds a new Configuration whose BasePath is the given string and whose other members
        /// keep that type's own initial values. basePath gets no null or format check here, so a
        /// bad value only shows up when a request is made.
        /// </summary>
        public EntryTypeDescriptorsApi(String basePath)
        {
            Configuration = new Configuration {BasePath = basePath};
            // Goes through the property setter, which stores the delegate without the multicast
            // check; that check runs only when the property is read.
            ExceptionFactory = Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// A null argument, or no argument, falls back to Client.Configuration.Default. A supplied
        /// Configuration is kept by reference, not copied, so later changes the caller makes to
        /// that object are seen by this API instance.
        /// </summary>
        public EntryTypeDescriptorsApi(Configuration configuration = null)
        {
            if (configuration == null) 
            Configuration =  Client.Configuration.Default;
            else
            Configuration = configuration;
            
            ExceptionFactory = Client.Configuration.DefaultExceptionFactory;
        }
        
        /// <summary>
        /// Reads the URL from the RestClient inside Configuration.ApiClient and calls ToString on
        /// its BaseUrl, rather than reading Configuration.BasePath. It throws
        /// NullReferenceException if ApiClient, RestClient or BaseUrl is null.
        /// </summary>
        public String GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }
        
        /// <summary>
        /// Every operation consults this after its response arrives, passing the operation name and
        /// the raw IRestResponse. A non-null result is thrown, and a null result lets the method go
        /// on to build its ApiResponse. Setting the property to null turns that step off, because
        /// each call site checks for null before invoking it.
        /// </summary>
        public ExceptionFactory ExceptionFactory
        {
            get
            {
                // GetInvocationList returns one entry per combined delegate, so a factory built
                // from two handlers with += has Length 2 and is refused here. Invoking such a
                // delegate would yield only the last handler's result. The check runs on every
                // read, and every operation reads the property, so a multicast value makes each
                // call fail with InvalidOperationException.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            // No check on assignment: a multicast delegate is stored as is and rejected on the
            // next read, and null is accepted and disables exception mapping.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Wraps Configuration.DefaultHeader in a ReadOnlyDictionary, which is a view and not a
        /// copy. Callers cannot add entries through it, but later changes to the underlying
        /// dictionary still show through the returned object.
        /// </summary>
        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }
        
        /// <summary>
        /// Sends DELETE /ralvobex/entryTypeDescriptors/{id}. The returned ApiResponse carries the
        /// status code and headers, and its Data is always null because no body is deserialized. A
        /// null id raises ApiException with code 400, built locally before any request is sent. An
        /// empty string passes that null check.
        /// </summary>
        public ApiResponse<Object> DeleteEntryTypeDescriptorByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling EntryTypeDescriptorsApi->DeleteEntryTypeDescriptorById");
    
            // The pathParams entry added further down uses the same key, id, as the placeholder in
            // this template.
            var path = "/ralvobex/entryTypeDescriptors/{id}";
    
            // All five collections are created anew on each call, so concurrent calls on one
            // instance share no request state; Configuration and ExceptionFactory are the only
            // state they share.
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The Dictionary copy constructor copies DefaultHeader's entries, so headers added
            // below such as Accept, If-Match or Authorization go into this copy and never into
            // Configuration.DefaultHeader. Without the copy, one call's If-Match would leak into
            // every later request.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            // Form and file collections stay empty in every operation in this class; they are
            // created because CallApi takes them as arguments.
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // Stays null for DELETE. Only the Post and Put methods in this class assign a body.
            Object postBody = null;
    
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"            };
            // ApiClient makes the choice among the candidates; here the list holds one entry. The
            // result is passed to CallApi even though this DELETE has no body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
    
            // to determine the Accept header
            String[] httpAccepts = new String[] {
                "application/json"            };
            // When this returns null, no Accept header is added here and the request keeps only
            // what DefaultHeader holds.
            String httpAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpAccepts);
            // Dictionary.Add throws ArgumentException if the copied DefaultHeader already has an
            // Accept key with the same casing, because the copy uses the default case-sensitive
            // comparer. The Authorization line below uses the indexer, so it overwrites instead of
            // throwing.
            if (httpAccept != null)
                headerParams.Add("Accept", httpAccept);
    
                // The check at the top has already thrown for a null id, so this branch is always
                // taken. ParameterToString turns the value into the text stored under the path key
                // id.
                if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Sent only when the caller supplies a value. Under HTTP, If-Match asks the server to
            // act only if the resource's current entity tag matches. With null the header is left
            // out and no such condition is sent.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // The indexer replaces any Authorization entry copied from DefaultHeader. With a
                // null or empty AccessToken this line is skipped, so a default Authorization
                // entry, if any, goes out unchanged. Example: AccessToken abc yields the header
                // value Bearer abc.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
    
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams,
                httpContentType);

            // Casts the HttpStatusCode enum to its number, so HttpStatusCode.NoContent becomes 204
            // and NotFound becomes 404. The factory still receives the whole response, not just
            // this number.
            int statusCode = (int) response.StatusCode;
            // With a null factory, error statuses are not turned into exceptions here, and the
            // method returns an ApiResponse carrying that status.
            if (ExceptionFactory != null)
            {
                // The operation name passed here is the same in the synchronous and asynchronous
                // variants, so the factory sees both alike.
                Exception exception = ExceptionFactory("DeleteEntryTypeDescriptorById", response);
                if (exception != null) throw exception;
            }

            // ToDictionary keys each header by its Name and throws ArgumentException if the
            // response repeats a name. Each value is turned into a string with ToString. The third
            // argument is the Data, fixed at null for this operation.
            return new ApiResponse<Object>(statusCode,
                                                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                                                null);
        }

        /// <summary>
        /// Awaits the WithHttpInfo variant and drops its ApiResponse, so the caller learns only
        /// that the call completed or sees the exception it threw.
        /// </summary>
        public async Task DeleteEntryTypeDescriptorByIdAsync (string id, string ifMatch = null)
        {
             await DeleteEntryTypeDescriptorByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// Because the method is async, the ApiException for a null id is not thrown at the moment
        /// of the call. It is stored in the returned Task and surfaces when that Task is awaited.
        /// </summary>
        public async Task<ApiResponse<Object>> DeleteEntryTypeDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling EntryTypeDescriptorsApi->DeleteEntryTypeDescriptorById");
    
            var path = "/ralvobex/entryTypeDescriptors/{id}";
    
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // The per-call copy matters here as well: several awaited deletes may be in flight on
            // one instance at once, and none of them writes into the shared DefaultHeader.
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
    
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
    
            // to determine the Accept header
            String[] httpAccepts = new String[] {
                "application/json"            };
            String httpAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpAccepts);
            if (httpAccept != null)
                headerParams.Add("Accept", httpAccept);
    
                if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Built before the await, so the If-Match value is fixed when the method is called,
            // even if the request completes later.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
    
            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
    
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams, pathParams,
                httpContentType);

            // Reached only after the awaited CallApiAsync completes. All the code before the
            // await, including validation and header building, runs synchronously inside the call
            // itself.
            int statusCode = (int) response.StatusCode;
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteEntryTypeDescriptorById", response);
                // A thrown exception faults the returned Task, so callers of
                // DeleteEntryTypeDescriptorByIdAsync see it at their await.
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                                                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                                                null);
        }
        
        /// <summary>
        /// Calls the WithHttpInfo form and returns only its Data, dropping the status code and
        /// headers.
        /// </summary>
        public List<TrackedChangesRalvoBexEntryTypeDescriptorDelete> DeletesEntryTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             ApiResponse<List<TrackedChangesRalvoBexEntryTypeDescriptorDelete>> localVarResponse = DeletesEntryTypeDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Sends GET /ralvobex/entryTypeDescriptors/deletes. Every argument is optional, and each
        /// one left null is omitted from the request, so a call with no arguments sends only
        /// DefaultHeader entries, Accept and any bearer token. There is no path parameter, so
        /// nothing is validated before the request is built.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexEntryTypeDescriptorDelete>> DeletesEntryTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
    
            var path = "/ralvobex/entryTypeDescriptors/deletes";
    
            var pathParams = new Dictionary<String, String>();
            // A list of pairs rather than a dictionary, so ParameterToKeyValuePairs can contribute
            // several pairs for one name and the order of addition is kept.
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
    
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
    
            // to determine the Accept header
            String[] httpAccepts = new String[] {
                "application/json"            };
            String httpAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpAccepts);
            if (httpAccept != null)
                headerParams.Add("Accept", httpAccept);
    
             // Each argument is tested against null, not zero, so offset 0 is still sent. Example:
             // offset 0 and limit 25 with everything else null add an offset pair and then a limit
             // pair, and nothing for minChangeVersion, maxChangeVersion or totalCount.
             if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
                 if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
                 if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
                 if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
                 // A bool? sent as a query value; false is non-null, so totalCount=false still
                 // goes out and is not treated as omitted.
                 if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // useSnapshot travels as the Use-Snapshot header, not as a query parameter. It is
            // added with Add, so a DefaultHeader entry with the same name makes this line throw
            // ArgumentException.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // Set after all other headers, so the bearer value wins over any Authorization
                // copied in from DefaultHeader.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
    
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams,
                httpContentType);

            int statusCode = (int) response.StatusCode;
            if (ExceptionFactory != null)
            {
                // This name, not the C# method name with its suffixes, identifies the operation to
                // the factory.
                Exception exception = ExceptionFactory("DeletesEntryTypeDescriptors", response);
                if (exception != null) throw exception;
            }

            // Deserialize runs only after the factory declined to throw. Its object result is cast
            // to the list type: an object of another type raises InvalidCastException, and a null
            // result casts to null.
            return new ApiResponse<List<TrackedChangesRalvoBexEntryTypeDescriptorDelete>>(statusCode,
                                                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                                                (List<TrackedChangesRalvoBexEntryTypeDescriptorDelete>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexEntryTypeDescriptorDelete>)));
        }

        /// <summary>
        /// Like the synchronous form, returns only Data; a failure inside the awaited call
        /// propagates out of this await.
        /// </summary>
        public async Task<List<TrackedChangesRalvoBexEntryTypeDescriptorDelete>> DeletesEntryTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             ApiResponse<List<TrackedChangesRalvoBexEntryTypeDescriptorDelete>> localVarResponse = await DeletesEntryTypeDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Asynchronous counterpart of DeletesEntryTypeDescriptorsWithHttpInfo, with the same query
        /// names, header and order, sent through CallApiAsync. It takes no required arguments, so
        /// no exception can arise before request building begins.
        /// </summary>
        public async Task<ApiResponse<List<TrackedChangesRalvoBexEntryTypeDescriptorDelete>>> DeletesEntryTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
    
            var path = "/ralvobex/entryTypeDescriptors/deletes";
    
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
    
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
    
            // to determine the Accept header
            String[] httpAccepts = new String[] {
                "application/json"            };
            String httpAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpAccepts);
            if (httpAccept != null)
                headerParams.Add("Accept", httpAccept);
    
             if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
                 if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
                 if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
                 if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
                 if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            // As in the synchronous form, Add makes this throw when DefaultHeader already holds
            // Use-Snapshot; in an async method that exception faults the returned Task.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
    
            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
    
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams,
                httpContentType);

            // Runs after the awaited request; the status code and factory check follow the same
            // rules as the synchronous deletes call.
            int statusCode = (int) response.StatusCode;
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeletesEntryTypeDescriptors", response);
                if (exception != null) throw exception;
            }

            // The deserialized list becomes the Data that DeletesEntryTypeDescriptorsAsync returns
            // to its caller.
            return new ApiResponse<List<TrackedChangesRalvoBexEntryTypeDescriptorDelete>>(statusCode,
                                                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                                                (List<TrackedChangesRalvoBexEntryTypeDescriptorDelete>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexEntryTypeDescriptorDelete>)));
        }
        
        /// <summary>
        /// Returns only the deserialized list from GetEntryTypeDescriptorsWithHttpInfo. Status code
        /// and headers are dropped.
        /// </summary>
        public List<RalvoBexEntryTypeDescriptor> GetEntryTypeDescriptors (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
             ApiResponse<List<RalvoBexEntryTypeDescriptor>> localVarResponse = GetEntryTypeDescriptorsWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Sends GET /ralvobex/entryTypeDescriptors with fifteen optional arguments: fourteen
        /// become query pairs and useSnapshot becomes a header. offset with limit and pageToken
        /// with pageSize are forwarded independently, and nothing here stops a caller from sending
        /// both pairs in one request.
        /// </summary>
        public ApiResponse<List<RalvoBexEntryTypeDescriptor>> GetEntryTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
    
            // Same path as the Post methods; the HTTP method, GET here and POST there, tells
            // listing apart from creating.
            var path = "/ralvobex/entryTypeDescriptors";
    
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
    
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
    
            // to determine the Accept header
            String[] httpAccepts = new String[] {
                "application/json"            };
            String httpAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpAccepts);
            if (httpAccept != null)
                headerParams.Add("Accept", httpAccept);
    
             // The query pairs are appended in the order of these lines, and each null argument
             // contributes nothing.
             if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
                 if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
                 // pageToken is a string, so an empty string is non-null and is still handed to
                 // ParameterToKeyValuePairs.
                 if (pageToken != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageToken", pageToken)); // query parameter
                 if (pageSize != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "pageSize", pageSize)); // query parameter
                 if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
                 if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
                 // As in the deletes call, totalCount=false is sent because only null is skipped.
                 if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
                 if (codeValue != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "codeValue", codeValue)); // query parameter
                 if (description != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "description", description)); // query parameter
                 // DateTime? values are handed to ParameterToKeyValuePairs unchanged; their text
                 // form, including any time zone handling, is decided there.
                 if (effectiveBeginDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveBeginDate", effectiveBeginDate)); // query parameter
                 if (effectiveEndDate != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "effectiveEndDate", effectiveEndDate)); // query parameter
                 // Here id is an optional query filter; in the by-id, delete and put methods it
                 // fills the path and is required.
                 if (id != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
                 // namespace is a reserved word in C#, so the argument is named _namespace; the
                 // query name actually sent is namespace.
                 if (_namespace != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
                 if (shortDescription != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "shortDescription", shortDescription)); // query parameter
            // Sent as the Use-Snapshot header, as in the other read operations, and subject to the
            // same duplicate-key rule of Add.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
    
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams,
                httpContentType);

            int statusCode = (int) response.StatusCode;
            if (ExceptionFactory != null)
            {
                // The factory sees GetEntryTypeDescriptors as the name, shared with the async
                // variant.
                Exception exception = ExceptionFactory("GetEntryTypeDescriptors", response);
                if (exception != null) throw exception;
            }

            // The cast list becomes the Data that GetEntryTypeDescriptors returns; a null
            // deserialization result gives null Data.
            return new ApiResponse<List<RalvoBexEntryTypeDescriptor>>(statusCode,
                                                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                                                (List<RalvoBexEntryTypeDescriptor>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexEntryTypeDescriptor>)));
        }

        /// <summary>
        /// Awaits the WithHttpInfo form and returns only its Data.
        /// </summary>
        public async Task<List<RalvoBexEntryTypeDescriptor>> GetEntryTypeDescriptorsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
             ApiResponse<List<RalvoBexEntryTypeDescriptor>> localVarResponse = await GetEntryTypeDescriptorsAsyncWithHttpInfo(offset, limit, pageToken, pageSize, minChangeVersion, maxChangeVersion, totalCount, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Builds the same fifteen-argument request as GetEntryTypeDescriptorsWithHttpInfo and then
        /// awaits CallApiAsync. A query name changed in one of the two methods must be changed in
        /// the other too, or sync and async callers will send different requests.
        /// </summary>
        public async Task<ApiResponse<List<RalvoBexEntryTypeDescriptor>>> GetEntryTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
    
            var path = "/ralvobex/entryTypeDescriptors";
    
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
    
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
    
            // to determine the Accept header
            String[] httpAccepts = new String[] {
                "application/json"            };
            String httpAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpAccepts);
            if (httpAccept != null)
                headerParams.Add("Accept", httpAccept);
    
             // Conversion of every argument happens here, before the await, so values passed in
             // are captured at call time.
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
    
            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
    
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams,
                httpContentType);

            // Execution resumes here once CallApiAsync completes; the rest follows the synchronous
            // method step for step.
            int statusCode = (int) response.StatusCode;
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetEntryTypeDescriptors", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<RalvoBexEntryTypeDescriptor>>(statusCode,
                                                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                                                (List<RalvoBexEntryTypeDescriptor>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexEntryTypeDescriptor>)));
        }
        
        /// <summary>
        /// Returns the single deserialized descriptor from GetEntryTypeDescriptorsByIdWithHttpInfo.
        /// When an If-None-Match tag matches, HTTP gives 304 with no body, and the factory and
        /// Deserialize decide what that yields; this method only passes Data on.
        /// </summary>
        public RalvoBexEntryTypeDescriptor GetEntryTypeDescriptorsById (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             ApiResponse<RalvoBexEntryTypeDescriptor> localVarResponse = GetEntryTypeDescriptorsByIdWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Sends GET /ralvobex/entryTypeDescriptors/{id}. id is required and checked for null
        /// before anything else; an empty string passes the check.
        /// </summary>
        public ApiResponse<RalvoBexEntryTypeDescriptor> GetEntryTypeDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling EntryTypeDescriptorsApi->GetEntryTypeDescriptorsById");
    
            var path = "/ralvobex/entryTypeDescriptors/{id}";
    
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
    
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
    
            // to determine the Accept header
            String[] httpAccepts = new String[] {
                "application/json"            };
            String httpAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpAccepts);
            if (httpAccept != null)
                headerParams.Add("Accept", httpAccept);
    
                // Reached only with a non-null id, because of the check at the top.
                if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Under HTTP, If-None-Match asks the server to send the representation only if its
            // current entity tag differs from the given one; null leaves the header out.
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // Added after If-None-Match, and like it, added with Add, so it throws if
            // DefaultHeader already has a key of the same name.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
    
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams,
                httpContentType);

            int statusCode = (int) response.StatusCode;
            if (ExceptionFactory != null)
            {
                // Named GetEntryTypeDescriptorsById for the factory, which distinguishes it from
                // the list operation.
                Exception exception = ExceptionFactory("GetEntryTypeDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // The body is cast to a single RalvoBexEntryTypeDescriptor, not a list as in the list
            // operation.
            return new ApiResponse<RalvoBexEntryTypeDescriptor>(statusCode,
                                                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                                                (RalvoBexEntryTypeDescriptor) Configuration.ApiClient.Deserialize(response, typeof(RalvoBexEntryTypeDescriptor)));
        }

        /// <summary>
        /// Awaits the WithHttpInfo form and returns only its Data.
        /// </summary>
        public async Task<RalvoBexEntryTypeDescriptor> GetEntryTypeDescriptorsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
             ApiResponse<RalvoBexEntryTypeDescriptor> localVarResponse = await GetEntryTypeDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// A null id faults the returned Task with ApiException 400 instead of throwing at the
        /// call, because the method is async.
        /// </summary>
        public async Task<ApiResponse<RalvoBexEntryTypeDescriptor>> GetEntryTypeDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling EntryTypeDescriptorsApi->GetEntryTypeDescriptorsById");
    
            var path = "/ralvobex/entryTypeDescriptors/{id}";
    
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
    
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
    
            // to determine the Accept header
            String[] httpAccepts = new String[] {
                "application/json"            };
            String httpAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpAccepts);
            if (httpAccept != null)
                headerParams.Add("Accept", httpAccept);
    
                if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifNoneMatch != null) headerParams.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
    
            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
    
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams,
                httpContentType);

            // Reached after the awaited request; status and factory handling match the synchronous
            // by-id call.
            int statusCode = (int) response.StatusCode;
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetEntryTypeDescriptorsById", response);
                if (exception != null) throw exception;
            }

            // The cast descriptor becomes the Data that GetEntryTypeDescriptorsByIdAsync returns.
            return new ApiResponse<RalvoBexEntryTypeDescriptor>(statusCode,
                                                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                                                (RalvoBexEntryTypeDescriptor) Configuration.ApiClient.Deserialize(response, typeof(RalvoBexEntryTypeDescriptor)));
        }
        
        /// <summary>
        /// Returns only the InlineResponse200 body from
        /// GetEntryTypeDescriptorsPartitionsWithHttpInfo.
        /// </summary>
        public InlineResponse200 GetEntryTypeDescriptorsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
             ApiResponse<InlineResponse200> localVarResponse = GetEntryTypeDescriptorsPartitionsWithHttpInfo(number, minChangeVersion, maxChangeVersion, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Sends GET /ralvobex/entryTypeDescriptors/partitions. It takes the same filters as the
        /// list call plus number, but no offset, limit, pageToken, pageSize or totalCount, so
        /// paging arguments cannot be passed to this endpoint through this method.
        /// </summary>
        public ApiResponse<InlineResponse200> GetEntryTypeDescriptorsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
    
            var path = "/ralvobex/entryTypeDescriptors/partitions";
    
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
    
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
    
            // to determine the Accept header
            String[] httpAccepts = new String[] {
                "application/json"            };
            String httpAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpAccepts);
            if (httpAccept != null)
                headerParams.Add("Accept", httpAccept);
    
             // number is an int?, so zero is sent and null is omitted, as with the other filters.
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
            // The header is added after all query pairs, with the same duplicate-key rule as in
            // the other reads.
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
    
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams,
                httpContentType);

            int statusCode = (int) response.StatusCode;
            if (ExceptionFactory != null)
            {
                // GetEntryTypeDescriptorsPartitions is the operation name passed to the factory.
                Exception exception = ExceptionFactory("GetEntryTypeDescriptorsPartitions", response);
                if (exception != null) throw exception;
            }

            // Deserialized as a single InlineResponse200 object rather than a list; its shape is
            // defined by that model type.
            return new ApiResponse<InlineResponse200>(statusCode,
                                                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                                                (InlineResponse200) Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
        }

        /// <summary>
        /// Awaits the WithHttpInfo form and returns only its Data.
        /// </summary>
        public async Task<InlineResponse200> GetEntryTypeDescriptorsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
             ApiResponse<InlineResponse200> localVarResponse = await GetEntryTypeDescriptorsPartitionsAsyncWithHttpInfo(number, minChangeVersion, maxChangeVersion, codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace, shortDescription, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Builds the same eleven-argument request as the synchronous partitions method and awaits
        /// CallApiAsync; the two must stay in step.
        /// </summary>
        public async Task<ApiResponse<InlineResponse200>> GetEntryTypeDescriptorsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null)
        {
    
            var path = "/ralvobex/entryTypeDescriptors/partitions";
    
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
    
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
    
            // to determine the Accept header
            String[] httpAccepts = new String[] {
                "application/json"            };
            String httpAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpAccepts);
            if (httpAccept != null)
                headerParams.Add("Accept", httpAccept);
    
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
    
            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
    
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams,
                httpContentType);

            // Reached after the awaited request; a thrown factory exception faults the returned
            // Task.
            int statusCode = (int) response.StatusCode;
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetEntryTypeDescriptorsPartitions", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<InlineResponse200>(statusCode,
                                                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                                                (InlineResponse200) Configuration.ApiClient.Deserialize(response, typeof(InlineResponse200)));
        }
        
        /// <summary>
        /// Returns only the deserialized key-change list from
        /// KeyChangesEntryTypeDescriptorsWithHttpInfo.
        /// </summary>
        public List<TrackedChangesRalvoBexEntryTypeDescriptorKeyChange> KeyChangesEntryTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             ApiResponse<List<TrackedChangesRalvoBexEntryTypeDescriptorKeyChange>> localVarResponse = KeyChangesEntryTypeDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;
        }

        /// <summary>
        /// Sends GET /ralvobex/entryTypeDescriptors/keyChanges. It uses the same optional
        /// arguments, names and order as the deletes call, so the two differ only in path, factory
        /// name and element type.
        /// </summary>
        public ApiResponse<List<TrackedChangesRalvoBexEntryTypeDescriptorKeyChange>> KeyChangesEntryTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
    
            var path = "/ralvobex/entryTypeDescriptors/keyChanges";
    
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
    
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
    
            // to determine the Accept header
            String[] httpAccepts = new String[] {
                "application/json"            };
            String httpAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpAccepts);
            if (httpAccept != null)
                headerParams.Add("Accept", httpAccept);
    
             if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
                 if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
                 // minChangeVersion and maxChangeVersion are long? values sent separately; nothing
                 // here checks that min does not exceed max, so any range check is left to the
                 // server.
                 if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
                 if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
                 if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
    
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams,
                httpContentType);

            int statusCode = (int) response.StatusCode;
            if (ExceptionFactory != null)
            {
                // KeyChangesEntryTypeDescriptors is the name passed to the factory.
                Exception exception = ExceptionFactory("KeyChangesEntryTypeDescriptors", response);
                if (exception != null) throw exception;
            }

            // Deserialized as a list of TrackedChangesRalvoBexEntryTypeDescriptorKeyChange; a body
            // of another shape shows up as an InvalidCastException or as whatever Deserialize
            // returns.
            return new ApiResponse<List<TrackedChangesRalvoBexEntryTypeDescriptorKeyChange>>(statusCode,
                                                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                                                (List<TrackedChangesRalvoBexEntryTypeDescriptorKeyChange>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexEntryTypeDescriptorKeyChange>)));
        }

        /// <summary>
        /// Awaits the WithHttpInfo form and returns only its Data.
        /// </summary>
        public async Task<List<TrackedChangesRalvoBexEntryTypeDescriptorKeyChange>> KeyChangesEntryTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
             ApiResponse<List<TrackedChangesRalvoBexEntryTypeDescriptorKeyChange>> localVarResponse = await KeyChangesEntryTypeDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Asynchronous counterpart of KeyChangesEntryTypeDescriptorsWithHttpInfo, with identical
        /// request building and CallApiAsync in place of CallApi.
        /// </summary>
        public async Task<ApiResponse<List<TrackedChangesRalvoBexEntryTypeDescriptorKeyChange>>> KeyChangesEntryTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null)
        {
    
            var path = "/ralvobex/entryTypeDescriptors/keyChanges";
    
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
    
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
    
            // to determine the Accept header
            String[] httpAccepts = new String[] {
                "application/json"            };
            String httpAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpAccepts);
            if (httpAccept != null)
                headerParams.Add("Accept", httpAccept);
    
             if (offset != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
                 if (limit != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
                 if (minChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
                 if (maxChangeVersion != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
                 if (totalCount != null) queryParams.AddRange(this.Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (useSnapshot != null) headerParams.Add("Use-Snapshot", this.Configuration.ApiClient.ParameterToString(useSnapshot)); // header parameter
    
            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
    
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams, pathParams,
                httpContentType);

            // Runs after the await; status and factory handling match the synchronous form.
            int statusCode = (int) response.StatusCode;
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("KeyChangesEntryTypeDescriptors", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TrackedChangesRalvoBexEntryTypeDescriptorKeyChange>>(statusCode,
                                                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                                                (List<TrackedChangesRalvoBexEntryTypeDescriptorKeyChange>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexEntryTypeDescriptorKeyChange>)));
        }
        
        /// <summary>
        /// Sends POST /ralvobex/entryTypeDescriptors with the serialized descriptor as body and the
        /// content type chosen from application/json. No path, query or conditional headers are
        /// involved. The returned ApiResponse has Data null, so only the status code and headers
        /// report the outcome.
        /// </summary>
        public ApiResponse<Object> PostEntryTypeDescriptorWithHttpInfo (RalvoBexEntryTypeDescriptor entryTypeDescriptor)
        {
            // verify the required parameter 'entryTypeDescriptor' is set
            if (entryTypeDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'entryTypeDescriptor' when calling EntryTypeDescriptorsApi->PostEntryTypeDescriptor");
    
            var path = "/ralvobex/entryTypeDescriptors";
    
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // Replaced below by the result of Serialize.
            Object postBody = null;
    
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
    
            // to determine the Accept header
            String[] httpAccepts = new String[] {
                "application/json"            };
            String httpAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpAccepts);
            if (httpAccept != null)
                headerParams.Add("Accept", httpAccept);
    
            if (entryTypeDescriptor != null && entryTypeDescriptor.GetType() != typeof(byte[]))
            {
                // Serialization happens before the Authorization header is set and before any
                // network call, so if Serialize throws, no request is sent.
                postBody = this.Configuration.ApiClient.Serialize(entryTypeDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = entryTypeDescriptor; // byte array
            }
    
            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
    
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams,
                httpContentType);

            // For a create, the status code and response headers are all this method hands back,
            // since Data stays null.
            int statusCode = (int) response.StatusCode;
            if (ExceptionFactory != null)
            {
                // PostEntryTypeDescriptor is the operation name passed to the factory, the same in
                // both variants.
                Exception exception = ExceptionFactory("PostEntryTypeDescriptor", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                                                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                                                null);
        }

        /// <summary>
        /// Awaits the WithHttpInfo form and discards the ApiResponse, so response headers are not
        /// available to its caller.
        /// </summary>
        public async Task PostEntryTypeDescriptorAsync (RalvoBexEntryTypeDescriptor entryTypeDescriptor)
        {
             await PostEntryTypeDescriptorAsyncWithHttpInfo(entryTypeDescriptor);

        }

        /// <summary>
        /// Being async, a null entryTypeDescriptor faults the returned Task with ApiException 400
        /// rather than throwing when the method is called.
        /// </summary>
        public async Task<ApiResponse<Object>> PostEntryTypeDescriptorAsyncWithHttpInfo (RalvoBexEntryTypeDescriptor entryTypeDescriptor)
        {
            // verify the required parameter 'entryTypeDescriptor' is set
            if (entryTypeDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'entryTypeDescriptor' when calling EntryTypeDescriptorsApi->PostEntryTypeDescriptor");
    
            var path = "/ralvobex/entryTypeDescriptors";
    
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
    
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
    
            // to determine the Accept header
            String[] httpAccepts = new String[] {
                "application/json"            };
            String httpAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpAccepts);
            if (httpAccept != null)
                headerParams.Add("Accept", httpAccept);
    
            if (entryTypeDescriptor != null && entryTypeDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(entryTypeDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = entryTypeDescriptor; // byte array
            }
    
            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
    
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams, pathParams,
                httpContentType);

            // Reached after CallApiAsync completes; serialization and header building all happened
            // before the await.
            int statusCode = (int) response.StatusCode;
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostEntryTypeDescriptor", response);
                if (exception != null) throw exception;
            }

            // Data is null, as in the synchronous create.
            return new ApiResponse<Object>(statusCode,
                                                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                                                null);
        }
        
        /// <summary>
        /// Sends PUT /ralvobex/entryTypeDescriptors/{id} with the serialized descriptor as body. id
        /// and entryTypeDescriptor are both required and checked in that order, so when both are
        /// null the message names id. The path id is taken from the id argument, and nothing here
        /// compares it with any id the descriptor itself holds.
        /// </summary>
        public ApiResponse<Object> PutEntryTypeDescriptorWithHttpInfo (string id, RalvoBexEntryTypeDescriptor entryTypeDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling EntryTypeDescriptorsApi->PutEntryTypeDescriptor");
            // verify the required parameter 'entryTypeDescriptor' is set
            if (entryTypeDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'entryTypeDescriptor' when calling EntryTypeDescriptorsApi->PutEntryTypeDescriptor");
    
            var path = "/ralvobex/entryTypeDescriptors/{id}";
    
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
    
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
    
            // to determine the Accept header
            String[] httpAccepts = new String[] {
                "application/json"            };
            String httpAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpAccepts);
            if (httpAccept != null)
                headerParams.Add("Accept", httpAccept);
    
                if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Under HTTP, If-Match makes the replacement conditional on the resource still having
            // the given entity tag; null omits the header and leaves the PUT unconditional on the
            // client side.
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            if (entryTypeDescriptor != null && entryTypeDescriptor.GetType() != typeof(byte[]))
            {
                // Serialized after the path and header parameters are added but before the token
                // and the request; a throwing Serialize stops the call with nothing sent.
                postBody = this.Configuration.ApiClient.Serialize(entryTypeDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = entryTypeDescriptor; // byte array
            }
    
            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
    
            // make the HTTP request
            IRestResponse response = (IRestResponse) this.Configuration.ApiClient.CallApi(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams,
                httpContentType);

            // Cast to its number as elsewhere; the replace returns no body, so this code and the
            // headers report the result.
            int statusCode = (int) response.StatusCode;
            if (ExceptionFactory != null)
            {
                // PutEntryTypeDescriptor is the operation name passed to the factory.
                Exception exception = ExceptionFactory("PutEntryTypeDescriptor", response);
                if (exception != null) throw exception;
            }

            // Data is null for a replace, as for create and delete.
            return new ApiResponse<Object>(statusCode,
                                                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                                                null);
        }

        /// <summary>
        /// Awaits the WithHttpInfo form and discards the ApiResponse.
        /// </summary>
        public async Task PutEntryTypeDescriptorAsync (string id, RalvoBexEntryTypeDescriptor entryTypeDescriptor, string ifMatch = null)
        {
             await PutEntryTypeDescriptorAsyncWithHttpInfo(id, entryTypeDescriptor, ifMatch);

        }

        /// <summary>
        /// Both required-argument checks fault the returned Task instead of throwing at call time;
        /// id is still checked first.
        /// </summary>
        public async Task<ApiResponse<Object>> PutEntryTypeDescriptorAsyncWithHttpInfo (string id, RalvoBexEntryTypeDescriptor entryTypeDescriptor, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling EntryTypeDescriptorsApi->PutEntryTypeDescriptor");
            // verify the required parameter 'entryTypeDescriptor' is set
            if (entryTypeDescriptor == null)
                throw new ApiException(400, "Missing required parameter 'entryTypeDescriptor' when calling EntryTypeDescriptorsApi->PutEntryTypeDescriptor");
    
            var path = "/ralvobex/entryTypeDescriptors/{id}";
    
            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;
    
            // to determine the Content-Type header
            String[] httpContentTypes = new String[] {
                "application/json"            };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);
    
            // to determine the Accept header
            String[] httpAccepts = new String[] {
                "application/json"            };
            String httpAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpAccepts);
            if (httpAccept != null)
                headerParams.Add("Accept", httpAccept);
    
                if (id != null) pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (ifMatch != null) headerParams.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            if (entryTypeDescriptor != null && entryTypeDescriptor.GetType() != typeof(byte[]))
            {
                postBody = this.Configuration.ApiClient.Serialize(entryTypeDescriptor); // http body (model) parameter
            }
            else
            {
                postBody = entryTypeDescriptor; // byte array
            }
    
            // authentication (OAuth2) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }
    
            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams, pathParams,
                httpContentType);

            // Reached after CallApiAsync completes; handling matches the synchronous replace.
            int statusCode = (int) response.StatusCode;
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutEntryTypeDescriptor", response);
                if (exception != null) throw exception;
            }

            // Returns status and headers with Data null, as in the synchronous replace.
            return new ApiResponse<Object>(statusCode,
                                                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                                                null);
        }
        
    }
}
